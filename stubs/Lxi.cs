// Stand-in for the LXI driver, which drives a device that cannot be had here. PiplxManager emulates
// the cards listed in PiplxCards.xml; each card keeps its switch bits in memory, and every driver
// call prints one line to standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Pickering.Lxi.Communication;

namespace Pickering.Lxi
{
    public abstract class CardInfo
    {
    }

    public abstract class Card
    {
        public CardInfo Info { get; protected set; }
    }

    /// <summary>
    /// Lists the cards a driver reaches.
    /// </summary>
    public abstract class DeviceManager
    {
        public IList<Card> Cards { get; } = new List<Card>();
    }
}

namespace Pickering.Lxi.Communication
{
    public enum AccessType
    {
        Force
    }
}

namespace Pickering.Lxi.Piplx
{
    public class PiplxManager : DeviceManager
    {
        public PiplxManager()
        {
            XmlDocument cards = new XmlDocument();
            cards.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PiplxCards.xml"));
            foreach (XmlElement card in cards.DocumentElement.SelectNodes("card"))
            {
                PiplxCardInfo info = new PiplxCardInfo(card.GetAttribute("typeCode"),
                                                       int.Parse(card.GetAttribute("bus")),
                                                       int.Parse(card.GetAttribute("device")));
                Cards.Add(new PiplxCard(info, int.Parse(card.GetAttribute("bits"))));
            }
        }
    }

    public class PiplxCardInfo : CardInfo
    {
        internal bool IsOpen;

        internal PiplxCardInfo(string typeCode, int bus, int device)
        {
            TypeCode = typeCode;
            Bus = bus;
            Device = device;
        }

        public string TypeCode { get; }
        public int Bus { get; }
        public int Device { get; }

        public string Diagnostic()
        {
            Log("Diagnostic()");
            return IsOpen ? "No faults" : "Card not open";
        }

        public string Status()
        {
            Log("Status()");
            return IsOpen ? "Open" : "Closed";
        }

        internal void Log(string call)
        {
            Console.WriteLine("{0} [Bus: {1}, Device: {2}] {3}", TypeCode, Bus, Device, call);
        }

        internal void CheckOpen()
        {
            if (!IsOpen)
                throw new InvalidOperationException("The card " + TypeCode + " is not open.");
        }
    }

    public class PiplxCard : Card
    {
        private readonly PiplxCardInfo _info;
        private readonly SwitchSubunit _subunit;

        internal PiplxCard(PiplxCardInfo info, int bits)
        {
            Info = _info = info;
            _subunit = new SwitchSubunit(info, bits);
            OutputSubunits = new object[] { _subunit };
        }

        public object[] OutputSubunits { get; }

        public void Open(AccessType access)
        {
            _info.Log("Open(" + access + ")");
            _info.IsOpen = true;
        }

        public void Close()
        {
            _info.Log("Close()");
            _info.IsOpen = false;
        }

        public void ClearCard()
        {
            _info.Log("ClearCard()");
            _info.CheckOpen();
            Array.Clear(_subunit.Bits, 0, _subunit.Bits.Length);
        }
    }

    /// <summary>
    /// A switch subunit whose bits are numbered from 1; word k of its data holds bits 32k+1 to
    /// 32k+32, the lowest bit first.
    /// </summary>
    public class SwitchSubunit
    {
        private readonly PiplxCardInfo _info;
        internal readonly bool[] Bits;

        internal SwitchSubunit(PiplxCardInfo info, int bits)
        {
            _info = info;
            Bits = new bool[bits];
        }

        public void OperateBit(int bit, bool state)
        {
            _info.Log("OperateBit(" + bit + ", " + state + ")");
            _info.CheckOpen();
            if (bit < 1 || bit > Bits.Length)
                throw new ArgumentOutOfRangeException("bit", bit, "The subunit has bits 1 to " + Bits.Length + ".");
            Bits[bit - 1] = state;
        }

        public int[] ViewSubunit()
        {
            _info.Log("ViewSubunit()");
            _info.CheckOpen();
            int[] words = new int[(Bits.Length + 31) / 32];
            for (int i = 0; i < Bits.Length; i++)
                if (Bits[i])
                    words[i / 32] |= 1 << (i % 32);
            return words;
        }

        public void WriteSubunit(int[] words)
        {
            _info.Log("WriteSubunit(" + string.Join(", ", Array.ConvertAll(words, w => w.ToString("X8"))) + ")");
            _info.CheckOpen();
            if (words.Length != (Bits.Length + 31) / 32)
                throw new ArgumentException("The subunit takes " + (Bits.Length + 31) / 32 + " words.", "words");
            for (int i = 0; i < Bits.Length; i++)
                Bits[i] = (words[i / 32] & (1 << (i % 32))) != 0;
        }
    }
}
