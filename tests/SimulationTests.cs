/*
 * Drives the front panel in simulation mode through the PanelTest helpers and checks both what the
 * controls show and what the Channel and Bus model records. Each test opens a card type and acts
 * on it by clicking widget frames, pressing buttons, raising control events or renaming labels. It
 * then compares label texts, slider positions, picture indices and switch flags. Several tests
 * close the card and open another type to show how types differ. Answers queued before a rename or
 * a close decide its outcome, and Messages collects the texts shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Pickering.SoftFrontPanel.Forms;
using Xunit;

namespace FaultInsertionSwitchSFP.Tests
{
    public class SimulationTests : PanelTest
    {
        [Fact]
        public void OpeningACardTypeShowsItsFirstChannelsAndFaultLayout()
        {
            // A freshly opened card of this type has every asserted switch open and both bus
            // widgets enabled.
            Open(SfpMode.Simulation, "90-196-012");
            Assert.Equal("Status: OK", Text("_lblStatus"));
            Assert.Equal("01 - 03", Selector);
            // Widgets are named relative to the first shown channel: with the window at 01 - 03,
            // the bare names stand for channel 1 and the plus2 names for channel 3.
            Assert.Equal(new[] { "M1", "UUT1", "M3", "UUT3" }, new[] { Text("txtM"), Text("txtU"), Text("txtMplus2"), Text("txtUplus2") });
            Assert.Equal(new[] { "Fault1", "Monitor1", "Fault5", "Monitor2" },
                         new[] { Text("txtF1"), Text("txtMonitor1"), Text("txtF5"), Text("txtMonitor2") });
            // Adds the three slider positions so one assert covers them; with positions of 0 or 1
            // as used throughout, a sum of 0 means all three are open.
            Assert.Equal(0, Slider("iWiMU", "SliderMain") + Slider("iWiMUplus2", "SliderFI2") + Slider("iWiBus2", "SliderF5"));
            // Picture indices are compared per card type; this type, 90-195-024 and a closed panel
            // each show a different set.
            Assert.Equal(new[] { 5, 5, 1 }, new[] { Picture("iWiBus1"), Picture("iWiBus2"), Picture("iWiConnect1") });
            Assert.True(Get<IndicatorWidget>("iWiBus2").Enabled);

            // Closing first lets the next Open load a different card type within the same test.
            Sfp.CloseCard();
            Open(SfpMode.Simulation, "90-190-016");
            // Unlike the first type, this one opens with channel 2's main switch closed and its
            // FI1 path open.
            Assert.Equal(1, Slider("iWiMUplus1", "SliderMain"));
            Assert.Equal(0, Slider("iWiMUplus1", "SliderFI1"));
            Assert.Equal(4, Picture("iWiBus1"));

            Sfp.CloseCard();
            Open(SfpMode.Simulation, "90-195-024");
            Assert.Equal(0, Slider("iWiMU", "SliderMain"));
            // This type has no fifth fault line, so the second bus widget is disabled; the exact
            // label string is compared, lowercase a included, unlike the closed-panel text.
            Assert.Equal("Not available", Text("txtF5"));
            Assert.False(Get<IndicatorWidget>("iWiBus2").Enabled);
            Assert.Equal(new[] { 5, 0, 2 }, new[] { Picture("iWiBus1"), Picture("iWiBus2"), Picture("iWiConnect1") });
        }

        [Fact]
        public void ClickingAChannelFrameTogglesItsSwitch()
        {
            Open(SfpMode.Simulation, "90-196-012");
            // Each click on a frame toggles that switch, so the second FrameMain click below
            // reopens channel 2.
            Click("iWiMUplus1", "FrameMain");
            Click("iWiMUplus2", "FrameFI2");
            Assert.Equal(1, Slider("iWiMUplus1", "SliderMain"));
            Assert.Equal(1, Slider("iWiMUplus2", "SliderFI2"));
            // iWiMUplus1 is channel 2 and iWiMUplus2 is channel 3 in this window, which is why the
            // model checks read Channel(2) and Channel(3).
            Assert.True(Channel(2).MainSwitch && Channel(3).Fault2Switch);
            Click("iWiMUplus1", "FrameMain");
            Assert.Equal(0, Slider("iWiMUplus1", "SliderMain"));
            Assert.False(Channel(2).MainSwitch);

            Sfp.CloseCard();
            Open(SfpMode.Simulation, "90-195-024");
            // On this card type the FI2 click after FI1 on the same channel leaves FI2 open, as
            // the two slider asserts check.
            Click("iWiMU", "FrameFI1");
            Click("iWiMU", "FrameFI2");
            Assert.Equal(1, Slider("iWiMU", "SliderFI1"));
            Assert.Equal(0, Slider("iWiMU", "SliderFI2"));
        }

        [Fact]
        public void ClickingAFaultFrameTogglesItsConnectionButNotTheOnlyOne()
        {
            Open(SfpMode.Simulation, "90-196-012");
            // Fault switches are kept per bus: closing F5 on bus 2 leaves Bus(1).Fault5Switch
            // false.
            Click("iWiBus2", "FrameF5");
            Click("iWiBus1", "FrameF2");
            Assert.Equal(1, Slider("iWiBus2", "SliderF5"));
            Assert.True(Bus(2).Fault5Switch && Bus(1).Fault2Switch);
            Assert.False(Bus(1).Fault5Switch);

            Sfp.CloseCard();
            // On this card type a fault-1 click on bus 1 shows up as Fault1Switch on both buses,
            // while the F2 click on bus 2 leaves its slider at 0.
            Open(SfpMode.Simulation, "90-197-008");
            Click("iWiBus1", "FrameF1");
            Click("iWiBus2", "FrameF2");
            Assert.Equal(1, Slider("iWiBus1", "SliderF1"));
            Assert.Equal(0, Slider("iWiBus2", "SliderF2"));
            Assert.True(Bus(1).Fault1Switch && Bus(2).Fault1Switch);
        }

        [Fact]
        public void BrowsingStepsAndStaysWithinTheChannels()
        {
            Open(SfpMode.Simulation, "90-196-012");
            // Channels are shown three at a time out of 12, so the fast step jumps to the last
            // window 10 - 12 and the single steps move by one channel.
            Press("btnNextChannFast");
            Assert.Equal("10 - 12", Selector);
            Assert.Equal("M10", Text("txtM"));
            Press("btnPrevChannel");
            Assert.Equal("09 - 11", Selector);
            Press("btnPrevChannelFast");
            Assert.Equal("01 - 03", Selector);
            // From 01 - 03 one step gives 02 - 04, so the plus2 label shows UUT4.
            Press("btnNextChan");
            Assert.Equal("02 - 04", Selector);
            Assert.Equal("UUT4", Text("txtUplus2"));
        }

        [Fact]
        public void GoToShowsTheSwitchOrSaysWhatIsWrong()
        {
            Open(SfpMode.Simulation, "90-196-012");
            TextBox number = Get<TextBox>("textBoxGoTo");
            // Going to 7 centres it in the window (06 - 08); going to 12 gives 10 - 12 because the
            // window stops at the last channel.
            number.Text = "7";
            Press("buttonGoTo");
            Assert.Equal("06 - 08", Selector);
            number.Text = "12";
            // Enter in the text box, raised as a key press of '\r', acts like the Go To button.
            Raise(number, "OnKeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal("10 - 12", Selector);
            Assert.Empty(Messages);

            // A non-number, then 13 and 0 on either side of the 1 to 12 range, each add one
            // message and leave the window where it was.
            number.Text = "seven";
            Press("buttonGoTo");
            number.Text = "13";
            Raise(number, "OnKeyPress", new KeyPressEventArgs('\r'));
            number.Text = "0";
            Press("buttonGoTo");
            Assert.Equal(new[] { "Wrong switch number entered!", "Switch number out of range!", "Switch number out of range!" }, Messages);
            Assert.Equal("10 - 12", Selector);
        }

        [Fact]
        public void AnEditedNameIsSavedAsDefaultWhenAsked()
        {
            // The defaults file beside the test binaries is read first and written back in
            // finally, so the Yes answer below does not leave Heater in it for later tests.
            string defaults = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "defaultNames.xml");
            string original = File.ReadAllText(defaults);
            try
            {
                Open(SfpMode.Simulation, "90-196-012");
                // This rename is kept in both the label and Channel(2).UUTName; the Cancel queued
                // next makes the txtF6 rename leave Fault6 in place.
                Rename("txtUplus1", "Heater");
                Answers.Enqueue("Cancel");
                Rename("txtF6", "Heater");
                Assert.Equal("Heater", Text("txtUplus1"));
                Assert.Equal("Heater", Channel(2).UUTName);
                Assert.Equal("Fault6", Text("txtF6"));

                // Closing with changed names shows the "Names were modified." prompt, and the
                // queued Yes saves them as defaults, which the reopened card and the file's
                // uutName attribute then show.
                Answers.Enqueue("Yes");
                Sfp.CloseCard();
                Assert.StartsWith("Names were modified.", Messages.Last());
                Open(SfpMode.Simulation, "90-196-012");
                Assert.Equal("Heater", Text("txtUplus1"));
                Assert.Contains("uutName=\"Heater\"", File.ReadAllText(defaults));
            }
            finally
            {
                File.WriteAllText(defaults, original);
            }
        }

        [Fact]
        public void ALongNameScrollsUnderThePointerAndComesBackWhole()
        {
            Open(SfpMode.Simulation, "90-196-012");
            Label label = Get<Label>("txtMplus1");
            Rename("txtMplus1", "Measurement input number 2");
            Assert.Equal("Measurement input number 2", label.Text);
            // Entering the label shows it scrolled: the 26-character name starts 6 characters in,
            // dropping "Measur", and leaving restores it whole.
            Raise(label, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal("ement input number 2", label.Text);
            Raise(label, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal("Measurement input number 2", label.Text);
            // The rename answered with Cancel changes neither the label nor
            // Channel(2).MeasureName.
            Answers.Enqueue("Cancel");
            Rename("txtMplus1", "Measurement");
            Assert.Equal("Measurement input number 2", label.Text);
            Assert.Equal("Measurement input number 2", Channel(2).MeasureName);
        }

        [Fact]
        public void HoveringAClickableSwitchShowsTheTooltip()
        {
            Open(SfpMode.Simulation, "90-196-012");
            IndicatorWidget iw = Get<IndicatorWidget>("iWiMU");
            // A pointer at (120, 20) over the widget lies on a clickable switch, which sets the
            // panel's cursor to Hand.
            Raise(iw, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 120, 20, 0));
            Assert.Equal(Cursors.Hand, Sfp.Cursor);
            Raise(iw, "OnMouseHover", EventArgs.Empty);
            // The tooltip is not shown at once, so the loop pumps messages with DoEvents every 100
            // ms for at most 30 tries, about 3 seconds, before the final check.
            for (int wait = 0; wait < 30 && !Get<bool>("_tooltipDisplayed"); wait++)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
            Assert.True(Get<bool>("_tooltipDisplayed"));
            Assert.Equal(Texts.GetString("SwitchTooltip"), Get<string>("_tooltipMessage"));
        }

        [Fact]
        public void ResetOpensEverySwitch()
        {
            Open(SfpMode.Simulation, "90-196-012");
            // One main switch, one channel fault path and one bus fault are closed so that Reset
            // is seen to open switches of each kind.
            Click("iWiMU", "FrameMain");
            Click("iWiMUplus1", "FrameFI1");
            Click("iWiBus2", "FrameF3");
            Press("buttonResetCard");
            Assert.Equal(0, Slider("iWiMU", "SliderMain") + Slider("iWiMUplus1", "SliderFI1") + Slider("iWiBus2", "SliderF3"));
            Assert.False(Channel(1).MainSwitch || Channel(2).Fault1Switch || Bus(2).Fault3Switch);
        }

        [Fact]
        public void DisconnectOpensEveryFaultConnectionOnly()
        {
            Open(SfpMode.Simulation, "90-196-012");
            // The main switch closed here must survive Disconnect, which opens only the three bus
            // fault connections.
            Click("iWiMU", "FrameMain");
            Click("iWiBus1", "FrameF1");
            Click("iWiBus1", "FrameF5");
            Click("iWiBus2", "FrameF4");
            Press("buttonDisconnectFaults");
            Assert.Equal(0, Slider("iWiBus1", "SliderF1") + Slider("iWiBus1", "SliderF5") + Slider("iWiBus2", "SliderF4"));
            Assert.False(Bus(1).Fault1Switch || Bus(1).Fault5Switch || Bus(2).Fault4Switch);
            Assert.Equal(1, Slider("iWiMU", "SliderMain"));
        }

        [Fact]
        public void ClosingDisablesThePanelAgain()
        {
            Open(SfpMode.Simulation, "90-196-012");
            // After CloseCard the panel is back in its start state, with groups and buttons
            // disabled, labels reading "Not Available" and bus picture 0, as StartTests checks
            // before any card is opened.
            Sfp.CloseCard();
            Assert.False(Get<GroupBox>("groupBoxMUUT").Enabled);
            Assert.False(Get<Button>("buttonResetCard").Enabled);
            Assert.Equal("Not Available", Text("txtF5"));
            Assert.Equal(0, Picture("iWiBus1"));
        }
    }
}
