/*
 * Exercises the panel in Driver and Discovery modes against the emulated cards: a test opens a
 * card, clicks widget frames or presses buttons, then reads what the card holds through ClosedBits
 * or the widgets' sliders. An empty Messages list means no dialog opened along the way.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Pickering.Lxi.Piplx;
using Pickering.SoftFrontPanel.Forms;
using Xunit;

namespace FaultInsertionSwitchSFP.Tests
{
    public class DriverTests : PanelTest
    {
        [Fact]
        public void ACardOpenedThroughTheDriverShowsTheStatesItHolds()
        {
            // Discovery lists only those driver cards whose type config.xml defines, each under
            // the caption that the panel's CardIdentity handler returns.
            Sfp.Mode = SfpMode.Discovery;
            Assert.Equal(new object[] { "90-190-016 [Bus: 1, Device: 1]", "90-195-024 [Bus: 1, Device: 2]",
                                        "90-196-012 [Bus: 2, Device: 1]", "90-197-008 [Bus: 2, Device: 2]" },
                         Get<ComboBox>("cmbCards").Items.Cast<object>());
            Open(SfpMode.Driver, "90-196-012");
            Assert.Equal("Status: No faults (Open)", Text("_lblStatus"));
            Click("iWiMUplus1", "FrameMain");
            Click("iWiBus2", "FrameF5");
            // This is taken while the card is open, because CloseCard sets Sfp.Card to null and
            // the Subunit property can no longer reach it afterwards.
            SwitchSubunit subunit = Subunit;
            Sfp.CloseCard();
            // The stub's Close only clears the open flag, so reading the bits, which are still
            // set, now throws.
            Assert.Throws<InvalidOperationException>(() => subunit.ViewSubunit());

            // The host creates its DeviceManager once and keeps it, so reopening reaches the same
            // card object with the bits it kept through Close, and the panel has to read them
            // back.
            Open(SfpMode.Driver, "90-196-012");
            Assert.Equal(1, Slider("iWiMUplus1", "SliderMain"));
            Assert.Equal(1, Slider("iWiBus2", "SliderF5"));
            Assert.Equal(0, Slider("iWiBus1", "SliderF5"));
            Assert.True(Channel(2).MainSwitch);
        }

        [Theory]
        [InlineData("90-190-016", new[] { 1, 5, 9, 53, 56 })]
        [InlineData("90-195-024", new[] { 1, 4, 53 })]
        [InlineData("90-196-012", new[] { 1, 5, 9, 41, 44, 45, 46 })]
        public void AClickOperatesTheBitOfTheLayout(string cardType, int[] closedBits)
        {
            Open(SfpMode.Driver, cardType);
            Click("iWiMU", "FrameMain");
            Click("iWiMUplus1", "FrameFI1");
            Click("iWiMUplus2", "FrameFI2");
            Click("iWiBus1", "FrameF5");
            Click("iWiBus2", "FrameF1");
            Click("iWiBus2", "FrameF4");
            Click("iWiBus2", "FrameF5");
            // The same seven clicks close different bits on each card type, so each array pins
            // down that card's layout; the bits are one-based and in ascending order.
            Assert.Equal(closedBits, ClosedBits());
            Assert.Empty(Messages);
        }

        [Fact]
        public void DisconnectOpensTheCardsFaultBitsAndResetClearsTheCard()
        {
            Open(SfpMode.Driver, "90-196-012");
            Click("iWiMU", "FrameMain");
            Click("iWiMU", "FrameFI1");
            Click("iWiBus1", "FrameF2");
            Click("iWiBus2", "FrameF5");
            Press("buttonDisconnectFaults");
            Assert.Equal(new[] { 1, 2 }, ClosedBits());
            Assert.Equal(0, Slider("iWiBus2", "SliderF5"));
            Press("buttonResetCard");
            Assert.Empty(ClosedBits());
            Assert.Equal(0, Slider("iWiMU", "SliderMain") + Slider("iWiMU", "SliderFI1"));
            Assert.Empty(Messages);
        }
    }
}
