// Stand-in for Echelon.LNS.Interop, the LNS object server's COM interop, which no registry
// serves. Not Echelon's code: only the members that the plug-in calls, written from its callers,
// over the XML database of LnsDatabase. There is no LNS Server and no node: reads come from the
// database, writes go to it, and a write that would reach an unreachable device on-line fails.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace Echelon.LNS.Interop
{
    public enum eLcaErrCodes
    {
        lcaerrOK = 0,
        lcaerrAlreadyInCatalog = 15,
        lcaerrNotFound = 4002,
        lcaerrInvalidValue = 4003,
        lcaerrNotOpen = 4004,
        lcaerrUpdateCommErr = 5030
    }

    public class LcaError
    {
        public int Number { get; internal set; }
        public string Description { get; internal set; }

        internal LcaError()
        {
            Description = "";
        }

        /// <summary>
        /// Records the error and returns the exception that the failed call throws.
        /// </summary>
        internal COMException Raise(eLcaErrCodes number, string description)
        {
            Number = (int)number;
            Description = description;
            return new COMException(description, (int)number);
        }
    }

    /// <summary>
    /// Count and one-based indexer, as the LNS collections have.
    /// </summary>
    public class LcaCollection<T> where T : class
    {
        internal readonly List<T> Items = new List<T>();

        public int Count
        {
            get { return Items.Count; }
        }

        public T this[int index]
        {
            get { return Items[index - 1]; }
        }
    }

    public class LcaObjectServer
    {
        private LnsDatabase m_db;

        public bool IsOpen
        {
            get { return m_db != null; }
        }

        /// <summary>
        /// There is no remote server here: the remote flag opens the same database.
        /// </summary>
        public bool RemoteFlag { get; set; }
        public bool SingleUserMode { get; set; }
        public LcaNetworks Networks { get; private set; }
        public LcaNetworkInterfaces NetworkInterfaces { get; private set; }

        public void Open()
        {
            m_db = LnsDatabase.Open();
            Networks = new LcaNetworks();
            NetworkInterfaces = new LcaNetworkInterfaces();
            foreach (XmlElement e in m_db.Document.DocumentElement.SelectNodes("networkInterface"))
                NetworkInterfaces.Items.Add(new LcaNetworkInterface(LnsDatabase.Attr(e, "name")));
            foreach (XmlElement e in m_db.Document.DocumentElement.SelectNodes("network"))
                Networks.Items.Add(new LcaNetwork(m_db, e));
        }

        public void Close()
        {
            m_db = null;
            Networks = null;
            NetworkInterfaces = null;
        }
    }

    public class LcaNetworks : LcaCollection<LcaNetwork> { }
    public class LcaNetworkInterfaces : LcaCollection<LcaNetworkInterface> { }
    public class LcaSubsystems : LcaCollection<LcaSubsystem> { }
    public class LcaAppDevices : LcaCollection<LcaAppDevice> { }
    public class LcaNetworkVariables : LcaValueItems<LcaNetworkVariable> { }
    public class LcaConfigProperties : LcaValueItems<LcaConfigProperty> { }

    public class LcaValueItems<T> : LcaCollection<T> where T : LcaValueItem
    {
        public T ItemByName(string name)
        {
            foreach (T item in Items)
                if (item.Name == name) return item;
            throw new COMException("<" + name + "> non trovato", (int)eLcaErrCodes.lcaerrNotFound);
        }
    }

    public class LcaNetworkInterface
    {
        public string Name { get; private set; }

        internal LcaNetworkInterface(string name)
        {
            Name = name;
        }
    }

    public class LcaNetwork
    {
        private readonly LnsDatabase m_db;
        private readonly XmlElement m_element;

        public string Name { get; private set; }
        public bool IsOpen { get; private set; }
        public LcaSystem System { get; private set; }

        /// <summary>
        /// A network that is not in any database: the closed network a plug-in holds before the
        /// host sends a command.
        /// </summary>
        internal LcaNetwork()
        {
            Name = "";
            System = new LcaSystem(null, null);
        }

        internal LcaNetwork(LnsDatabase db, XmlElement element)
        {
            m_db = db;
            m_element = element;
            Name = LnsDatabase.Attr(element, "name");
            System = new LcaSystem(db, (XmlElement)element.SelectSingleNode("system"));
        }

        public void Open()
        {
            if (m_db == null)
                throw new COMException("Network non presente nel database LNS", (int)eLcaErrCodes.lcaerrNotFound);
            IsOpen = true;
        }

        public void Close()
        {
            if (System.IsOpen) System.Close();
            IsOpen = false;
        }
    }

    public class LcaSystem
    {
        private readonly LnsDatabase m_db;
        private readonly XmlElement m_element;
        private LcaNetworkInterface m_interface;
        private LcaSubsystems m_subsystems;

        internal LcaSystem(LnsDatabase db, XmlElement element)
        {
            m_db = db;
            m_element = element;
            LastError = new LcaError();
        }

        public bool IsOpen { get; private set; }

        /// <summary>
        /// The same object all along, holding the error of the last failed call.
        /// </summary>
        public LcaError LastError { get; private set; }

        /// <summary>
        /// 0 on-line: writes reach the device; any other value off-line: only the database.
        /// </summary>
        public int MgmtMode
        {
            get
            {
                int mode;
                return (m_element != null && Int32.TryParse(m_element.GetAttribute("mgmtMode"), out mode)) ? mode : 1;
            }
        }

        public LcaNetworkInterface NetworkInterface
        {
            get { return m_interface; }
            set
            {
                if (IsOpen) throw LastError.Raise(eLcaErrCodes.lcaerrInvalidValue, "Il sistema è aperto: interfaccia di rete non modificabile");
                m_interface = value;
            }
        }

        public LcaSubsystems Subsystems
        {
            get
            {
                if (!IsOpen) throw LastError.Raise(eLcaErrCodes.lcaerrNotOpen, "Il sistema non è aperto");
                return m_subsystems;
            }
        }

        public void Open()
        {
            if (m_element == null)
                throw LastError.Raise(eLcaErrCodes.lcaerrNotFound, "Sistema non presente nel database LNS");
            m_subsystems = LcaSubsystem.Read(this, m_element);
            IsOpen = true;
        }

        public void Close()
        {
            m_subsystems = null;
            IsOpen = false;
        }

        internal LnsDatabase Database
        {
            get { return m_db; }
        }
    }

    public class LcaSubsystem
    {
        public string Name { get; private set; }
        public LcaSubsystems Subsystems { get; private set; }
        public LcaAppDevices AppDevices { get; private set; }

        internal static LcaSubsystems Read(LcaSystem system, XmlElement parent)
        {
            LcaSubsystems list = new LcaSubsystems();
            foreach (XmlElement e in parent.SelectNodes("subsystem"))
            {
                LcaSubsystem s = new LcaSubsystem();
                s.Name = LnsDatabase.Attr(e, "name");
                s.Subsystems = Read(system, e);
                s.AppDevices = new LcaAppDevices();
                foreach (XmlElement d in e.SelectNodes("device"))
                    s.AppDevices.Items.Add(new LcaAppDevice(system, d));
                list.Items.Add(s);
            }
            return list;
        }
    }

    public class LcaAppDevice
    {
        internal readonly LcaSystem System;
        internal readonly bool Reachable;

        public string Name { get; private set; }
        public string NeuronId { get; private set; }
        public string ProgramId { get; private set; }
        public LcaInterface Interface { get; private set; }

        internal LcaAppDevice(LcaSystem system, XmlElement e)
        {
            System = system;
            Name = LnsDatabase.Attr(e, "name");
            NeuronId = LnsDatabase.Attr(e, "neuronId");
            ProgramId = LnsDatabase.Attr(e, "programId");
            Reachable = LnsDatabase.Attr(e, "reachable") != "false";
            Interface = new LcaInterface(this, e);
        }
    }

    public class LcaInterface
    {
        public object Parent { get; private set; }
        public LcaLonMarkObjects LonMarkObjects { get; private set; }

        internal LcaInterface(LcaAppDevice device, XmlElement e)
        {
            Parent = device;
            LonMarkObjects = new LcaLonMarkObjects(this);
            foreach (XmlElement o in e.SelectNodes("object"))
                LonMarkObjects.Items.Add(new LcaLonMarkObject(LonMarkObjects, device, o));
        }
    }

    public class LcaLonMarkObjects : LcaCollection<LcaLonMarkObject>
    {
        public object Parent { get; private set; }

        internal LcaLonMarkObjects(LcaInterface parent)
        {
            Parent = parent;
        }

        public LcaLonMarkObject ItemByProgrammaticName(string name)
        {
            foreach (LcaLonMarkObject o in Items)
                if (o.ProgrammaticName == name) return o;
            throw new COMException("Oggetto LonMark <" + name + "> non trovato", (int)eLcaErrCodes.lcaerrNotFound);
        }
    }

    public class LcaLonMarkObject
    {
        public object Parent { get; private set; }
        public string ProgrammaticName { get; private set; }
        public LcaNetworkVariables NetworkVariables { get; private set; }
        public LcaConfigProperties ConfigProperties { get; private set; }

        internal LcaLonMarkObject(LcaLonMarkObjects parent, LcaAppDevice device, XmlElement e)
        {
            Parent = parent;
            ProgrammaticName = LnsDatabase.Attr(e, "name");
            NetworkVariables = new LcaNetworkVariables();
            ConfigProperties = new LcaConfigProperties();
            foreach (XmlElement nv in e.SelectNodes("nv"))
                NetworkVariables.Items.Add(new LcaNetworkVariable(device, nv));
            foreach (XmlElement cp in e.SelectNodes("cp"))
                ConfigProperties.Items.Add(new LcaConfigProperty(device, cp));
        }
    }

    /// <summary>
    /// What network variables and configuration properties share: a name, a byte length, and a
    /// value stored as hexadecimal bytes.
    /// </summary>
    public abstract class LcaValueItem
    {
        internal readonly LcaAppDevice Device;
        internal readonly XmlElement Element;

        internal LcaValueItem(LcaAppDevice device, XmlElement e)
        {
            Device = device;
            Element = e;
        }

        public string Name
        {
            get { return LnsDatabase.Attr(Element, "name"); }
        }

        public int ByteLength
        {
            get { return Int32.Parse(Element.GetAttribute("length"), CultureInfo.InvariantCulture); }
        }

        public LcaDataPoint GetDataPoint()
        {
            return new LcaDataPoint(this);
        }
    }

    public class LcaNetworkVariable : LcaValueItem
    {
        public LcaConfigProperties ConfigProperties { get; private set; }

        internal LcaNetworkVariable(LcaAppDevice device, XmlElement e) : base(device, e)
        {
            ConfigProperties = new LcaConfigProperties();
            foreach (XmlElement cp in e.SelectNodes("cp"))
                ConfigProperties.Items.Add(new LcaConfigProperty(device, cp));
        }
    }

    public class LcaConfigProperty : LcaValueItem
    {
        internal LcaConfigProperty(LcaAppDevice device, XmlElement e) : base(device, e) { }
    }

    /// <summary>
    /// The value of a network variable or configuration property. RawValue reads as a one-based
    /// byte array and takes a byte array; FormattedValue reads and takes text in the current
    /// culture: the text itself (format="text") or the unsigned number, high byte first, times
    /// the item's scale.
    /// </summary>
    public class LcaDataPoint
    {
        private readonly LcaValueItem m_item;

        internal LcaDataPoint(LcaValueItem item)
        {
            m_item = item;
        }

        private byte[] Bytes
        {
            get
            {
                string hex = LnsDatabase.Attr(m_item.Element, "value");
                byte[] b = new byte[m_item.ByteLength];
                for (int i = 0; i < b.Length && 2 * i + 1 < hex.Length; i++)
                    b[i] = Byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber);
                return b;
            }
        }

        private decimal Scale
        {
            get
            {
                string s = LnsDatabase.Attr(m_item.Element, "scale");
                return s == "" ? 1m : Decimal.Parse(s, CultureInfo.InvariantCulture);
            }
        }

        public object RawValue
        {
            get
            {
                byte[] b = Bytes;
                Array a = Array.CreateInstance(typeof(byte), new int[] { b.Length }, new int[] { 1 });
                for (int i = 0; i < b.Length; i++) a.SetValue(b[i], i + 1);
                return a;
            }
            set
            {
                Array a = (Array)value;
                if (a.Length > m_item.ByteLength)
                    throw Error.Raise(eLcaErrCodes.lcaerrInvalidValue, "Valore troppo lungo per <" + m_item.Name + ">");
                byte[] b = new byte[m_item.ByteLength];
                int i = 0;
                foreach (object o in a) b[i++] = Convert.ToByte(o);
                Write(b);
            }
        }

        public string FormattedValue
        {
            get
            {
                byte[] b = Bytes;
                if (LnsDatabase.Attr(m_item.Element, "format") == "text")
                {
                    int n = Array.IndexOf(b, (byte)0);
                    return Encoding.ASCII.GetString(b, 0, n < 0 ? b.Length : n);
                }
                decimal v = 0;
                foreach (byte x in b) v = v * 256 + x;
                return (v * Scale).ToString(CultureInfo.CurrentCulture);
            }
            set
            {
                byte[] b = new byte[m_item.ByteLength];
                if (LnsDatabase.Attr(m_item.Element, "format") == "text")
                {
                    // One byte is left for the terminating zero.
                    if (value.Length >= b.Length)
                        throw Error.Raise(eLcaErrCodes.lcaerrInvalidValue, "Testo troppo lungo per <" + m_item.Name + ">");
                    Encoding.ASCII.GetBytes(value, 0, value.Length, b, 0);
                }
                else
                {
                    decimal v;
                    if (Decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out v))
                        v = v / Scale;
                    else
                        v = -1;
                    if (v != Decimal.Truncate(v) || v < 0 || v >= (decimal)Math.Pow(256, b.Length))
                        throw Error.Raise(eLcaErrCodes.lcaerrInvalidValue, "Valore <" + value + "> non valido per <" + m_item.Name + ">");
                    for (int i = b.Length - 1; i >= 0; i--)
                    {
                        b[i] = (byte)(v % 256);
                        v = Decimal.Truncate(v / 256);
                    }
                }
                Write(b);
            }
        }

        private LcaError Error
        {
            get { return m_item.Device.System.LastError; }
        }

        /// <summary>
        /// The database always takes the value; on-line, an unreachable device then fails the
        /// write with the communication error.
        /// </summary>
        private void Write(byte[] b)
        {
            StringBuilder hex = new StringBuilder();
            foreach (byte x in b) hex.Append(x.ToString("X2"));
            m_item.Element.SetAttribute("value", hex.ToString());
            m_item.Device.System.Database.Save();

            if (m_item.Device.System.MgmtMode == 0 && !m_item.Device.Reachable)
                throw Error.Raise(eLcaErrCodes.lcaerrUpdateCommErr,
                    "Errore di comunicazione: il dispositivo <" + m_item.Device.Name + "> non risponde.");
            Error.Number = (int)eLcaErrCodes.lcaerrOK;
            Error.Description = "";
        }
    }

    /// <summary>
    /// What PreRegisterPluginCommand may hand back; the plug-in always registers its own.
    /// </summary>
    public class LcaComponentApps { }
}
