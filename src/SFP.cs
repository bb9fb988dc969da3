/*
 * Holds the front panel form's shared state and wires it up. The constructor builds the designer
 * controls, disables them until a card opens, and hooks the base panel's card open, close,
 * identity, status and state save and load events to handlers in the other parts of this class.
 * The fields hold the open card and its first output subunit, the card's layout taken from its
 * simulation description, the per-channel and per-bus settings mirrored from the switches, and the
 * state object used for saving and loading.
 */
using System;
using System.Timers;
using Pickering.Lxi.Piplx;
using Pickering.SoftFrontPanel.Forms;

using PerpetuumSoft.Instrumentation.Model.Specialized;

namespace FaultInsertionSwitchSFP
{
    public partial class SFP : Sfp
    {
        private System.Timers.Timer aTimer = new System.Timers.Timer(100);
        private System.Timers.Timer aToolTipTimer = new System.Timers.Timer();
        private string _tooltipMessage = "";
        private System.Timers.Timer aCursorTimer = new System.Timers.Timer();

        private State _state;
        private State _currentSettings = new State();

        private PiplxCard _card;
        private SwitchSubunit _subunit;
        
        private int _hoverTime; // time waiting until a tool tip appears
        private bool _tooltipDisplayed; // shows if a tooltip was displayed for a current component
        private bool _dualBus = true;
        private bool _simulation;
        private SimulationXML _demo = new SimulationXML();
        private bool _scroll;
        private string _fullString;
        private NamesXML _defaultNames = new NamesXML();
        private bool _namesModified;
        private int _faultConnectionsPerBus;
        private CardsNames _cardsNames;
        private int _channelsCount;
        private int _firstSwitchIndex = 1;
        private DigitalText _selector;

        public SFP()
        {
            InitializeComponent();

            // Controls stay disabled and the fault labels show placeholder text until
            // sfp_CardOpenned runs the open sequence.
            enableControls(false);

            aToolTipTimer.Elapsed += new ElapsedEventHandler(OnToolTipTimeEvent);

            SfpHelpFile = Properties.Resources.HELP_FILE_NAME;

            CardOpenned += new EventHandler(sfp_CardOpenned);
            CardClosed += new EventHandler(sfp_CardClosed);
            DeviceManagerType = typeof(PiplxManager);
            CardIdentity += new CardEventHandler(sfp_CardIdentity);
            CardStatus += new CardEventHandler(sfp_CardStatus);
            SavingState += new EventHandler(sfp_SavingState);
            LoadedState += new EventHandler(sfp_LoadedState);
        }
    }
}
