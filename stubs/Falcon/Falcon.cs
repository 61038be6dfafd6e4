// Stand-in for the Falcon interop (EIBA.Interop.Falcon), the KNX bus interface library and its
// device, which this machine lacks. It is a small in-process KNX line: group writes are carried
// on the line, the value last written is kept per group address and answers group reads. The line
// also holds devices: one waits in programming mode and takes the individual address written to
// it; every device keeps the memory written to it and answers reads of it. When the environment
// variable FALCON_LINE_LOG names a file, each telegram carried is appended to it, one line each.
// Only the members the program calls are here.
using System;
using System.Collections.Generic;
using System.IO;

namespace EIBA.Interop.Falcon
{
    public enum tagCLSCTX { CLSCTX_INPROC_SERVER = 1, CLSCTX_LOCAL_SERVER = 4 }

    /// <summary>Bus priorities, in the order the program's combo boxes list them.</summary>
    public enum Priority { System = 0, PriSystem = 0, High = 1, PriNorm = 1, Alarm = 2, PriAlarm = 2, Low = 3, PriLow = 3 }

    public enum DeviceWriteError { NoError = 0, NotConnected = 1, BadGroupAddress = 2 }

    public enum InternalMessageType { BcuResetReceived, ReinitializeBcu, LifeTimeInfo, QueueOverflow }

    public delegate void GroupDataIndicationEventHandler(int GroupAddress, int RoutingCnt, Priority Prio, object Data);
    public delegate void GroupDataConfirmationEventHandler(int GroupAddress, int RoutingCnt, Priority Prio, bool bError, object Data);
    public delegate void StatusEventHandler(InternalMessageType MsgType, int Data);

    public interface IConnectionCustom
    {
        void Open();
        void Close();
        event StatusEventHandler Status;
    }

    public interface IGroupDataTransfer
    {
        DeviceWriteError Write(string groupAddress, Priority priority, int routingCount, bool lessThan7Bits, string data);
        object ReadSync(string groupAddress, Priority priority, int routingCount);
    }

    /// <summary>Memory of the device at an individual address (x*4096 + y*256 + z).</summary>
    public interface IMemoryAccess
    {
        void Write(int individualAddress, int memoryAddress, byte[] data);
        byte[] Read(int individualAddress, int memoryAddress, int count);
    }

    public interface IMemoryAccess2 { }
    public class UserMessageClass { }

    public class MemoryAccessClass : IMemoryAccess
    {
        public IConnectionCustom Connection;

        /// <summary>Throws when the connection is closed or no device has the address.</summary>
        public void Write(int individualAddress, int memoryAddress, byte[] data)
        {
            KnxLine.CheckOpen(Connection);
            KnxLine.Log(string.Format("MemoryWrite {0} 0x{1:X4} {2}", KnxLine.FormatIndividual(individualAddress), memoryAddress, BitConverter.ToString(data)));
            lock (KnxLine.sync) Array.Copy(data, 0, KnxLine.Device(individualAddress), memoryAddress, data.Length);
        }

        public byte[] Read(int individualAddress, int memoryAddress, int count)
        {
            KnxLine.CheckOpen(Connection);
            KnxLine.Log(string.Format("MemoryRead {0} 0x{1:X4} {2}", KnxLine.FormatIndividual(individualAddress), memoryAddress, count));
            byte[] data = new byte[count];
            lock (KnxLine.sync) Array.Copy(KnxLine.Device(individualAddress), memoryAddress, data, 0, count);
            KnxLine.Log(string.Format("MemoryResponse {0} 0x{1:X4} {2}", KnxLine.FormatIndividual(individualAddress), memoryAddress, BitConverter.ToString(data)));
            return data;
        }
    }

    /// <summary>Individual address of the device in programming mode.</summary>
    public class NetworkManagementClass
    {
        public IConnectionCustom Connection;

        /// <summary>The device in programming mode takes the address; it stays in programming mode.</summary>
        public void IndividualAddressWrite(int individualAddress)
        {
            KnxLine.CheckOpen(Connection);
            KnxLine.Log("IndividualAddressWrite " + KnxLine.FormatIndividual(individualAddress));
            lock (KnxLine.sync)
            {
                byte[] memory = KnxLine.Device(KnxLine.programming);
                KnxLine.devices.Remove(KnxLine.programming);
                KnxLine.devices[individualAddress] = memory;
                KnxLine.programming = individualAddress;
            }
        }

        /// <summary>The address the device in programming mode answers with.</summary>
        public int IndividualAddressRead()
        {
            KnxLine.CheckOpen(Connection);
            KnxLine.Log("IndividualAddressRead");
            int address = KnxLine.programming;
            KnxLine.Log("IndividualAddressResponse " + KnxLine.FormatIndividual(address));
            return address;
        }

        /// <summary>Restarts the device; a restarted device leaves programming mode and the next new device waits in it.</summary>
        public void Restart(int individualAddress)
        {
            KnxLine.CheckOpen(Connection);
            KnxLine.Log("Restart " + KnxLine.FormatIndividual(individualAddress));
            lock (KnxLine.sync)
            {
                KnxLine.Device(individualAddress);
                if (individualAddress == KnxLine.programming) KnxLine.NewDevice();
            }
        }
    }
    public class ConfirmedGroupDataClass { }

    public class ClassCreatorClass
    {
        /// <summary>Creates the connection object; only the licence key "Demo" is accepted.</summary>
        public object CreateInstanceLic(string progId, tagCLSCTX context, string serverName, string licenseKey)
        {
            if (licenseKey != "Demo")
                throw new UnauthorizedAccessException("Class is not licensed for use");
            if (progId != "Falcon.ConnectionObject")
                throw new ArgumentException("Class not registered: " + progId);
            return new ConnectionObject();
        }
    }

    class ConnectionObject : IConnectionCustom
    {
        public bool IsOpen;
        public event StatusEventHandler Status;

        public void Open()
        {
            IsOpen = true;
            if (Status != null) Status(InternalMessageType.ReinitializeBcu, 0);
        }

        public void Close() { IsOpen = false; }
    }

    /// <summary>A client of the line: writes and reads group values through its connection.</summary>
    public class GroupDataClass : IGroupDataTransfer
    {
        public IConnectionCustom Connection;
        public event GroupDataIndicationEventHandler GroupDataIndicationWrite;
        public event GroupDataIndicationEventHandler GroupDataIndicationRead;
        public event GroupDataIndicationEventHandler GroupDataIndicationResponse;
        public event GroupDataConfirmationEventHandler GroupDataConfirmationWrite;
        public event GroupDataConfirmationEventHandler GroupDataConfirmationRead;
        public event GroupDataConfirmationEventHandler GroupDataConfirmationResponse;

        public GroupDataClass() { KnxLine.Attach(this); }

        bool Connected { get { ConnectionObject c = Connection as ConnectionObject; return c != null && c.IsOpen; } }

        public DeviceWriteError Write(string groupAddress, Priority priority, int routingCount, bool lessThan7Bits, string data)
        {
            if (!Connected) return DeviceWriteError.NotConnected;
            int address;
            if (!KnxLine.TryParseGroupAddress(groupAddress, out address)) return DeviceWriteError.BadGroupAddress;
            byte[] value = { (byte)(Convert.ToInt32(data) & (lessThan7Bits ? 0x3F : 0xFF)) };
            KnxLine.Write(this, address, priority, routingCount, value);
            return DeviceWriteError.NoError;
        }

        /// <summary>Answers with the value last written to the address; throws when the line holds none.</summary>
        public object ReadSync(string groupAddress, Priority priority, int routingCount)
        {
            int address;
            if (!Connected) throw new InvalidOperationException("The connection is not open");
            if (!KnxLine.TryParseGroupAddress(groupAddress, out address)) throw new ArgumentException("Bad group address: " + groupAddress);
            return KnxLine.Read(this, address, priority, routingCount);
        }

        internal void RaiseConfirmationWrite(int a, int r, Priority p, byte[] d) { if (GroupDataConfirmationWrite != null) GroupDataConfirmationWrite(a, r, p, false, d); }
        internal void RaiseIndicationWrite(int a, int r, Priority p, byte[] d) { if (GroupDataIndicationWrite != null) GroupDataIndicationWrite(a, r, p, d); }
        internal void RaiseConfirmationRead(int a, int r, Priority p, bool error) { if (GroupDataConfirmationRead != null) GroupDataConfirmationRead(a, r, p, error, new byte[0]); }
        internal void RaiseIndicationResponse(int a, int r, Priority p, byte[] d) { if (GroupDataIndicationResponse != null) GroupDataIndicationResponse(a, r, p, d); }
        internal bool IsOpen { get { return Connected; } }
    }

    /// <summary>The in-process line shared by every client of this process.</summary>
    static class KnxLine
    {
        internal static readonly object sync = new object();
        static readonly Dictionary<int, byte[]> values = new Dictionary<int, byte[]>();
        static readonly List<WeakReference> clients = new List<WeakReference>();
        /// <summary>The 64 KB memory of each device by individual address, and the device in programming mode.</summary>
        internal static readonly Dictionary<int, byte[]> devices = new Dictionary<int, byte[]>();
        internal static int programming;

        static KnxLine() { NewDevice(); }

        /// <summary>A new device with the default address 15.15.255 waits in programming mode.</summary>
        internal static void NewDevice()
        {
            programming = 0xFFFF;
            devices[programming] = new byte[0x10000];
        }

        internal static byte[] Device(int address)
        {
            byte[] memory;
            if (!devices.TryGetValue(address, out memory)) throw new TimeoutException("No device answers at " + FormatIndividual(address));
            return memory;
        }

        internal static void CheckOpen(IConnectionCustom connection)
        {
            ConnectionObject c = connection as ConnectionObject;
            if (c == null || !c.IsOpen) throw new InvalidOperationException("The connection is not open");
        }

        internal static string FormatIndividual(int address) { return (address >> 12) + "." + ((address >> 8) & 15) + "." + (address & 0xFF); }

        internal static void Attach(GroupDataClass client) { lock (sync) clients.Add(new WeakReference(client)); }

        internal static bool TryParseGroupAddress(string text, out int address)
        {
            address = 0;
            string[] parts = (text ?? "").Trim().Split('/');
            int main, middle, sub;
            if (parts.Length != 3 || !int.TryParse(parts[0], out main) || !int.TryParse(parts[1], out middle) || !int.TryParse(parts[2], out sub)
                || main < 0 || main > 31 || middle < 0 || middle > 7 || sub < 0 || sub > 255)
                return false;
            address = main * 2048 + middle * 256 + sub;
            return true;
        }

        static string Format(int address) { return (address >> 11) + "/" + ((address >> 8) & 7) + "/" + (address & 0xFF); }

        internal static void Log(string service, int address, Priority priority, int routingCount, byte[] data)
        {
            string hex = data == null ? "-" : BitConverter.ToString(data);
            Log(string.Format("{0} {1} {2} {3} {4}", service, Format(address), priority, routingCount, hex));
        }

        internal static void Log(string telegram)
        {
            string file = Environment.GetEnvironmentVariable("FALCON_LINE_LOG");
            if (string.IsNullOrEmpty(file)) return;
            lock (sync) File.AppendAllText(file, string.Format("{0:HH:mm:ss.fff} {1}\n", DateTime.Now, telegram));
        }

        static List<GroupDataClass> Others(GroupDataClass sender)
        {
            List<GroupDataClass> list = new List<GroupDataClass>();
            lock (sync)
                foreach (WeakReference w in clients)
                {
                    GroupDataClass c = w.Target as GroupDataClass;
                    if (c != null && c != sender && c.IsOpen) list.Add(c);
                }
            return list;
        }

        internal static void Write(GroupDataClass sender, int address, Priority priority, int routingCount, byte[] value)
        {
            lock (sync) values[address] = value;
            Log("GroupValueWrite", address, priority, routingCount, value);
            sender.RaiseConfirmationWrite(address, routingCount, priority, value);
            foreach (GroupDataClass c in Others(sender)) c.RaiseIndicationWrite(address, routingCount, priority, value);
        }

        internal static byte[] Read(GroupDataClass sender, int address, Priority priority, int routingCount)
        {
            byte[] value;
            Log("GroupValueRead", address, priority, routingCount, null);
            lock (sync) values.TryGetValue(address, out value);
            sender.RaiseConfirmationRead(address, routingCount, priority, value == null);
            if (value == null) throw new TimeoutException("No response from group address " + Format(address));
            Log("GroupValueResponse", address, priority, routingCount, value);
            sender.RaiseIndicationResponse(address, routingCount, priority, value);
            return (byte[])value.Clone();
        }
    }
}
