// Stand-in for the LibUsbDotNet library (USB access through WinUSB/libusb), which no package
// registry here serves. It holds only the types and members that CommLib's CommUsb calls, written
// from those calls. Instead of a real USB bus it keeps a list of attached devices in memory; a
// device is an object that takes the bytes written to its OUT endpoint and hands back replies on
// its IN endpoint. With nothing attached the bus is empty, as on a PC with no unit plugged in;
// the settings can put a stand-in unit on it (StandInUsbUnit.cs).
using System.Collections.Generic;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    /// <summary>An open USB device on the in-memory bus.</summary>
    public abstract class UsbDevice
    {
        private static readonly List<UsbDevice> s_Bus = new List<UsbDevice>();

        static UsbDevice()
        {
            UsbDevice unit = StandInUsbUnit.FromSettings();
            if (unit != null)
            {
                s_Bus.Add(unit);
            }
        }

        protected UsbDevice(int vid, int pid)
        {
            Vid = vid;
            Pid = pid;
        }

        public int Vid { get; private set; }
        public int Pid { get; private set; }

        /// <summary>Puts a device on the bus (what plugging in a unit does).</summary>
        public static void Attach(UsbDevice device)
        {
            lock (s_Bus) { s_Bus.Add(device); }
        }

        /// <summary>Takes a device off the bus.</summary>
        public static void Detach(UsbDevice device)
        {
            lock (s_Bus) { s_Bus.Remove(device); }
        }

        /// <summary>The devices on the bus, as the WinUSB registry lists them.</summary>
        public static UsbRegDeviceList AllWinUsbDevices
        {
            get
            {
                UsbRegDeviceList list = new UsbRegDeviceList();
                lock (s_Bus)
                {
                    foreach (UsbDevice d in s_Bus)
                    {
                        list.Add(new UsbRegistry(d.Vid, d.Pid));
                    }
                }
                return list;
            }
        }

        /// <summary>Opens the first device that matches the finder, or returns null.</summary>
        public static UsbDevice OpenUsbDevice(UsbDeviceFinder finder)
        {
            lock (s_Bus)
            {
                foreach (UsbDevice d in s_Bus)
                {
                    if (d.Vid == finder.Vid && d.Pid == finder.Pid)
                    {
                        d.OnOpen();
                        return d;
                    }
                }
            }
            return null;
        }

        public bool Close()
        {
            OnClose();
            return true;
        }

        public UsbEndpointWriter OpenEndpointWriter(WriteEndpointID id)
        {
            return new UsbEndpointWriter(this);
        }

        public UsbEndpointReader OpenEndpointReader(ReadEndpointID id)
        {
            return new UsbEndpointReader(this);
        }

        protected virtual void OnOpen() { }
        protected virtual void OnClose() { }

        /// <summary>Takes the bytes written to the OUT endpoint.</summary>
        protected internal abstract ErrorCode Write(byte[] buffer, int timeout, out int transferLength);

        /// <summary>Fills buffer with the next reply of the IN endpoint.</summary>
        protected internal abstract ErrorCode Read(byte[] buffer, int timeout, out int transferLength);
    }

    /// <summary>A device that needs a configuration chosen and an interface claimed.</summary>
    public interface IUsbDevice
    {
        bool SetConfiguration(byte config);
        bool ClaimInterface(int interfaceID);
    }

    public class UsbEndpointWriter
    {
        private readonly UsbDevice m_Device;

        internal UsbEndpointWriter(UsbDevice device)
        {
            m_Device = device;
        }

        public ErrorCode Write(byte[] buffer, int timeout, out int transferLength)
        {
            return m_Device.Write(buffer, timeout, out transferLength);
        }
    }

    public class UsbEndpointReader
    {
        private readonly UsbDevice m_Device;

        internal UsbEndpointReader(UsbDevice device)
        {
            m_Device = device;
        }

        public ErrorCode Read(byte[] buffer, int timeout, out int transferLength)
        {
            return m_Device.Read(buffer, timeout, out transferLength);
        }
    }
}

namespace LibUsbDotNet.Main
{
    public enum ErrorCode
    {
        None = 0,
        Success = 1,
        IoOperationAborted = 2,
        IoRunning = 3,
    }

    public enum WriteEndpointID
    {
        Ep01 = 0x01,
    }

    public enum ReadEndpointID
    {
        Ep02 = 0x82,
    }

    /// <summary>Matches devices by vendor and product ID.</summary>
    public class UsbDeviceFinder
    {
        public UsbDeviceFinder(int vid, int pid)
        {
            Vid = vid;
            Pid = pid;
        }

        public int Vid { get; private set; }
        public int Pid { get; private set; }
    }

    /// <summary>One registered device.</summary>
    public class UsbRegistry
    {
        internal UsbRegistry(int vid, int pid)
        {
            Vid = vid;
            Pid = pid;
        }

        public int Vid { get; private set; }
        public int Pid { get; private set; }
    }

    public class UsbRegDeviceList : List<UsbRegistry>
    {
    }
}
