/*
 * Defines the classes XmlSerializer maps to and from three XML documents. The first is a naming
 * file that gives, for each card type, measure and UUT names for channels and five fault names for
 * each fault bus. The second is a saved state listing the switch settings of each channel and each
 * fault bus. The third is a simulation file with channel, bus and per-bus connection counts. The
 * classes hold data only and share no state. On deserialization each object is built with its
 * parameterless constructor and only what the XML contains is set, so the field initializers act
 * as defaults for missing attributes and elements.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;


namespace FaultInsertionSwitchSFP
{
    // XML config file structure
    // Measure/UUT names
    [XmlRoot("data", Namespace = "www.instruments.example/soft-front-panel/faultInsertionSwitch")]
    public class NamesXML
    {
        /// <summary>
        /// Starts empty rather than null, so callers can add cards to a new instance before
        /// serializing it.
        /// </summary>
        private ArrayList _cardsNames = new ArrayList();

        /// <summary>
        /// XmlElement on a collection writes each item as a sibling card element directly under
        /// data, with no wrapper element. The typeof argument tells XmlSerializer what the untyped
        /// ArrayList holds, and an item of any other type makes serialization throw.
        /// </summary>
        [XmlElement("card", typeof(CardsNames))]
        public ArrayList Card { get { return _cardsNames; } set { _cardsNames = value; } }

    }


    public class CardsNames
    {
        /// <summary>
        /// Both children are pre-created, so a card element that lacks channels or faultBuses still
        /// gives empty lists rather than null.
        /// </summary>
        private ChannelsName _channels = new ChannelsName();
        private FaultBusesName _faultBuses = new FaultBusesName();
        private string _typeCode = "";

        /// <summary>
        /// Here cardtype is an attribute of the card element, while State stores it as a child
        /// element. It stays empty when the attribute is absent.
        /// </summary>
        [XmlAttribute("cardtype", DataType = "string")]
        public string TypeCode { get { return _typeCode; } set { _typeCode = value; } }
        [XmlElement("channels", typeof(ChannelsName))]
        public ChannelsName Channels { get { return _channels; } set { _channels = value; } }
        [XmlElement("faultBuses", typeof(FaultBusesName))]
        public FaultBusesName FaultBuses { get { return _faultBuses; } set { _faultBuses = value; } }
    }

    public class ChannelsName
    {
        private ArrayList _names = new ArrayList();

        /// <summary>
        /// List order follows the order of the name elements in the file.
        /// </summary>
        [XmlElement("name", typeof(ChannelName))]
        public ArrayList Channel { get { return _names; } set { _names = value; } }
    }
    public class ChannelName
    {
        /// <summary>
        /// M and UUT are the values kept when a name element omits measureName or uutName.
        /// </summary>
        private string _MName = "M";
        private string _UUTName = "UUT";
        [XmlAttribute("measureName", DataType = "string")]
        public string MeasureName { get { return _MName; } set { _MName = value; } }
        [XmlAttribute("uutName", DataType = "string")]
        public string UUTName { get { return _UUTName; } set { _UUTName = value; } }
    }

    public class FaultBusesName
    {
        private ArrayList _fnames = new ArrayList();

        /// <summary>
        /// Each faultBus element becomes one FaultName in file order.
        /// </summary>
        [XmlElement("faultBus", typeof(FaultName))]
        public ArrayList FaultBus { get { return _fnames; } set { _fnames = value; } }
    }
    public class FaultName
    {
        /// <summary>
        /// Each default applies on its own, so a faultBus element that gives only fault2Name keeps
        /// Fault1, Fault3, Fault4 and Fault5.
        /// </summary>
        private string _fault1Name = "Fault1";
        private string _fault2Name = "Fault2";
        private string _fault3Name = "Fault3";
        private string _fault4Name = "Fault4";
        private string _fault5Name = "Fault5";

        
        [XmlAttribute("fault1Name", DataType = "string")]
        public string Fault1Name { get { return _fault1Name; } set { _fault1Name = value; } }
        [XmlAttribute("fault2Name", DataType = "string")]
        public string Fault2Name { get { return _fault2Name; } set { _fault2Name = value; } }
        [XmlAttribute("fault3Name", DataType = "string")]
        public string Fault3Name { get { return _fault3Name; } set { _fault3Name = value; } }
        [XmlAttribute("fault4Name", DataType = "string")]
        public string Fault4Name { get { return _fault4Name; } set { _fault4Name = value; } }
        [XmlAttribute("fault5Name", DataType = "string")]
        public string Fault5Name { get { return _fault5Name; } set { _fault5Name = value; } }

    }

    // The state(FaultInsertionSwitch)
    [XmlRoot("state", Namespace = "www.instruments.example/state/fault-insertion-switch")]
    public class State
    {
        /// <summary>
        /// The state root uses a different namespace from the naming and simulation files, so XML
        /// in one format does not deserialize as the other.
        /// </summary>
        private string _cardType = string.Empty;
        private ArrayList _channels = new ArrayList();
        private ArrayList _faultBuses = new ArrayList();


        [XmlElement("cardtype", DataType = "string")]
        public string CardType { get { return _cardType; } set { _cardType = value; } }
        /// <summary>
        /// There is no wrapper element. Each ChannelSettings is its own channels element carrying
        /// all its attributes, so two channels are written as two sibling channels elements.
        /// </summary>
        [XmlElement("channels", typeof(ChannelSettings))]
        public ArrayList Channels { get { return _channels; } set { _channels = value; } }
        /// <summary>
        /// Handled the same way as Channels: one faultBuses element per FaultSettings.
        /// </summary>
        [XmlElement("faultBuses", typeof(FaultSettings))]
        public ArrayList FaultBuses { get { return _faultBuses; } set { _faultBuses = value; } }
    }

    // Channel 
    public class ChannelSettings
    {
        private string _MName = "M";
        private string _UUTName = "UUT";
        /// <summary>
        /// The switch flags default to false, so a switch attribute left out of the file reads back
        /// as false. The boolean data type accepts true, false, 1 or 0.
        /// </summary>
        private bool _mainSwitch;
        private bool _fault1Switch;
        private bool _fault2Switch;
        [XmlAttribute("measureName", DataType = "string")]
        public string MeasureName { get { return _MName; } set { _MName = value; } }
        [XmlAttribute("uutName", DataType = "string")]
        public string UUTName { get { return _UUTName; } set { _UUTName = value; } }
        [XmlAttribute("mainSwitch", DataType = "boolean")]
        public bool MainSwitch { get { return _mainSwitch; } set { _mainSwitch = value; } }
        [XmlAttribute("fault1Switch", DataType = "boolean")]
        public bool Fault1Switch { get { return _fault1Switch; } set { _fault1Switch = value; } }
        [XmlAttribute("fault2Switch", DataType = "boolean")]
        public bool Fault2Switch { get { return _fault2Switch; } set { _fault2Switch = value; } }
    }
    // Fault
    public class FaultSettings
    {
        /// <summary>
        /// A bus without a busName attribute gets this default name, so several such buses end up
        /// with the same name.
        /// </summary>
        private string _busName = "Fault Insertion Bus 1";
        private string _fault1Name = "Fault1";
        private string _fault2Name = "Fault2";
        private string _fault3Name = "Fault3";
        private string _fault4Name = "Fault4";
        private string _fault5Name = "Fault5";
        private bool _fault1Switch;
        private bool _fault2Switch;
        private bool _fault3Switch;
        private bool _fault4Switch;
        private bool _fault5Switch;

        /// <summary>
        /// The five name and switch pairs sit as attributes on one faultBuses element. A missing
        /// name keeps its FaultN default, and a missing switch stays false.
        /// </summary>
        [XmlAttribute("busName", DataType = "string")]
        public string BusName { get { return _busName; } set { _busName = value; } }
        [XmlAttribute("fault1Name", DataType = "string")]
        public string Fault1Name { get { return _fault1Name; } set { _fault1Name = value; } }
        [XmlAttribute("fault1Switch", DataType = "boolean")]
        public bool Fault1Switch { get { return _fault1Switch; } set { _fault1Switch = value; } }
        [XmlAttribute("fault2Name", DataType = "string")]
        public string Fault2Name { get { return _fault2Name; } set { _fault2Name = value; } }
        [XmlAttribute("fault2Switch", DataType = "boolean")]
        public bool Fault2Switch { get { return _fault2Switch; } set { _fault2Switch = value; } }
        [XmlAttribute("fault3Name", DataType = "string")]
        public string Fault3Name { get { return _fault3Name; } set { _fault3Name = value; } }
        [XmlAttribute("fault3Switch", DataType = "boolean")]
        public bool Fault3Switch { get { return _fault3Switch; } set { _fault3Switch = value; } }
        [XmlAttribute("fault4Name", DataType = "string")]
        public string Fault4Name { get { return _fault4Name; } set { _fault4Name = value; } }
        [XmlAttribute("fault4Switch", DataType = "boolean")]
        public bool Fault4Switch { get { return _fault4Switch; } set { _fault4Switch = value; } }
        [XmlAttribute("fault5Name", DataType = "string")]
        public string Fault5Name { get { return _fault5Name; } set { _fault5Name = value; } }
        [XmlAttribute("fault5Switch", DataType = "boolean")]
        public bool Fault5Switch { get { return _fault5Switch; } set { _fault5Switch = value; } }
    }

    //XML structure for Simulation settings
    [XmlRoot("data", Namespace = "www.instruments.example/soft-front-panel/faultInsertionSwitch")]
    public class SimulationXML
    {
        /// <summary>
        /// SimulationXML declares the same root name and namespace as NamesXML, so a document does
        /// not show which class it is meant for. The serializer type the caller picks decides, and
        /// elements that class does not map are skipped.
        /// </summary>
        private int _channels;
        private int _faultBuses;
        private int _connectionsPerBus;

        
        /// <summary>
        /// A missing count element leaves the value at 0, and text that is not an integer makes
        /// deserialization throw.
        /// </summary>
        [XmlElement("channelsCount")]
        public int ChannelsCount { get { return _channels; } set { _channels = value; } }
        [XmlElement("faultBusesCount")]
        public int FaultBusesCount { get { return _faultBuses; } set { _faultBuses = value; } }
        [XmlElement("faultConnectionsPerBus")]
        public int FaultConnectionsPerBus { get { return _connectionsPerBus; } set { _connectionsPerBus = value; } }
    }
}
