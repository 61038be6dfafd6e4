// Stand-in for the GenericHid layer over Windows' HID stack (hid.dll, setupapi, kernel32 CreateFile,
// device notifications), which this machine lacks. Only the members LearnIR calls are here. The one
// HID device it "finds" is the emulated IR learner (IrLearner.cs): FindDeviceFromGuid lists its
// path, CreateFile opens it (replacing FileIO.CreateFile), and its attributes and report lengths are
// those of the learner. There are no device notifications and no control transfers.
using System;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;

namespace GenericHid
{
    internal class Debugging { }

    internal class DeviceManagement
    {
        internal const int DBT_DEVICEARRIVAL = 0x8000;
        internal const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        internal const int WM_DEVICECHANGE = 0x0219;

        internal bool DeviceNameMatch(Message m, string devicePathName) { return false; }

        internal bool FindDeviceFromGuid(Guid myGuid, ref string[] devicePathName)
        {
            devicePathName[0] = IrLearner.Path;
            return true;
        }

        internal bool RegisterForDeviceNotifications(string devicePathName, IntPtr formHandle, Guid classGuid, ref IntPtr deviceNotificationHandle) { return true; }
        internal void StopReceivingDeviceNotifications(IntPtr deviceNotificationHandle) { }
    }

    internal class Hid
    {
        internal struct HIDD_ATTRIBUTES
        {
            internal int Size;
            internal ushort VendorID;
            internal ushort ProductID;
            internal ushort VersionNumber;
        }

        internal struct HIDP_CAPS
        {
            internal short InputReportByteLength;
            internal short OutputReportByteLength;
            internal short FeatureReportByteLength;
        }

        internal HIDD_ATTRIBUTES DeviceAttributes;
        internal HIDP_CAPS Capabilities;

        /// <summary>
        /// Opens a device path as FileIO.CreateFile would: the learner's path gives its handle (not
        /// owned, so closing it releases nothing), any other path an invalid handle.
        /// </summary>
        internal static SafeFileHandle CreateFile(string fileName, uint desiredAccess, int shareMode, IntPtr securityAttributes, int creationDisposition, int flagsAndAttributes, int templateFile)
        {
            return fileName == IrLearner.Path ? new SafeFileHandle(IrLearner.Handle, false) : new SafeFileHandle((IntPtr)FileIO.INVALID_HANDLE_VALUE, true);
        }

        internal static void HidD_GetHidGuid(ref Guid hidGuid) { }

        internal static bool HidD_GetAttributes(SafeFileHandle handle, ref HIDD_ATTRIBUTES attributes)
        {
            if (handle.DangerousGetHandle() != IrLearner.Handle) return false;
            attributes.VendorID = 0x16C0;
            attributes.ProductID = 0x05DC;
            return true;
        }

        // Report ID byte + 64-byte payload each way; no feature reports.
        internal HIDP_CAPS GetDeviceCapabilities(SafeFileHandle handle)
        {
            return new HIDP_CAPS { InputReportByteLength = 65, OutputReportByteLength = 65 };
        }

        internal string GetHidUsage(HIDP_CAPS capabilities) { return ""; }
        internal bool FlushQueue(SafeFileHandle handle) { return true; }
        internal bool GetNumberOfInputBuffers(SafeFileHandle handle, ref int numberOfInputBuffers) { return true; }
        internal bool SetNumberOfInputBuffers(SafeFileHandle handle, int numberOfInputBuffers) { return true; }
        internal bool SendFeatureReport(SafeFileHandle handle, byte[] report) { return false; }
        internal bool GetFeatureReport(SafeFileHandle handle, ref byte[] report) { return false; }
        internal bool SendOutputReportViaControlTransfer(SafeFileHandle handle, byte[] report) { return false; }
        internal bool GetInputReportViaControlTransfer(SafeFileHandle handle, ref byte[] report) { return false; }
        // False: reports go through the interrupt stream (HidReportStream), never by control transfer.
        internal bool IsWindowsXpOrLater() { return false; }
    }
}

namespace GenericHid.Win32
{
    internal static class Defines
    {
        internal const uint GENERIC_READ = 0x80000000;
        internal const uint GENERIC_WRITE = 0x40000000;
    }
}
