// Stand-in for the GenericHid layer over Windows' HID stack (hid.dll, setupapi), which this
// machine lacks. Only the members LearnIR calls are here.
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
        internal bool FindDeviceFromGuid(Guid myGuid, ref string[] devicePathName) { return false; }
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

        internal static void HidD_GetHidGuid(ref Guid hidGuid) { }
        internal static bool HidD_GetAttributes(SafeFileHandle handle, ref HIDD_ATTRIBUTES attributes) { return false; }
        internal HIDP_CAPS GetDeviceCapabilities(SafeFileHandle handle) { return Capabilities; }
        internal string GetHidUsage(HIDP_CAPS capabilities) { return ""; }
        internal bool FlushQueue(SafeFileHandle handle) { return true; }
        internal bool GetNumberOfInputBuffers(SafeFileHandle handle, ref int numberOfInputBuffers) { return true; }
        internal bool SetNumberOfInputBuffers(SafeFileHandle handle, int numberOfInputBuffers) { return true; }
        internal bool SendFeatureReport(SafeFileHandle handle, byte[] report) { return false; }
        internal bool GetFeatureReport(SafeFileHandle handle, ref byte[] report) { return false; }
        internal bool SendOutputReportViaControlTransfer(SafeFileHandle handle, byte[] report) { return false; }
        internal bool GetInputReportViaControlTransfer(SafeFileHandle handle, ref byte[] report) { return false; }
        internal bool IsWindowsXpOrLater() { return true; }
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
