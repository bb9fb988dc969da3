/*
 * Drives a fault insertion switch card, or a simulated one, and keeps the panel's widgets in step
 * with its switches. On open, sfp_CardOpenned loads the card's layout from configuration, then
 * initializeCard reads default names and the card's switch bits into _currentSettings, and
 * enableWidgets chooses the widget pictures. The switches form one flat bit sequence: each
 * channel's main and fault bits first, then the bus fault bits. loadSettingsFromCard decodes that
 * sequence and makeDataForWriteSub encodes _state into it. The panel shows three consecutive
 * channels starting at _firstSwitchIndex, which the navigation handlers move and
 * loadDisplayedSwitches repaints.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Model.Specialized;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Pickering.Lxi.Piplx;
using Pickering.SoftFrontPanel.Data;
using Pickering.SoftFrontPanel.Forms;
using Pickering.Lxi;
using Pickering.Lxi.Communication;
using System.Drawing;

namespace FaultInsertionSwitchSFP
{
    partial class SFP : Sfp
    {
        #region Events which handled the driver functionality

        /// <summary>
        /// Fills the base panel's status entry: a fixed "OK" in simulation, otherwise the card's
        /// diagnostic text followed by its status in parentheses.
        /// </summary>
        private void sfp_CardStatus(Card card, ref IDictionary<string, object> data)
        {
            if (Mode == SfpMode.Simulation)
            {
                data["Status"] = "OK";
            }
            else
            {
                data["Status"] = ((PiplxCardInfo)card.Info).Diagnostic() + " (" + ((PiplxCardInfo)card.Info).Status() + ")";
            }
        }

        /// <summary>
        /// Reports the card's type code and a caption built from it plus the card's bus and device
        /// numbers, so bus 3, device 5 gives "&lt;type&gt; [Bus: 3, Device: 5]".
        /// </summary>
        private void sfp_CardIdentity(Card card, ref IDictionary<string, object> data)
        {
            data["CardType"] = ((PiplxCardInfo)card.Info).TypeCode;
            data["CardCaption"] = string.Format("{0} [Bus: {1}, Device: {2}]", data["CardType"],
                                                ((PiplxCardInfo)card.Info).Bus, ((PiplxCardInfo)card.Info).Device);
        }

        /// <summary>
        /// Tears down the open card: offers to save edited names as defaults, stops the tooltip
        /// timer, closes a real card, blanks the widgets and empties the mirrored settings so the
        /// next open reloads them from scratch.
        /// </summary>
        private void sfp_CardClosed(object sender, EventArgs e)
        {
            // _namesModified is set by txt_MouseDoubleClick. Answering No leaves the file as it
            // was, and because initializeCard reloads that file on the next open, the edits are
            // then gone. The flag resets either way, so the question comes once per close.
            if (_namesModified)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Names were modified." +
                                                                                      "Do you want to " +
                                                                                      "save changes as default?",
                                                                                      "Save changes?",
                                                                                       MessageBoxButtons.YesNo,
                                                                                       MessageBoxIcon.Question
                                                                                );


                // Writes the whole _defaultNames tree back to the same file initializeCard loads
                // it from.
                if (dialogResult == DialogResult.Yes)
                    ConfigurationManager.SaveData("defaultNames.xml",
                                                  typeof(NamesXML),
                                                  _defaultNames);

                _namesModified = false;
            }

            // Stops the hover countdown so it does not carry over past the close.
            aToolTipTimer.Enabled = false;
                try
                {
                    // A simulated card was never opened by initializeCard, so only a real card is
                    // closed. A close failure is reported, but the teardown below still runs.
                    if (!_simulation)
                        _card.Close();

                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            // Shows the blank pictures and hides all lines. It reads _firstSwitchIndex and
            // _dualBus, which still hold the closed card's values.
            enableWidgets(false);

            // Emptied because loadSettingsFromCard only appends; leftover entries would sit at the
            // indexes where the next card's channels are expected.
            _currentSettings.Channels.Clear();
            _currentSettings.FaultBuses.Clear();

            // Disables the groups and reset button and puts "Not Available" into all ten fault
            // labels.
            enableControls(false);
        }

        /// <summary>
        /// Starts a fresh saved-state object, then finds this card type's simulation description,
        /// which supplies the layout counts in both modes, and hands on to the driver or simulation
        /// open path. A failure anywhere in either path is shown in a message box.
        /// </summary>
        private void sfp_CardOpenned(object sender, EventArgs e)
        {
            try
            {
                // SfpStateObject and _state refer to the same new State, so filling _state in
                // sfp_SavingState fills the object handed to the base panel.
                SfpStateObject = _state = new State();
                // The as-cast gives null for any other card type; _card is only used on paths
                // guarded by !_simulation.
                _card = Card as PiplxCard;

                if (Mode == SfpMode.Driver || Mode == SfpMode.Discovery)
                {
                    // For a real card the definition is matched by type code. If none matches,
                    // _demo keeps whatever it held before, a fresh SimulationXML at startup.
                    for (int i = 0; i < Config.CardsDefinition.Cards.Count; i++)
                    {
                        // The type code is the selected text up to one character before '[', so "X
                        // [Bus: 1, Device: 2]" yields "X". Text with no '[' makes IndexOf return
                        // -1, Substring then throws, and the catch below reports it.
                        if (Config.CardsDefinition.Cards[i].CardType.Equals(cmbCards.SelectedItem.ToString().Substring(0,
                                                                            cmbCards.SelectedItem.ToString().IndexOf('[') - 1)))
                        {
                            String serialized = Config.CardsDefinition.Cards[i].Simulation.InnerXml;
                            _demo = (SimulationXML)ConfigurationManager.LoadDataStr(serialized, typeof(SimulationXML));
                            break;
                        }
                    }
                    // _simulation must be set before sfp_CardConnected, because initializeCard,
                    // loadSettingsFromCard and every driver call branch on it.
                    _simulation = false;
                    sfp_CardConnected(sender, e);
                }
                else
                {
                    // In simulation the definition is taken by the combo's selected index, so the
                    // combo's order must match Config.CardsDefinition.Cards.
                    String serialized = Config.CardsDefinition.Cards[cmbCards.SelectedIndex].Simulation.InnerXml;
                    _demo = (SimulationXML)ConfigurationManager.LoadDataStr(serialized, typeof(SimulationXML));
                    _simulation = true;
                    sfp_SimulationOpen(sender, e);
                }
            }

            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads names and layout for the open card, reads its current switches into
        /// _currentSettings, then fills the fault-bus labels. It must run before enableWidgets and
        /// loadDisplayedSwitches, which rely on _dualBus, _faultConnectionsPerBus, _channelsCount
        /// and the filled settings lists.
        /// </summary>
        private void initializeCard()
        {
            string cardName = "";

            _defaultNames = (NamesXML)ConfigurationManager.LoadData("defaultNames.xml",
                                                                     typeof(NamesXML));

            // The selector display shows the three-channel window. It starts at "01 - 03" to match
            // _firstSwitchIndex = 1, and the navigation handlers keep the two in step.
            _selector = (DigitalText)indicatorWidgetSelectorDigit.Instrument.GetByName("DigitalText");

            _selector.Text = "01 - 03";

            _firstSwitchIndex = 1;

            if (_simulation)
            {
                cardName = cmbCards.SelectedItem.ToString().Substring(0, cmbCards.SelectedItem.ToString().IndexOf('[') - 1);
            }
            else
            {

                // Opened with AccessType.Force. Output subunit 0 is then the one every later read,
                // write and bit operation uses.
                _card.Open(AccessType.Force);

                cardName = ((PiplxCardInfo)_card.Info).TypeCode;

                _subunit = (SwitchSubunit)_card.OutputSubunits[0];
            }

            // Wherever the main switch bit is read or written, CardType is checked for "0-190" to
            // invert that bit.
            _currentSettings.CardType = cardName;

            // The layout comes from the simulation description even for a real card. _dualBus is
            // true only when it lists exactly two fault buses; for example, two buses with 4
            // connections each give 8 bus bits.
            _channelsCount = _demo.ChannelsCount;
            _dualBus = _demo.FaultBusesCount == 2 ? true : false;
            _faultConnectionsPerBus = _demo.FaultConnectionsPerBus;

            // Takes the first name set whose TypeCode equals the card name. If none matches,
            // _cardsNames keeps its previous value, which is null on the first open.
            for (int i = 0; i < _defaultNames.Card.Count; i++)
            {
                if (((CardsNames)_defaultNames.Card[i]).TypeCode.Equals(cardName))
                {
                    _cardsNames = (CardsNames)_defaultNames.Card[i];
                    break;
                }
            }

            // Fills _currentSettings from the card bits before the labels below read FaultBuses[0]
            // and FaultBuses[1].
            loadSettingsFromCard();

            // All ten fault labels start disabled. Each block below enables bus 1's label for that
            // connection number and bus 2's label only on dual-bus cards. For example, 3
            // connections on a single bus enables txtF1 to txtF3, writes "Not available" into
            // txtF5 to txtF7, and leaves txtF4, txtF8 and both monitor labels disabled.
            txtF1.Enabled = false;
            txtF2.Enabled = false;
            txtF3.Enabled = false;
            txtF4.Enabled = false;
            txtF5.Enabled = false;
            txtF6.Enabled = false;
            txtF7.Enabled = false;
            txtF8.Enabled = false;
            txtMonitor1.Enabled = false;
            txtMonitor2.Enabled = false;

            if (_faultConnectionsPerBus > 0)
            {
                txtF1.Enabled = true;
                txtF1.Text = ((FaultSettings)_currentSettings.FaultBuses[0]).Fault1Name;
                txtF5.Enabled = _dualBus ? true : false;
                txtF5.Text = _dualBus ?
                    ((FaultSettings)_currentSettings.FaultBuses[1]).Fault1Name : "Not available";
            }
            if (_faultConnectionsPerBus > 1)
            {
                txtF2.Enabled = true;
                txtF2.Text = ((FaultSettings)_currentSettings.FaultBuses[0]).Fault2Name;
                txtF6.Enabled = _dualBus ? true : false;
                txtF6.Text = _dualBus ?
                    ((FaultSettings)_currentSettings.FaultBuses[1]).Fault2Name : "Not available";
            }
            if (_faultConnectionsPerBus > 2)
            {
                txtF3.Enabled = true;
                txtF3.Text = ((FaultSettings)_currentSettings.FaultBuses[0]).Fault3Name;
                txtF7.Enabled = _dualBus ? true : false;
                txtF7.Text = _dualBus ?
                    ((FaultSettings)_currentSettings.FaultBuses[1]).Fault3Name : "Not available";
            }
            if (_faultConnectionsPerBus > 3)
            {
                txtF4.Enabled = true;
                txtF4.Text = ((FaultSettings)_currentSettings.FaultBuses[0]).Fault4Name;
                txtF8.Enabled = _dualBus ? true : false;
                txtF8.Text = _dualBus ?
                    ((FaultSettings)_currentSettings.FaultBuses[1]).Fault4Name : "Not available";
            }
            // The fifth connection of each bus is shown on the Monitor labels and stored as
            // Fault5Name.
            if (_faultConnectionsPerBus > 4)
            {
                txtMonitor1.Enabled = true;
                txtMonitor1.Text = ((FaultSettings)_currentSettings.FaultBuses[0]).Fault5Name;
                txtMonitor2.Enabled = _dualBus ? true : false;
                txtMonitor2.Text = _dualBus ?
                    ((FaultSettings)_currentSettings.FaultBuses[1]).Fault5Name : "Not available";
            }
        }

        /// <summary>
        /// Switches the six switch widgets between the live and blank layouts by choosing a picture
        /// index on each widget's "PictureSet" and showing or hiding its lines. In the live layout
        /// the pictures vary with _dualBus, the bus pictures also vary with
        /// _faultConnectionsPerBus, and the first channel widget also varies with whether the
        /// window starts at channel 1.
        /// </summary>
        private void enableWidgets(bool state)
        {


            if (state)
            {
                PictureSet psm = (PictureSet)iWiMU.Instrument.GetByName("PictureSet");
                // With the window at channel 1, a dual-bus card gives index 1 and a single-bus
                // card gives 2. Any later window gives 4 or 5, the same pictures the other two
                // channel widgets always use. loadDisplayedSwitches repeats this choice after
                // every move.
                psm.ImageIndex = _firstSwitchIndex == 1 ?
                                 _dualBus ? 1 : 2 :
                                 _dualBus ? 4 : 5;

                PictureSet psmp1 = (PictureSet)iWiMUplus1.Instrument.GetByName("PictureSet");
                psmp1.ImageIndex = _dualBus ? 4 : 5;

                PictureSet psmp2 = (PictureSet)iWiMUplus2.Instrument.GetByName("PictureSet");
                psmp2.ImageIndex = _dualBus ? 4 : 5;

                // The bus 1 picture index equals the connection count per bus, 1 to 5. Bus 2 gets
                // the same index on dual-bus cards and 0 otherwise. A count outside 1 to 5 leaves
                // both bus pictures as they were.
                if (_faultConnectionsPerBus == 1)
                {
                    PictureSet psb1 = (PictureSet)iWiBus1.Instrument.GetByName("PictureSet");
                    psb1.ImageIndex = 1;

                    PictureSet psb2 = (PictureSet)iWiBus2.Instrument.GetByName("PictureSet");
                    psb2.ImageIndex = _dualBus ? 1 : 0;
                }
                else if (_faultConnectionsPerBus == 2)
                {
                    PictureSet psb1 = (PictureSet)iWiBus1.Instrument.GetByName("PictureSet");
                    psb1.ImageIndex = 2;

                    PictureSet psb2 = (PictureSet)iWiBus2.Instrument.GetByName("PictureSet");
                    psb2.ImageIndex = _dualBus ? 2 : 0;
                }
                else if (_faultConnectionsPerBus == 3)
                {
                    PictureSet psb1 = (PictureSet)iWiBus1.Instrument.GetByName("PictureSet");
                    psb1.ImageIndex = 3;

                    PictureSet psb2 = (PictureSet)iWiBus2.Instrument.GetByName("PictureSet");
                    psb2.ImageIndex = _dualBus ? 3 : 0;
                }
                else if (_faultConnectionsPerBus == 4)
                {
                    PictureSet psb1 = (PictureSet)iWiBus1.Instrument.GetByName("PictureSet");
                    psb1.ImageIndex = 4;

                    PictureSet psb2 = (PictureSet)iWiBus2.Instrument.GetByName("PictureSet");
                    psb2.ImageIndex = _dualBus ? 4 : 0;
                }
                else if (_faultConnectionsPerBus == 5)
                {
                    PictureSet psb1 = (PictureSet)iWiBus1.Instrument.GetByName("PictureSet");
                    psb1.ImageIndex = 5;

                    PictureSet psb2 = (PictureSet)iWiBus2.Instrument.GetByName("PictureSet");
                    psb2.ImageIndex = _dualBus ? 5 : 0;
                }

                // Both connector widgets get picture 1 on dual-bus cards and 2 on single-bus
                // cards. Their lines and Enabled state are not touched here.
                PictureSet psc1 = (PictureSet)iWiConnect1.Instrument.GetByName("PictureSet");
                psc1.ImageIndex = _dualBus ? 1 : 2;

                PictureSet psc2 = (PictureSet)iWiConnect2.Instrument.GetByName("PictureSet");
                psc2.ImageIndex = _dualBus ? 1 : 2;
            }
            else
            {
                // Blank layout: index 0 or 3 for the first channel widget, depending on the
                // window; 3 for the other two; 0 for the bus and connector widgets.
                PictureSet psm = (PictureSet)iWiMU.Instrument.GetByName("PictureSet");
                psm.ImageIndex = _firstSwitchIndex == 1 ? 0 : 3;

                PictureSet psmp1 = (PictureSet)iWiMUplus1.Instrument.GetByName("PictureSet");
                psmp1.ImageIndex = 3;

                PictureSet psmp2 = (PictureSet)iWiMUplus2.Instrument.GetByName("PictureSet");
                psmp2.ImageIndex = 3;

                PictureSet psb1 = (PictureSet)iWiBus1.Instrument.GetByName("PictureSet");
                psb1.ImageIndex = 0;

                PictureSet psb2 = (PictureSet)iWiBus2.Instrument.GetByName("PictureSet");
                psb2.ImageIndex = 0;

                PictureSet psc1 = (PictureSet)iWiConnect1.Instrument.GetByName("PictureSet");
                psc1.ImageIndex = 0;

                PictureSet psc2 = (PictureSet)iWiConnect2.Instrument.GetByName("PictureSet");
                psc2.ImageIndex = 0;
            }

            drawWidgetLines(iWiMU, state);
            iWiMU.Enabled = state;

            drawWidgetLines(iWiMUplus1, state);
            iWiMUplus1.Enabled = state;

            drawWidgetLines(iWiMUplus2, state);
            iWiMUplus2.Enabled = state;

            drawWidgetLines(iWiBus1, state);
            iWiBus1.Enabled = state;

            // On a single-bus card the second bus widget stays disabled and without lines even in
            // the live layout, so it takes no clicks.
            if (_dualBus)
            {
                drawWidgetLines(iWiBus2, state);
                iWiBus2.Enabled = state;
            }
            else
            {
                drawWidgetLines(iWiBus2, false);
                iWiBus2.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the widget's lines when state is true and hides them for the blank layout.
        /// </summary>
        private void drawWidgetLines(IndicatorWidget iw, bool state)
        {
            // Only Line elements are toggled; frames, sliders and pictures keep their visibility.
            foreach (Element element in iw.Instrument.Elements)
                if (element is Line)
                    element.Visible = state;
        }

        /// <summary>
        /// Reads every switch bit from the card (all zero in simulation) and appends one
        /// ChannelSettings per channel and one FaultSettings per bus to _currentSettings, with
        /// names from _cardsNames. Bits are consumed in the order makeDataForWriteSub writes them.
        /// Each channel gives its main bit, fault 1 and, on dual-bus cards, fault 2. Bus 1 F1 to F4
        /// follow, as far as the per-bus count allows, then bus 2 F1 to F4, then F5 of bus 1 and
        /// bus 2. Callers clear the lists first, since this only appends.
        /// </summary>
        private void loadSettingsFromCard()
        {
            ChannelSettings channel;
            FaultSettings fb1 = new FaultSettings();
            FaultSettings fb2 = new FaultSettings();

            // The word count is the total bit count rounded up to whole 32-bit words. For example,
            // 16 channels on a dual bus with 4 connections per bus give 16*3 + 8 = 56 bits; 56 %
            // 32 = 24, so 56/32 + 1 = 2 words.
            int busConnections = _dualBus ? _faultConnectionsPerBus * 2 : _faultConnectionsPerBus;
            int wordsOnBus = (_channelsCount * (_dualBus ? 3 : 2) + busConnections) % 32 == 0 ?
                    (_channelsCount * (_dualBus ? 3 : 2) + busConnections) / 32 :
                    (_channelsCount * (_dualBus ? 3 : 2) + busConnections) / 32 + 1;

            // In simulation rData stays all zero, so every switch decodes as open except a "0-190"
            // main switch, which decodes as true.
            int[] rData = new int[wordsOnBus];

            if (!_simulation)
                try
                {
                    // If the read fails, the error is shown and decoding continues over the zeroed
                    // array.
                    rData = _subunit.ViewSubunit();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            // wordNo, bit and mask walk the sequence: mask is 1 << bit within rData[wordNo], and
            // after bit 31 the walk moves to bit 0 of the next word. So zero-based position 32 is
            // bit 0 of word 1.
            int wordNo = 0;
            int bit = 0;
            int mask = 0x1;
            for (int i = 0; i < _channelsCount; i++)
            {
                channel = new ChannelSettings();
                // Names come from the same position in _cardsNames, which must list at least
                // _channelsCount channels.
                channel.MeasureName = ((ChannelName)_cardsNames.Channels.Channel[i]).MeasureName;
                channel.UUTName = ((ChannelName)_cardsNames.Channels.Channel[i]).UUTName;
                // On "0-190" card types a cleared main bit means MainSwitch is true; on others a
                // set bit does. makeDataForWriteSub and the click handler apply the same
                // inversion.
                if (_currentSettings.CardType.Contains("0-190"))
                    channel.MainSwitch = (rData[wordNo] & mask) == 0 ? true : false;
                else
                    channel.MainSwitch = (rData[wordNo] & mask) == 0 ? false : true;

                mask <<= 1;
                bit++;
                if (bit == 32)
                {
                    bit = 0;
                    wordNo++;
                    mask = 0x1;
                }

                // Fault 1 of the channel is its next bit. Fault 2 exists only on dual-bus cards,
                // which is why a channel takes 3 bits there and 2 otherwise.
                channel.Fault1Switch = (rData[wordNo] & mask) == 0 ? false : true;
                mask <<= 1;
                bit++;
                if (bit == 32)
                {
                    bit = 0;
                    wordNo++;
                    mask = 0x1;
                }

                if (_dualBus)
                {
                    channel.Fault2Switch = (rData[wordNo] & mask) == 0 ? false : true;
                    mask <<= 1;
                    bit++;
                    if (bit == 32)
                    {
                        bit = 0;
                        wordNo++;
                        mask = 0x1;
                    }
                }

                _currentSettings.Channels.Add(channel);
            }

            // Bus 1 connection 1 is read unconditionally. Connections 2 to 4 follow as far as
            // _faultConnectionsPerBus allows.
            fb1.Fault1Name = ((FaultName)_cardsNames.FaultBuses.FaultBus[0]).Fault1Name;
            fb1.Fault1Switch = (rData[wordNo] & mask) == 0 ? false : true;
            mask <<= 1;
            bit++;
            if (bit == 32)
            {
                bit = 0;
                wordNo++;
                mask = 0x1;
            }

            if (_faultConnectionsPerBus > 1)
            {
                fb1.Fault2Name = ((FaultName)_cardsNames.FaultBuses.FaultBus[0]).Fault2Name;
                fb1.Fault2Switch = (rData[wordNo] & mask) == 0 ? false : true;
                mask <<= 1;
                bit++;
                if (bit == 32)
                {
                    bit = 0;
                    wordNo++;
                    mask = 0x1;
                }
            }

            if (_faultConnectionsPerBus > 2)
            {
                fb1.Fault3Name = ((FaultName)_cardsNames.FaultBuses.FaultBus[0]).Fault3Name;
                fb1.Fault3Switch = (rData[wordNo] & mask) == 0 ? false : true;
                mask <<= 1;
                bit++;
                if (bit == 32)
                {
                    bit = 0;
                    wordNo++;
                    mask = 0x1;
                }
            }

            if (_faultConnectionsPerBus > 3)
            {
                fb1.Fault4Name = ((FaultName)_cardsNames.FaultBuses.FaultBus[0]).Fault4Name;
                fb1.Fault4Switch = (rData[wordNo] & mask) == 0 ? false : true;
                mask <<= 1;
                bit++;
                if (bit == 32)
                {
                    bit = 0;
                    wordNo++;
                    mask = 0x1;
                }
            }

            // Bus 2's F1 to F4 come right after bus 1's. With 16 channels, a dual bus and 4
            // connections per bus, bus 1 F1 to F4 are bits 49 to 52 and bus 2 F1 to F4 are bits 53
            // to 56, counting from 1.
            if (_dualBus)
            {
                fb2.Fault1Name = ((FaultName)_cardsNames.FaultBuses.FaultBus[1]).Fault1Name;
                fb2.Fault1Switch = (rData[wordNo] & mask) == 0 ? false : true;
                mask <<= 1;
                bit++;
                if (bit == 32)
                {
                    bit = 0;
                    wordNo++;
                    mask = 0x1;
                }

                if (_faultConnectionsPerBus > 1)
                {
                    fb2.Fault2Name = ((FaultName)_cardsNames.FaultBuses.FaultBus[1]).Fault2Name;
                    fb2.Fault2Switch = (rData[wordNo] & mask) == 0 ? false : true;
                    mask <<= 1;
                    bit++;
                    if (bit == 32)
                    {
                        bit = 0;
                        wordNo++;
                        mask = 0x1;
                    }
                }
                if (_faultConnectionsPerBus > 2)
                {
                    fb2.Fault3Name = ((FaultName)_cardsNames.FaultBuses.FaultBus[1]).Fault3Name;
                    fb2.Fault3Switch = (rData[wordNo] & mask) == 0 ? false : true;
                    mask <<= 1;
                    bit++;
                    if (bit == 32)
                    {
                        bit = 0;
                        wordNo++;
                        mask = 0x1;
                    }
                }
                if (_faultConnectionsPerBus > 3)
                {
                    fb2.Fault4Name = ((FaultName)_cardsNames.FaultBuses.FaultBus[1]).Fault4Name;
                    fb2.Fault4Switch = (rData[wordNo] & mask) == 0 ? false : true;
                    mask <<= 1;
                    bit++;
                    if (bit == 32)
                    {
                        bit = 0;
                        wordNo++;
                        mask = 0x1;
                    }
                }
            }

            // The fifth connection of each bus sits after all F1 to F4 bits, bus 1 first. With 5
            // per bus on a dual-bus card the order is bus 1 F1 to F4, bus 2 F1 to F4, bus 1 F5,
            // bus 2 F5.
            if (_faultConnectionsPerBus > 4)
            {
                fb1.Fault5Name = ((FaultName)_cardsNames.FaultBuses.FaultBus[0]).Fault5Name;
                fb1.Fault5Switch = (rData[wordNo] & mask) == 0 ? false : true;
                mask <<= 1;
                bit++;
                if (bit == 32)
                {
                    bit = 0;
                    wordNo++;
                    mask = 0x1;
                }

                if (_dualBus)
                {
                    fb2.Fault5Name = ((FaultName)_cardsNames.FaultBuses.FaultBus[1]).Fault5Name;
                    fb2.Fault5Switch = (rData[wordNo] & mask) == 0 ? false : true;
                    mask <<= 1;
                    bit++;
                    if (bit == 32)
                    {
                        bit = 0;
                        wordNo++;
                        mask = 0x1;
                    }
                }
            }

            // FaultBuses ends with one entry on single-bus cards and two on dual-bus cards;
            // sfp_LoadedState checks saved states against this count.
            _currentSettings.FaultBuses.Add(fb1);
            if (_dualBus)
                _currentSettings.FaultBuses.Add(fb2);
        }

        /// <summary>
        /// Runs the same open sequence as sfp_CardConnected; only the _simulation flag set
        /// beforehand differs, and it makes initializeCard skip the hardware. The order matters:
        /// enableControls, then initializeCard to fill layout and settings, then enableWidgets and
        /// loadDisplayedSwitches, which read them.
        /// </summary>
        private void sfp_SimulationOpen(object sender, EventArgs e)
        {
            setCursorWait();

            enableControls(true);
            initializeCard();
            enableWidgets(true);

            loadDisplayedSwitches();

            setCursorNormal();
        }

        /// <summary>
        /// The hardware path of the open sequence. An exception in any step skips the remaining
        /// steps, including restoring the cursor, and is caught in sfp_CardOpenned.
        /// </summary>
        private void sfp_CardConnected(object sender, EventArgs e)
        {
            setCursorWait();

            enableControls(true);
            initializeCard();
            enableWidgets(true);

            loadDisplayedSwitches();

            setCursorNormal();
        }

        /// <summary>
        /// Builds the word image for WriteSubunit from _state in the layout loadSettingsFromCard
        /// reads: three bits per channel (two on single-bus cards), each bus's F1 to F4 up to the
        /// per-bus count, then each bus's F5.
        /// </summary>
        private int[] makeDataForWriteSub()
        {
            // Uses the same word count as loadSettingsFromCard: total bits rounded up to whole
            // 32-bit words.
            int busConnections = _dualBus ? _faultConnectionsPerBus * 2 : _faultConnectionsPerBus;
            int wordsOnBus = (_channelsCount * (_dualBus ? 3 : 2) + busConnections) % 32 == 0 ?
                    (_channelsCount * (_dualBus ? 3 : 2) + busConnections) / 32 :
                    (_channelsCount * (_dualBus ? 3 : 2) + busConnections) / 32 + 1;

            int[] wData = new int[wordsOnBus];

            int wordNo = 0;
            int bit = 0;
            // Bits are ORed into a zeroed array, so a false switch just leaves its bit clear and
            // only the position has to advance.
            for (int i = 0; i < _state.Channels.Count; i++)
            {
                ChannelSettings sw = (ChannelSettings)_state.Channels[i];
                // Mirrors the decoding in loadSettingsFromCard: on a "0-190" card, MainSwitch
                // false sets the bit to 1.
                if (_currentSettings.CardType.Contains("0-190"))
                    wData[wordNo] |= (sw.MainSwitch ? 0 : 1) << bit;
                else
                    wData[wordNo] |= (sw.MainSwitch ? 1 : 0) << bit;
                bit++;
                if (bit == 32)
                {
                    bit = 0;
                    wordNo++;
                }

                wData[wordNo] |= (sw.Fault1Switch ? 1 : 0) << bit;
                bit++;
                if (bit == 32)
                {
                    bit = 0;
                    wordNo++;
                }

                if (_dualBus)
                {
                    wData[wordNo] |= (sw.Fault2Switch ? 1 : 0) << bit;
                    bit++;
                    if (bit == 32)
                    {
                        bit = 0;
                        wordNo++;
                    }
                }

            }

            // Writes F1 to F4 of every bus, in bus order.
            for (int i = 0; i < _state.FaultBuses.Count; i++)
            {
                FaultSettings fb = (FaultSettings)_state.FaultBuses[i];
                wData[wordNo] |= (fb.Fault1Switch ? 1 : 0) << bit;
                bit++;
                if (bit == 32)
                {
                    bit = 0;
                    wordNo++;
                }

                if (_faultConnectionsPerBus > 1)
                {
                    wData[wordNo] |= (fb.Fault2Switch ? 1 : 0) << bit;
                    bit++;
                    if (bit == 32)
                    {
                        bit = 0;
                        wordNo++;
                    }
                }
                if (_faultConnectionsPerBus > 2)
                {
                    wData[wordNo] |= (fb.Fault3Switch ? 1 : 0) << bit;
                    bit++;
                    if (bit == 32)
                    {
                        bit = 0;
                        wordNo++;
                    }
                }
                if (_faultConnectionsPerBus > 3)
                {
                    wData[wordNo] |= (fb.Fault4Switch ? 1 : 0) << bit;
                    bit++;
                    if (bit == 32)
                    {
                        bit = 0;
                        wordNo++;
                    }
                }
            }

            // F5 bits are written only when there are more than four connections per bus, after
            // all F1 to F4 bits, so a 5-per-bus dual card ends with bus 1 F5 and then bus 2 F5.
            for (int i = 0; i < _state.FaultBuses.Count; i++)
            {
                FaultSettings fb = (FaultSettings)_state.FaultBuses[i];
                if (_faultConnectionsPerBus > 4)
                {
                    wData[wordNo] |= (fb.Fault5Switch ? 1 : 0) << bit;
                    bit++;
                    if (bit == 32)
                    {
                        bit = 0;
                        wordNo++;
                    }
                }
            }
            return wData;
        }

        /// <summary>
        /// Applies a state the base panel has loaded into SfpStateObject. If its card type and its
        /// channel and bus counts match the open card, the saved settings replace _currentSettings
        /// entry by entry and, on a real card, the whole bit image is written in one WriteSubunit
        /// call. A mismatch only shows an error; the display is refreshed in every case.
        /// </summary>
        private void sfp_LoadedState(object sender, EventArgs e)
        {
            setCursorWait();
            // _state is re-read from SfpStateObject; makeDataForWriteSub below encodes from
            // _state, not from _currentSettings.
            _state = (State)SfpStateObject;

            //Card Type
            if (_state.CardType == cmbCards.Text.Split(' ')[0])
            {
                //Channels & Fault Connections
                if (_channelsCount == _state.Channels.Count &&
                    _state.FaultBuses.Count == (_dualBus ? 2 : 1))
                {

                    // The counts were checked above, so the indexes line up. Each saved entry
                    // replaces the open card's entry, names included.
                    for (int i = 0; i < _state.Channels.Count; i++)
                        _currentSettings.Channels[i] = (ChannelSettings)_state.Channels[i];

                    for (int i = 0; i < _state.FaultBuses.Count; i++)
                        _currentSettings.FaultBuses[i] = (FaultSettings)_state.FaultBuses[i];

                    // In simulation nothing is written. On a real card a write error shows the
                    // ErrorSettingLoadedState resource message instead of the exception text.
                    if (!_simulation)
                    try
                    {
                        _subunit.WriteSubunit(makeDataForWriteSub());
                    }
                    catch (System.Exception)
                    {
                        MessageBox.Show(Properties.Resources.ErrorSettingLoadedState,
                                         Text, 
                                         MessageBoxButtons.OK, 
                                         MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Mismatched channel or bus counts leave _currentSettings and the card
                    // untouched.
                    MessageBox.Show(Properties.Resources.IncompatibleCardVersion,
                                    Text,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                }
            }
            else
            {
                // A saved state for a different card type is rejected the same way.
                MessageBox.Show(Properties.Resources.InvalidCardType,
                                Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            // Runs on every path, so the window is redrawn from _currentSettings even when the
            // state was rejected.
            loadDisplayedSwitches();
            setCursorNormal();
        }
        
        /// <summary>
        /// Copies the open card's settings into _state before the base panel saves it: the combo
        /// text up to its first space as the type, every channel, and one or two fault buses.
        /// sfp_LoadedState compares the type with the same split, so both sides cut the text the
        /// same way.
        /// </summary>
        private void sfp_SavingState(object sender, EventArgs e)
        {
            setCursorWait();
            _state.CardType = cmbCards.Text.Split(' ')[0];
            _state.Channels.Clear();
            _state.FaultBuses.Clear();
            for (int i = 0; i < _channelsCount; i++)
                _state.Channels.Add(_currentSettings.Channels[i]);
            
            _state.FaultBuses.Add(_currentSettings.FaultBuses[0]);
            
            if (_dualBus)
                _state.FaultBuses.Add(_currentSettings.FaultBuses[1]);

            setCursorNormal();
        }
        #endregion

        /// <summary>
        /// Turns the panel's groups and reset button on or off and colours the selector digits lime
        /// when live and grey otherwise. Turning off also writes "Not Available" into all ten fault
        /// labels; turning on leaves them for initializeCard to fill.
        /// </summary>
        private void enableControls(bool state)
        {
            ((DigitalText)indicatorWidgetSelectorDigit.Instrument.GetByName("DigitalText")).ActiveColor = state ? Color.Lime : Color.Gray;

            groupBoxMUUT.Enabled = state;
            groupBoxFault.Enabled = state;
            groupBoxSelectSwitches.Enabled = state;
            groupBoxGoTo.Enabled = state;

            buttonResetCard.Enabled = state;

            if (!state)
            {
                txtF1.Text = "Not Available";
                txtF2.Text = "Not Available";
                txtF3.Text = "Not Available";
                txtF4.Text = "Not Available";
                txtF5.Text = "Not Available";
                txtF6.Text = "Not Available";
                txtF7.Text = "Not Available";
                txtF8.Text = "Not Available";
                txtMonitor1.Text = "Not Available";
                txtMonitor2.Text = "Not Available";
            }
        }

        #region Cursor functions
        /// <summary>
        /// The wait and default cursors bracket longer operations. The same Cursor property is set
        /// to Hand or Default by indicatorWidgetSwitch_MouseMove, and indicatorWidget_MouseHover
        /// reads it.
        /// </summary>
        private void setCursorWait()
        {
            Cursor = Cursors.WaitCursor;
        }

        private void setCursorNormal()
        {
            Cursor = Cursors.Default;
        }
        #endregion

        //Functions for tool tip:
        #region Functions using in tool tip

        /// <summary>
        /// Handles mouse hover event for all Indicator Widgets
        /// </summary>
        private void indicatorWidget_MouseHover(object sender, EventArgs e)
        {
            // Starts the countdown only while the pointer is over a frame that can be toggled,
            // which indicatorWidgetSwitch_MouseMove marks with the hand cursor, and only once per
            // visit. ShowToolTip shows the message after ten 100 ms ticks, and
            // indicatorWidget_MouseLeave resets the count.
            if (Cursor == Cursors.Hand && !_tooltipDisplayed)
            {
                _tooltipMessage = Properties.Resources.SwitchTooltip;
                aToolTipTimer.Interval = 100;
                aToolTipTimer.Enabled = true;
            }
        }

        #endregion

        //Functions for buttons `Next ` & `Prev ` clicked:
        #region Functions for buttons `Next ` & `Prev `

        /// <summary>
        /// Refreshes the indicating widgets starting from the first displayed switch index.
        /// Refreshes all the indicators of the three displayed switches.
        /// </summary>
        private void loadDisplayedSwitches()
        {
            setCursorWait();

            // The three widgets show channels _firstSwitchIndex to _firstSwitchIndex + 2, counted
            // from 1, which are list indexes _firstSwitchIndex - 1 to _firstSwitchIndex + 1. This
            // needs at least three channels, and the navigation handlers keep the window inside
            // the list.
            ChannelSettings channel = (ChannelSettings)_currentSettings.Channels[_firstSwitchIndex - 1];
            txtM.Text = channel.MeasureName;
            txtU.Text = channel.UUTName;
            ((Slider)iWiMU.Instrument.GetByName("SliderMain")).Value = channel.MainSwitch ? 1 : 0;
            ((Slider)iWiMU.Instrument.GetByName("SliderFI1")).Value = channel.Fault1Switch ? 1 : 0;
            // SliderFI2 is set only on dual-bus cards; on single-bus cards it keeps the value it
            // had.
            if (_dualBus)
                ((Slider)iWiMU.Instrument.GetByName("SliderFI2")).Value = channel.Fault2Switch ? 1 : 0;

            channel = (ChannelSettings)_currentSettings.Channels[_firstSwitchIndex];
            txtMplus1.Text = channel.MeasureName;
            txtUplus1.Text = channel.UUTName;
            ((Slider)iWiMUplus1.Instrument.GetByName("SliderMain")).Value = channel.MainSwitch ? 1 : 0;
            ((Slider)iWiMUplus1.Instrument.GetByName("SliderFI1")).Value = channel.Fault1Switch ? 1 : 0;
            if (_dualBus)
                ((Slider)iWiMUplus1.Instrument.GetByName("SliderFI2")).Value = channel.Fault2Switch ? 1 : 0;

            channel = (ChannelSettings)_currentSettings.Channels[_firstSwitchIndex + 1];
            txtMplus2.Text = channel.MeasureName;
            txtUplus2.Text = channel.UUTName;
            ((Slider)iWiMUplus2.Instrument.GetByName("SliderMain")).Value = channel.MainSwitch ? 1 : 0;
            ((Slider)iWiMUplus2.Instrument.GetByName("SliderFI1")).Value = channel.Fault1Switch ? 1 : 0;
            if (_dualBus)
                ((Slider)iWiMUplus2.Instrument.GetByName("SliderFI2")).Value = channel.Fault2Switch ? 1 : 0;

            FaultSettings fb = (FaultSettings)_currentSettings.FaultBuses[0];
            // With one connection per bus, that connection is forced closed in the settings, and
            // indicatorWidgetSwitch_MouseDown ignores clicks on it, so it always shows closed.
            if (_faultConnectionsPerBus == 1)
            {
                fb.Fault1Switch = true;
            }
            // Bus 1 names and sliders are set for all five connections, used or not; unused ones
            // show whatever FaultSettings holds for them, since loadSettingsFromCard does not fill
            // those.
            txtF1.Text = fb.Fault1Name;
            ((Slider)iWiBus1.Instrument.GetByName("SliderF1")).Value = fb.Fault1Switch ? 1 : 0;
            txtF2.Text = fb.Fault2Name;
            ((Slider)iWiBus1.Instrument.GetByName("SliderF2")).Value = fb.Fault2Switch ? 1 : 0;
            txtF3.Text = fb.Fault3Name;
            ((Slider)iWiBus1.Instrument.GetByName("SliderF3")).Value = fb.Fault3Switch ? 1 : 0;
            txtF4.Text = fb.Fault4Name;
            ((Slider)iWiBus1.Instrument.GetByName("SliderF4")).Value = fb.Fault4Switch ? 1 : 0;
            txtMonitor1.Text = fb.Fault5Name;
            ((Slider)iWiBus1.Instrument.GetByName("SliderF5")).Value = fb.Fault5Switch ? 1 : 0;

            if (_dualBus)
            {
                fb = (FaultSettings)_currentSettings.FaultBuses[1];
                if (_faultConnectionsPerBus == 1)
                {
                    fb.Fault1Switch = true;
                }
                txtF5.Text = fb.Fault1Name;
                ((Slider)iWiBus2.Instrument.GetByName("SliderF1")).Value = fb.Fault1Switch ? 1 : 0;
                txtF6.Text = fb.Fault2Name;
                ((Slider)iWiBus2.Instrument.GetByName("SliderF2")).Value = fb.Fault2Switch ? 1 : 0;
                txtF7.Text = fb.Fault3Name;
                ((Slider)iWiBus2.Instrument.GetByName("SliderF3")).Value = fb.Fault3Switch ? 1 : 0;
                txtF8.Text = fb.Fault4Name;
                ((Slider)iWiBus2.Instrument.GetByName("SliderF4")).Value = fb.Fault4Switch ? 1 : 0;
                txtMonitor2.Text = fb.Fault5Name;
                ((Slider)iWiBus2.Instrument.GetByName("SliderF5")).Value = fb.Fault5Switch ? 1 : 0;
            }

            // The first channel widget's picture depends on whether the window starts at channel
            // 1, so it is chosen again on every move, with the same indexes as enableWidgets.
            PictureSet psm = (PictureSet)iWiMU.Instrument.GetByName("PictureSet");
            psm.ImageIndex = _firstSwitchIndex == 1 ?
                             _dualBus ? 1 : 2 :
                             _dualBus ? 4 : 5;


            setCursorNormal();

            aTimer.Enabled = true;
        }

        /// <summary>
        /// Occurs when buttons Next/>> are pressed.
        /// Shows next selected switches.
        /// </summary>
        private void buttonNextChannel_Click
            (object sender, EventArgs e)
        {
            // The ">" and ">>" buttons share this handler: a name containing "Fast" steps 10
            // channels, otherwise 1. The window's last channel, _firstSwitchIndex + 2, may not
            // pass _channelsCount, so a step that would overshoot snaps to the last full window.
            // With 16 channels and the window at 12, ">" gives 13 (channels 13 to 15) and ">>"
            // gives 14 (channels 14 to 16).
            System.Windows.Forms.Button button = sender as System.Windows.Forms.Button;
            int increment = button.Name.Contains("Fast") ? 10 : 1;
            if (_firstSwitchIndex + 2 + increment <= _channelsCount)
            {
                _firstSwitchIndex += increment;
                // The selector shows the window's first and last channel with two digits each,
                // such as "05 - 07".
                _selector.Text = String.Format("{0:00}", _firstSwitchIndex) + " - " +
                                 String.Format("{0:00}", _firstSwitchIndex + 2);
                loadDisplayedSwitches();
            }
            else
            {
                _firstSwitchIndex = _channelsCount - 2;
                _selector.Text = String.Format("{0:00}", _firstSwitchIndex) + " - " +
                                 String.Format("{0:00}", _firstSwitchIndex + 2);
                loadDisplayedSwitches();
            }
        }

        /// <summary>
        /// Occurs when buttons Prev/<< pressed.
        /// Shows previously selected switches.
        /// </summary>
        private void buttonPreviousChannel_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Button button = sender as System.Windows.Forms.Button;
            int decrement = button.Name.Contains("Fast") ? 10 : 1;

            // A step that would reach 0 or below snaps to the first window, channels 1 to 3. With
            // the window at 7, "<" gives 6 and "<<" gives 1.
            if (_firstSwitchIndex - decrement > 0)
            {
                _firstSwitchIndex -= decrement;
                _selector.Text = String.Format("{0:00}", _firstSwitchIndex) + " - " +
                                 String.Format("{0:00}", _firstSwitchIndex + 2);
                loadDisplayedSwitches();
            }
            else
            {
                _firstSwitchIndex = 1;
                _selector.Text = String.Format("{0:00}", _firstSwitchIndex) + " - " +
                                 String.Format("{0:00}", _firstSwitchIndex + 2);
                loadDisplayedSwitches();
            }
        }

        /// <summary>
        /// Occurs when `Go To!` button pressed
        /// </summary>
        private void buttonGoTo_Click(object sender, EventArgs e)
        {
            int switchNo = 1;
            try
            {
                // Any parse failure, including empty text, is reported and returns without moving
                // the window.
                switchNo = Int32.Parse(textBoxGoTo.Text);
            }
            catch (System.Exception)
            {
                MessageBox.Show("Wrong switch number entered!", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxGoTo.Focus();
                textBoxGoTo.SelectAll();
                return;
            }
            if (switchNo <= _channelsCount && switchNo > 0)
            {
                // Centres the requested channel in the window except at the ends: 1 gives window 1
                // to 3, _channelsCount gives the last three, and any other n gives n-1 to n+1.
                // With 16 channels: 1 gives 1, 7 gives 6, 16 gives 14.
                _firstSwitchIndex = switchNo - (switchNo == _channelsCount ? 2 : switchNo == 1 ? 0 : 1);
                _selector.Text = String.Format("{0:00}", _firstSwitchIndex) + " - " +
                                 String.Format("{0:00}", _firstSwitchIndex + 2);
                loadDisplayedSwitches();
            }
            else
            {
                MessageBox.Show("Switch number out of range!", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxGoTo.Focus();
                textBoxGoTo.SelectAll();
            }
        }

        /// <summary>
        /// Acts on `Enter` pressed in text box for switch number
        /// </summary>
        private void textBoxGoTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as a carriage return. It runs the same handler as the button, with
            // this form as sender and null arguments, which the handler does not use.
            if (e.KeyChar == '\r')
            {
                buttonGoTo_Click(this, null);
            }
        }

        #endregion

        //Functions relating to the editing of names (title of widgets):
        #region functions relating to the editing of names

        /// <summary>
        /// Event handled when scrollable text is double-clicked.
        /// Opens the EditName dialog.
        /// </summary>
        private void txt_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Applies an edited name both to _currentSettings, which the panel and saved states
            // use, and to _cardsNames, which can be saved as a default on close. Channel labels
            // map by window position: the plain label to _firstSwitchIndex - 1, and the plus1 and
            // plus2 labels to the next two. Fault labels map by bus and connection, with the
            // Monitor labels mapping to connection 5.
            System.Windows.Forms.Label txt = sender as System.Windows.Forms.Label;

            // The label may still show a scrolled window of its name, so the full text captured on
            // mouse enter is put back first. The dialog edits the label's text directly; the new
            // text is read back from txt.Text below, and is what txt_MouseLeave puts back.
            txt.Text = _fullString;
            EditName editName = new EditName(txt);
            editName.ShowDialog(this);
            _fullString = txt.Text;

            // Set after every dialog, whatever its outcome, so closing asks to save once any label
            // has been double-clicked.
            _namesModified = true;

            // Bus 2 entries exist only on dual-bus cards. On single-bus cards initializeCard
            // disables the bus 2 labels, so they get no double-click.
            switch (txt.Name)
            {
                case "txtM":
                    ((ChannelSettings)_currentSettings.Channels[_firstSwitchIndex - 1]).MeasureName = txt.Text;
                    ((ChannelName)_cardsNames.Channels.Channel[_firstSwitchIndex - 1]).MeasureName = txt.Text;
                    break;
                case "txtMplus1":
                    ((ChannelSettings)_currentSettings.Channels[_firstSwitchIndex]).MeasureName = txt.Text;
                    ((ChannelName)_cardsNames.Channels.Channel[_firstSwitchIndex]).MeasureName = txt.Text;
                    break;
                case "txtMplus2":
                    ((ChannelSettings)_currentSettings.Channels[_firstSwitchIndex + 1]).MeasureName = txt.Text;
                    ((ChannelName)_cardsNames.Channels.Channel[_firstSwitchIndex + 1]).MeasureName = txt.Text;
                    break;
                case "txtU":
                    ((ChannelSettings)_currentSettings.Channels[_firstSwitchIndex - 1]).UUTName = txt.Text;
                    ((ChannelName)_cardsNames.Channels.Channel[_firstSwitchIndex - 1]).UUTName = txt.Text;
                    break;
                case "txtUplus1":
                    ((ChannelSettings)_currentSettings.Channels[_firstSwitchIndex]).UUTName = txt.Text;
                    ((ChannelName)_cardsNames.Channels.Channel[_firstSwitchIndex]).UUTName = txt.Text;
                    break;
                case "txtUplus2":
                    ((ChannelSettings)_currentSettings.Channels[_firstSwitchIndex + 1]).UUTName = txt.Text;
                    ((ChannelName)_cardsNames.Channels.Channel[_firstSwitchIndex + 1]).UUTName = txt.Text;
                    break;
                case "txtF1":
                    ((FaultSettings)_currentSettings.FaultBuses[0]).Fault1Name = txt.Text;
                    ((FaultName)_cardsNames.FaultBuses.FaultBus[0]).Fault1Name = txt.Text;
                    break;
                case "txtF2":
                    ((FaultSettings)_currentSettings.FaultBuses[0]).Fault2Name = txt.Text;
                    ((FaultName)_cardsNames.FaultBuses.FaultBus[0]).Fault2Name = txt.Text;
                    break;
                case "txtF3":
                    ((FaultSettings)_currentSettings.FaultBuses[0]).Fault3Name = txt.Text;
                    ((FaultName)_cardsNames.FaultBuses.FaultBus[0]).Fault3Name = txt.Text;
                    break;
                case "txtF4":
                    ((FaultSettings)_currentSettings.FaultBuses[0]).Fault4Name = txt.Text;
                    ((FaultName)_cardsNames.FaultBuses.FaultBus[0]).Fault4Name = txt.Text;
                    break;
                case "txtMonitor1":
                    ((FaultSettings)_currentSettings.FaultBuses[0]).Fault5Name = txt.Text;
                    ((FaultName)_cardsNames.FaultBuses.FaultBus[0]).Fault5Name = txt.Text;
                    break;
                case "txtF5":
                    ((FaultSettings)_currentSettings.FaultBuses[1]).Fault1Name = txt.Text;
                    ((FaultName)_cardsNames.FaultBuses.FaultBus[1]).Fault1Name = txt.Text;
                    break;
                case "txtF6":
                    ((FaultSettings)_currentSettings.FaultBuses[1]).Fault2Name = txt.Text;
                    ((FaultName)_cardsNames.FaultBuses.FaultBus[1]).Fault2Name = txt.Text;
                    break;
                case "txtF7":
                    ((FaultSettings)_currentSettings.FaultBuses[1]).Fault3Name = txt.Text;
                    ((FaultName)_cardsNames.FaultBuses.FaultBus[1]).Fault3Name = txt.Text;
                    break;
                case "txtF8":
                    ((FaultSettings)_currentSettings.FaultBuses[1]).Fault4Name = txt.Text;
                    ((FaultName)_cardsNames.FaultBuses.FaultBus[1]).Fault4Name = txt.Text;
                    break;
                case "txtMonitor2":
                    ((FaultSettings)_currentSettings.FaultBuses[1]).Fault5Name = txt.Text;
                    ((FaultName)_cardsNames.FaultBuses.FaultBus[1]).Fault5Name = txt.Text;
                    break;
            }
        }
        #endregion

        //Functions for the clicking of buttons:
        #region functions relating to the bottom 3 buttons:
        /// <summary>
        /// Occurs when Reset Card button is clicked.
        /// </summary>
        private void buttonResetCard_Click(object sender, EventArgs e)
        {
            // Clears a real card through the driver, then rebuilds _currentSettings by reading the
            // card again and redraws the window. In simulation the reread gives the all-zero
            // result, because rData stays zeroed.
            if (!_simulation)
                try
                {
                    _card.ClearCard();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            //Clear all settings and get them again from the card (or set a clear demo):
            _currentSettings.Channels.Clear();
            // Both lists are emptied first because loadSettingsFromCard appends. Names are taken
            // again from _cardsNames, so edited names survive the reset.
            _currentSettings.FaultBuses.Clear();
            loadSettingsFromCard();

            loadDisplayedSwitches();
        }

        /// <summary>
        /// Occurs when Disconnect Faults button is clicked.
        /// </summary>
        private void buttonDisconnectFaults_Click(object sender, EventArgs e)
        {

            // Opens every bus fault connection: each used bus slider and its FaultSettings flag
            // are cleared, then, on a real card, the bus bits are opened one at a time with
            // OperateBit, from the highest down.
            Slider sldr;
            // The fault bits are the last faultConnections of all bits. Example, 16 channels,
            // dual, 4 per bus: 56 bits, so the fault bits are 49 to 56.
            int bitCount = _channelsCount * (_dualBus ? 3 : 2) + (_faultConnectionsPerBus * (_dualBus ? 2 : 1));
            int faultConnections = _faultConnectionsPerBus * (_dualBus ? 2 : 1);

            //set button states in all channels to OFF
            sldr = (Slider)iWiBus1.Instrument.GetByName("SliderF1");
            sldr.Value = 0;
            ((FaultSettings)_currentSettings.FaultBuses[0]).Fault1Switch = false;
            if (_dualBus)
            {
                sldr = (Slider)iWiBus2.Instrument.GetByName("SliderF1");
                sldr.Value = 0;
                ((FaultSettings)_currentSettings.FaultBuses[1]).Fault1Switch = false;
            }
            if (_faultConnectionsPerBus > 1)
            {
                sldr = (Slider)iWiBus1.Instrument.GetByName("SliderF2");
                sldr.Value = 0;
                ((FaultSettings)_currentSettings.FaultBuses[0]).Fault2Switch = false;
                if (_dualBus)
                {
                    sldr = (Slider)iWiBus2.Instrument.GetByName("SliderF2");
                    sldr.Value = 0;
                    ((FaultSettings)_currentSettings.FaultBuses[1]).Fault2Switch = false;
                }
            }
            if (_faultConnectionsPerBus > 2)
            {
                sldr = (Slider)iWiBus1.Instrument.GetByName("SliderF3");
                sldr.Value = 0;
                ((FaultSettings)_currentSettings.FaultBuses[0]).Fault3Switch = false;
                if (_dualBus)
                {
                    sldr = (Slider)iWiBus2.Instrument.GetByName("SliderF3");
                    sldr.Value = 0;
                    ((FaultSettings)_currentSettings.FaultBuses[1]).Fault3Switch = false;
                }
            }
            if (_faultConnectionsPerBus > 3)
            {
                sldr = (Slider)iWiBus1.Instrument.GetByName("SliderF4");
                sldr.Value = 0;
                ((FaultSettings)_currentSettings.FaultBuses[0]).Fault4Switch = false;
                if (_dualBus)
                {
                    sldr = (Slider)iWiBus2.Instrument.GetByName("SliderF4");
                    sldr.Value = 0;
                    ((FaultSettings)_currentSettings.FaultBuses[1]).Fault4Switch = false;
                }
            }
            if (_faultConnectionsPerBus > 4)
            {
                sldr = (Slider)iWiBus1.Instrument.GetByName("SliderF5");
                sldr.Value = 0;
                ((FaultSettings)_currentSettings.FaultBuses[0]).Fault5Switch = false;
                if (_dualBus)
                {
                    sldr = (Slider)iWiBus2.Instrument.GetByName("SliderF5");
                    sldr.Value = 0;
                    ((FaultSettings)_currentSettings.FaultBuses[1]).Fault5Switch = false;
                }
            }

            //send all faults open to card
            if (!_simulation)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    // Bits are numbered from 1, so the loop runs from bitCount down to bitCount -
                    // faultConnections + 1; with 56 bits and 8 connections it opens 56 down to 49.
                    // An error ends the loop and leaves the remaining bits as they were.
                    for (int i = bitCount; i > bitCount - faultConnections; i--)
                    {
                        _subunit.OperateBit(i, false);
                    }
                    Cursor = Cursors.Default;
                }
                catch (System.Exception ex)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        //Functions for text scrolling:
        #region Text scroll functions.

        private void txt_MouseEnter(object sender, EventArgs e)
        {
            // Each entry into a label starts it scrolling; _scroll is the flag txt_MouseLeave
            // clears.
            System.Windows.Forms.Label lbl = sender as System.Windows.Forms.Label;
            _scroll = true;
            StartScroll(lbl);
        }

        /// <summary>
        /// Saves the label's full text in _fullString. For text longer than 20 characters it then
        /// shows a 20-character window, starting one character in, that moves one character every
        /// 100 ms until the last 20 characters are shown. Shorter text is shown once, unchanged.
        /// The loop runs on the calling thread and sleeps between steps, repainting with Refresh. A
        /// 25-character name shows zero-based characters 1 to 20, then 2 to 21, and so on up to 5
        /// to 24.
        /// </summary>
        private void StartScroll(System.Windows.Forms.Label lbl)
        {
            _fullString = lbl.Text;
            string str;
            int startInd = 0;

            while (_scroll)
            {
                startInd++;
                int delta = _fullString.Length - startInd;
                if (delta <= 20)
                    _scroll = false;
                if (_fullString.Length > 20)
                    str = _fullString.Substring(startInd, 20);
                else
                {
                    str = _fullString;
                    _scroll = false;
                }
                lbl.Text = str;
                lbl.Refresh();
                Thread.Sleep(100);

            }
        }

        /// <summary>
        /// Stops any scroll and puts back the full text captured on entry or set by the
        /// double-click edit.
        /// </summary>
        private void txt_MouseLeave(object sender, EventArgs e)
        {
            System.Windows.Forms.Label lbl = sender as System.Windows.Forms.Label;
            _scroll = false;
            lbl.Text = _fullString;
        }
        #endregion
    }
}
