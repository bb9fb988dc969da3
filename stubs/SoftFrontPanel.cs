// Stand-in for the soft-front-panel framework, the host program that a panel plugs into. Sfp is
// the host's form: a bar with the mode, the card list, Open/Close, Save/Load state and the card
// status, and the panel pnlSfp below it that the derived form fills. Card definitions come from
// config.xml in the program's folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Pickering.Lxi;
using Pickering.SoftFrontPanel.Data;

namespace Pickering.SoftFrontPanel.Data
{
    [XmlRoot("config")]
    public class Config
    {
        [XmlElement("cardsDefinition")]
        public CardsDefinition CardsDefinition { get; set; } = new CardsDefinition();
    }

    public class CardsDefinition
    {
        [XmlElement("card")]
        public List<CardDefinition> Cards { get; set; } = new List<CardDefinition>();
    }

    public class CardDefinition
    {
        [XmlAttribute("cardType")]
        public string CardType { get; set; }

        /// <summary>
        /// The card's simulation settings, whose inner XML the panel reads.
        /// </summary>
        [XmlAnyElement("simulation")]
        public XmlElement Simulation { get; set; }
    }

    /// <summary>
    /// Reads and writes objects as XML with XmlSerializer; file names are relative to the
    /// program's folder.
    /// </summary>
    public static class ConfigurationManager
    {
        public static object LoadData(string fileName, Type type)
        {
            using (Stream file = File.OpenRead(FullPath(fileName)))
                return new XmlSerializer(type).Deserialize(file);
        }

        public static object LoadDataStr(string data, Type type)
        {
            using (TextReader reader = new StringReader(data))
                return new XmlSerializer(type).Deserialize(reader);
        }

        public static void SaveData(string fileName, Type type, object data)
        {
            using (Stream file = File.Create(FullPath(fileName)))
                new XmlSerializer(type).Serialize(file, data);
        }

        private static string FullPath(string fileName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }
    }
}

namespace Pickering.SoftFrontPanel.Forms
{
    public enum SfpMode
    {
        Simulation,
        Driver,
        Discovery
    }

    public delegate void CardEventHandler(Card card, ref IDictionary<string, object> data);

    public class Sfp : Form
    {
        protected Panel pnlSfp = new Panel();
        protected ComboBox cmbCards = new ComboBox();
        private ComboBox _cmbMode = new ComboBox();
        private Button _btnOpen = new Button();
        private Button _btnClose = new Button();
        private Button _btnSave = new Button();
        private Button _btnLoad = new Button();
        private Label _lblStatus = new Label();
        private SfpMode _mode;
        private DeviceManager _manager;
        private List<Card> _cards = new List<Card>();

        public event EventHandler CardOpenned;
        public event EventHandler CardClosed;
        public event CardEventHandler CardIdentity;
        public event CardEventHandler CardStatus;
        public event EventHandler SavingState;
        public event EventHandler LoadedState;

        public Sfp()
        {
            Config = (Config)ConfigurationManager.LoadData("config.xml", typeof(Config));

            _cmbMode.DropDownStyle = ComboBoxStyle.DropDownList;
            _cmbMode.Items.AddRange(Enum.GetNames(typeof(SfpMode)));
            _cmbMode.SetBounds(12, 12, 110, 21);
            _cmbMode.SelectedIndexChanged += (sender, e) => { _mode = (SfpMode)_cmbMode.SelectedIndex; ListCards(); };
            cmbCards.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCards.SetBounds(130, 12, 280, 21);
            AddButton(_btnOpen, "Open", 420, 10, (sender, e) => OpenCard());
            AddButton(_btnClose, "Close", 510, 10, (sender, e) => CloseCard());
            AddButton(_btnSave, "Save state", 12, 44, (sender, e) => AskFile(new SaveFileDialog(), SaveState));
            AddButton(_btnLoad, "Load state", 102, 44, (sender, e) => AskFile(new OpenFileDialog(), LoadState));
            _lblStatus.SetBounds(200, 49, 640, 20);
            pnlSfp.Dock = DockStyle.Bottom;
            Controls.AddRange(new Control[] { pnlSfp, _cmbMode, cmbCards, _lblStatus });

            Mode = SfpMode.Simulation;
            EnableBar(false);
        }

        public SfpMode Mode
        {
            get { return _mode; }
            set { _cmbMode.SelectedIndex = (int)value; }
        }

        public Card Card { get; private set; }
        public Config Config { get; }
        public object SfpStateObject { get; set; }
        public string SfpHelpFile { get; set; }

        /// <summary>
        /// The DeviceManager type whose cards Driver and Discovery modes list.
        /// </summary>
        public Type DeviceManagerType { get; set; }

        public void OpenCard()
        {
            if (cmbCards.SelectedIndex < 0)
                return;
            Card = _mode == SfpMode.Simulation ? null : _cards[cmbCards.SelectedIndex];
            CardOpenned?.Invoke(this, EventArgs.Empty);
            IDictionary<string, object> data = new Dictionary<string, object>();
            CardStatus?.Invoke(Card, ref data);
            _lblStatus.Text = "Status: " + data["Status"];
            EnableBar(true);
        }

        public void CloseCard()
        {
            CardClosed?.Invoke(this, EventArgs.Empty);
            Card = null;
            _lblStatus.Text = "";
            EnableBar(false);
        }

        public void SaveState(string file)
        {
            SavingState?.Invoke(this, EventArgs.Empty);
            ConfigurationManager.SaveData(file, SfpStateObject.GetType(), SfpStateObject);
        }

        public void LoadState(string file)
        {
            SfpStateObject = ConfigurationManager.LoadData(file, SfpStateObject.GetType());
            LoadedState?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Simulation lists every configured card type; Driver and Discovery list the manager's
        /// cards whose type is configured, each under the caption the panel gives it.
        /// </summary>
        private void ListCards()
        {
            cmbCards.Items.Clear();
            _cards.Clear();
            if (_mode == SfpMode.Simulation)
                foreach (CardDefinition definition in Config.CardsDefinition.Cards)
                    cmbCards.Items.Add(definition.CardType + " [Simulation]");
            else
            {
                if (_manager == null)
                    _manager = (DeviceManager)Activator.CreateInstance(DeviceManagerType);
                foreach (Card card in _manager.Cards)
                {
                    IDictionary<string, object> data = new Dictionary<string, object>();
                    CardIdentity?.Invoke(card, ref data);
                    if (Config.CardsDefinition.Cards.Exists(definition => definition.CardType.Equals(data["CardType"])))
                    {
                        _cards.Add(card);
                        cmbCards.Items.Add(data["CardCaption"]);
                    }
                }
            }
            if (cmbCards.Items.Count > 0)
                cmbCards.SelectedIndex = 0;
        }

        private void EnableBar(bool open)
        {
            _cmbMode.Enabled = cmbCards.Enabled = _btnOpen.Enabled = !open;
            _btnClose.Enabled = _btnSave.Enabled = _btnLoad.Enabled = open;
        }

        private void AddButton(Button button, string text, int x, int y, EventHandler click)
        {
            button.Text = text;
            button.SetBounds(x, y, 80, 24);
            button.Click += click;
            Controls.Add(button);
        }

        private void AskFile(FileDialog dialog, Action<string> use)
        {
            dialog.Filter = "State files (*.xml)|*.xml";
            if (dialog.ShowDialog(this) == DialogResult.OK)
                use(dialog.FileName);
        }
    }
}
