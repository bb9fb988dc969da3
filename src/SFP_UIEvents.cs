/*
 * Handles clicks and pointer moves on the switch widgets. A left click on a frame element toggles
 * the matching switch: it works out which channel or bus the widget shows, flips the setting in
 * _currentSettings and the slider, and on a real card drives that single bit with OperateBit.
 * Pointer moves set the hand cursor over frames that can be toggled, and
 * indicatorWidget_MouseHover uses that cursor to start the tooltip countdown.
 */
using System;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Pickering.SoftFrontPanel.Forms;

using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Model.Specialized;


namespace FaultInsertionSwitchSFP
{
    partial class SFP : Sfp
    {
        #region Event handlers for ui functionality

        /// <summary>
        /// Handles the event happened when switch indicator widget is clicked
        /// </summary>
        private void indicatorWidgetSwitch_MouseDown(object sender, MouseEventArgs e)
        {
            IndicatorWidget iw = sender as IndicatorWidget;
            Element element = iw.GetElementAt(e.X, e.Y);
            Slider slider = null;
            String name = element.Name;
            String widgetName = iw.Name;
            if (e.Button == MouseButtons.Left && name.Contains("Frame"))
            {
                // Widget names pick the channel: iWiMU shows _firstSwitchIndex, and names
                // containing "plus1" and "plus2" show the next two. A channel's bits start at
                // (channel - 1) * bits per channel + 1, main first; on a dual-bus card, channel 5
                // has main 13, fault 1 14 and fault 2 15.
                int currentSwitch = _firstSwitchIndex;
                if (widgetName.Contains("plus1"))
                    currentSwitch++;
                if (widgetName.Contains("plus2"))
                    currentSwitch += 2;

                int inPerSwitch = _dualBus ? 3 : 2;
                int switchNo = (currentSwitch - 1) * inPerSwitch + 1;

                // Bus widgets are told apart by "Bus1" or "Bus2" in their name. Channel widgets
                // get 0, and only the bus frame cases use the value.
                int bus = widgetName.Contains("Bus1") ? 1 : widgetName.Contains("Bus2") ? 2 : 0;

                switch (name)
                {
                    case "FrameMain":
                        slider = (Slider)iw.Instrument.GetByName("SliderMain");
                        ChannelSettings csms = (ChannelSettings)_currentSettings.Channels[currentSwitch - 1];
                        // The stored value is the opposite of the slider's current position, so a
                        // slider at 0 stores true; the slider itself is flipped further down.
                        csms.MainSwitch = (slider.Value == 0 ? true : false);
                        break;
                    case "FrameFI1":
                        slider = (Slider)iw.Instrument.GetByName("SliderFI1");
                        switchNo++;
                        ChannelSettings csF1 = (ChannelSettings)_currentSettings.Channels[currentSwitch - 1];
                        csF1.Fault1Switch = (slider.Value == 0 ? true : false);
                        break;
                    case "FrameFI2":
                        if (!_dualBus)
                            break;
                        slider = (Slider)iw.Instrument.GetByName("SliderFI2");
                        switchNo += 2;
                        ChannelSettings csF2 = (ChannelSettings)_currentSettings.Channels[currentSwitch - 1];
                        csF2.Fault2Switch = (slider.Value == 0 ? true : false);
                        break;
                    case "FrameF1":
                        // With a single connection per bus, F1 is held closed by
                        // loadDisplayedSwitches and clicks on it do nothing.
                        if (_faultConnectionsPerBus == 1)
                            break;
                        slider = (Slider)iw.Instrument.GetByName("SliderF1");
                        // Fault bits follow all channel bits, and bus 2 F1 to F4 follow bus 1 F1 to
                        // F4. Example, 16 channels, dual bus, 4 per bus: bus 1 F1 = 16*3+1 = 49
                        // and bus 2 F1 = 53.
                        switchNo = _channelsCount * inPerSwitch + 1 + (bus == 2 ? Math.Min(_faultConnectionsPerBus, 4) : 0);
                        FaultSettings fs = (FaultSettings)_currentSettings.FaultBuses[bus - 1];
                        fs.Fault1Switch = (slider.Value == 0 ? true : false);
                        break;
                    case "FrameF2":
                        if (_faultConnectionsPerBus <= 1)
                            break;
                        slider = (Slider)iw.Instrument.GetByName("SliderF2");
                        // The bus 2 offset is capped at 4 because the F5 bits come after both
                        // buses' F1 to F4.
                        switchNo = _channelsCount * inPerSwitch + 2 + (bus == 2 ? Math.Min(_faultConnectionsPerBus, 4) : 0);
                        FaultSettings fs2 = (FaultSettings)_currentSettings.FaultBuses[bus - 1];
                        fs2.Fault2Switch = (slider.Value == 0 ? true : false);
                        break;
                    case "FrameF3":
                        if (_faultConnectionsPerBus <= 2)
                            break;
                        slider = (Slider)iw.Instrument.GetByName("SliderF3");
                        switchNo = _channelsCount * inPerSwitch + 3 + (bus == 2 ? Math.Min(_faultConnectionsPerBus, 4) : 0);
                        FaultSettings fs3 = (FaultSettings)_currentSettings.FaultBuses[bus - 1];
                        fs3.Fault3Switch = (slider.Value == 0 ? true : false);
                        break;
                    case "FrameF4":
                        if (_faultConnectionsPerBus <= 3)
                            break;
                        slider = (Slider)iw.Instrument.GetByName("SliderF4");
                        switchNo = _channelsCount * inPerSwitch + 4 + (bus == 2 ? Math.Min(_faultConnectionsPerBus, 4) : 0);
                        FaultSettings fs4 = (FaultSettings)_currentSettings.FaultBuses[bus - 1];
                        fs4.Fault4Switch = (slider.Value == 0 ? true : false);
                        break;
                    case "FrameF5":
                        if (_faultConnectionsPerBus <= 4)
                            break;
                        slider = (Slider)iw.Instrument.GetByName("SliderF5");
                        // F5 bits come after F1 to F4 of every bus, bus 1 first.
                        switchNo = _channelsCount * inPerSwitch + (_dualBus ? 8 : 4) + bus;
                        // With 16 channels, a dual bus and 5 connections per bus, bus 1 F5 is 16*3
                        // + 8 + 1 = 57 and bus 2 F5 is 58.
                        FaultSettings fs5 = (FaultSettings)_currentSettings.FaultBuses[bus - 1];
                        fs5.Fault5Switch = (slider.Value == 0 ? true : false);
                        break;
                }

                // slider stays null when no case matched or a guard broke out; then nothing is
                // toggled or sent.
                if (slider != null)
                {
                    // The slider is flipped before the bit is sent, so OperateBit receives the new
                    // position. A failing OperateBit leaves the slider and the setting flipped.
                    slider.Value = slider.Value == 0 ? 1 : 0;
                    if (!_simulation)
                        try
                        {
                            Cursor = Cursors.WaitCursor;

                            // On card types containing "0-190" the main bit is driven with the
                            // inverse of the slider; every other bit is closed by slider 1.
                            if (_currentSettings.CardType.Contains("0-190") && name == "FrameMain")
                                _subunit.OperateBit(switchNo, slider.Value == 0 ? true : false);
                            else
                                _subunit.OperateBit(switchNo, slider.Value == 0 ? false : true);

                            Cursor = Cursors.Default;
                        }
                        catch (System.Exception ex)
                        {
                            Cursor = Cursors.Default;
                            MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                }
            }
        }

        /// <summary>
        /// Handles the event happened when mouse is moved over a component in the indicator widget
        /// </summary>
        private void indicatorWidgetSwitch_MouseMove(object sender, MouseEventArgs e)
        {
            // Sets the hand cursor over frames a click would toggle: main and fault 1 always,
            // fault 2 only on dual-bus cards, and bus frames F1 to F5 whose number is within the
            // per-bus count, never when that count is 1. The bus number is the text after the
            // sixth character, so "FrameF3" gives "3". Other names, such as "FrameFI2" on a
            // single-bus card, fail to parse and fall to the default cursor.
            IndicatorWidget iw = sender as IndicatorWidget;
            Element element = iw.GetElementAt(e.X, e.Y);
            String name = element.Name;

            try // try to get the number of the switch ( frames from switches have it's number in name)
            {
                if (name.Contains("Frame"))
                    if (name.Equals("FrameMain") || name.Equals("FrameFI1") || (_dualBus && name.Equals("FrameFI2")) ||
                        (int.Parse(name.Substring(6)) <= _faultConnectionsPerBus && _faultConnectionsPerBus != 1))
                        Cursor = Cursors.Hand;
                    else
                        Cursor = Cursors.Default;
                else
                    Cursor = Cursors.Default;
            }
            catch (System.FormatException)
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion
    }
}
