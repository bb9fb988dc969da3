/*
 * Saves the panel state to a temporary file with SaveState, changes the panel, then reloads the
 * file with LoadState and checks that names and switches come back with Messages left empty. Each
 * test instance gets its own temp file, deleted in Dispose after the base cleanup. The driver-mode
 * theory compares the card's closed bits before saving and after loading for three card types. The
 * last test checks that a state from another card type, or one missing its channels element, is
 * refused with a message.
 */
using System.IO;
using System.Xml;
using Pickering.SoftFrontPanel.Forms;
using Xunit;

namespace FaultInsertionSwitchSFP.Tests
{
    public class StateTests : PanelTest
    {
        /// <summary>
        /// GetTempFileName creates an empty file up front, so every SaveState here writes over an
        /// existing file.
        /// </summary>
        private readonly string _file = Path.GetTempFileName();

        public override void Dispose()
        {
            base.Dispose();
            // Runs after the base cleanup, once per test, since xUnit makes a new instance for
            // each test.
            File.Delete(_file);
        }

        [Fact]
        public void ASavedStateLoadsBackItsNamesAndSwitches()
        {
            Open(SfpMode.Simulation, "90-196-012");
            Click("iWiMU", "FrameMain");
            Click("iWiBus2", "FrameF3");
            Rename("txtM", "Pump");
            Sfp.SaveState(_file);
            // Saving twice checks that an overwritten state file still loads cleanly.
            Sfp.SaveState(_file);
            // The later rename and Reset change what was saved, so the asserts after LoadState
            // pass only if the file restores them; Messages is cleared so that only the load's
            // messages are checked.
            Rename("txtM", "Valve");
            Press("buttonResetCard");
            Messages.Clear();

            Sfp.LoadState(_file);
            Assert.Empty(Messages);
            Assert.Equal("Pump", Text("txtM"));
            Assert.Equal(1, Slider("iWiMU", "SliderMain"));
            Assert.Equal(1, Slider("iWiBus2", "SliderF3"));
            Assert.True(Bus(2).Fault3Switch);
        }

        [Theory]
        [InlineData("90-190-016")]
        [InlineData("90-195-024")]
        [InlineData("90-196-012")]
        public void AStateLoadedInDriverModePutsTheSavedBitsOnTheCard(string cardType)
        {
            Open(SfpMode.Driver, cardType);
            Click("iWiMU", "FrameMain");
            Click("iWiMUplus1", "FrameFI1");
            Click("iWiMUplus2", "FrameFI2");
            Click("iWiBus1", "FrameF4");
            Click("iWiBus1", "FrameF5");
            Click("iWiBus2", "FrameF2");
            // Two fast steps move the window forward, so the last click closes a main switch on a
            // later channel as well.
            Press("btnNextChannFast");
            Press("btnNextChannFast");
            Click("iWiMUplus2", "FrameMain");
            // ClosedBits is taken before saving so it can be compared with the card's bits after
            // the reset and the load.
            int[] saved = ClosedBits();
            Sfp.SaveState(_file);
            Press("buttonResetCard");

            Sfp.LoadState(_file);
            Assert.Equal(saved, ClosedBits());
            Assert.Empty(Messages);
        }

        [Fact]
        public void AStateOfAnotherCardTypeOrSizeIsRefused()
        {
            Open(SfpMode.Simulation, "90-196-012");
            Sfp.SaveState(_file);
            Sfp.CloseCard();
            Open(SfpMode.Simulation, "90-190-016");
            Click("iWiMU", "FrameMain");
            // This file was saved from 90-196-012, so loading it on 90-190-016 gives the
            // InvalidCardType message asserted at the end.
            Sfp.LoadState(_file);
            Assert.Equal(0, Slider("iWiMU", "SliderMain"));

            Sfp.SaveState(_file);
            XmlDocument state = new XmlDocument();
            state.Load(_file);
            // The channels element is looked up by local name in the root's namespace, so it is
            // found when the file declares a default namespace.
            state.DocumentElement.RemoveChild(state.DocumentElement["channels", state.DocumentElement.NamespaceURI]);
            state.Save(_file);
            Click("iWiMU", "FrameMain");
            // Without channels the load is refused with IncompatibleCardVersion, and the switch
            // closed just before stays closed.
            Sfp.LoadState(_file);
            Assert.Equal(1, Slider("iWiMU", "SliderMain"));
            Assert.True(Channel(1).MainSwitch);
            Assert.Equal(new[] { Texts.GetString("InvalidCardType"), Texts.GetString("IncompatibleCardVersion") }, Messages);
        }
    }
}
