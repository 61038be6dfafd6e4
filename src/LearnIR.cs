using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Timers;
using System.Threading;
using System.Data.SQLite;
using static MiteTor.ControlDelegateClass;
using GenericHid;
using Microsoft.Win32.SafeHandles;  // for SafeFileHandle
using System.IO;                    // for FileStream

namespace test_program_for_Falcon
{
    /// <summary>
    /// LearnIR_Load reads OpMode and EEName, and through InitDataDisplay also reads TestPulseCount,
    /// AvailableDatastr[0], FunctionName and FrequencySTM32. These public fields must therefore be
    /// filled before the form loads if existing data is to be shown.
    /// </summary>
    public class LearnIR : System.Windows.Forms.Form
    {
        #region "Constant and Structure declarations"

        /// <summary>
        /// Transfer modes held in Usb_Trs_Mode. USB_IO_TRS writes to fileStreamDeviceData and reads
        /// back asynchronously, USB_IO_CT_TRS uses control transfers in both directions, and
        /// USB_FT_TRS makes ReadAndWriteToDevice use ExchangeFeatureReports.
        /// </summary>
        private const int USB_IO_TRS = 0;
        private const int USB_IO_CT_TRS = 1;
        private const int USB_FT_TRS = 2;
        /// <summary>
        /// Values of UsbState; GetInputReportData and the removal branch of OnDeviceChange set it
        /// back to USB_IDLE.
        /// </summary>
        private const int USB_BUSY = 0x01;
        private const int USB_IDLE = 0x00;

        /// <summary>
        /// Each command goes out as byte 1 of an output report, taken from GlobleCmd[0]. In
        /// replies, byte 2 equal to CMD_READ_DATA marks a pulse chunk, while 0x01 marks a carrier
        /// chunk.
        /// </summary>
        private const Byte CMD_START_LEARN = 0x05;	//start learn infrared cmd
        private const Byte CMD_TST_CMD = 0x06;		//按键测试功能的命令 
        private const Byte CMD_TST_CMD_DN = 0x07;	//按键测试功能把数据下载给MCU的命令

        private const Byte CMD_READ_DATA = 0x02;	//read data from s3c44b0 
        private const Byte CMD_QUERY_STATE = 0x03;	//查询状态命令 
        private const Byte CMD_STOP_LEARN = 0x85;	//stop learn infrared cmd 

        /// <summary>
        /// Status values read from byte 7 of an input report; GetInputReportData branches on
        /// DATA_READY and DATA_IDLE.
        /// </summary>
        private const Byte DATA_NO_LEARN = 0xF0;
        private const Byte DATA_IN_LEARN = 0xF1;
        private const Byte DATA_READY = 0xF2;
        private const Byte DATA_IDLE = 0xFE;

        /// <summary>
        /// Set when new learned data has been received. LearnIR_FormClosing offers to save while it
        /// is true, and both save methods clear it before converting the data.
        /// </summary>
        public bool AllModifyflag = false;
        private string Lang_test = string.Empty; //支持语言切换
        //文件对话框打开路径的保存键值
        private const string key_hex_file = "hex_file";
        private const string key_dat_file1 = "dat_file1";
        private const string key_dat_file2 = "dat_file2";

        #endregion
        #region "Variable declarations"

        /// <summary>
        /// Handle returned by RegisterForDeviceNotifications; FindTheHid, DeviceHasChanged and
        /// Shutdown pass it to StopReceivingDeviceNotifications.
        /// </summary>
        private IntPtr deviceNotificationHandle;
        /// <summary>
        /// Report stream over hidHandle, created in FindTheHid only when the device declares input
        /// reports. The stream branch of ExchangeInputAndOutputReports writes and reads through it.
        /// </summary>
        private Stream fileStreamDeviceData;
        private SafeFileHandle hidHandle;
        private string hidUsage;

        /// <summary>
        /// Set by FindTheHid on a vendor and product match and cleared by CloseCommunications. The
        /// button handlers and ReadAndWriteToDevice call FindTheHid again while it is false.
        /// </summary>
        private bool myDeviceDetected;
        /// <summary>
        /// Path of the matched device; OnDeviceChange compares arrival and removal messages against
        /// it.
        /// </summary>
        private string myDevicePathName;
        /// <summary>
        /// Becomes true only after a save method has passed its checks and RecallData has
        /// succeeded. LearnIR_FormClosing cancels the close when it is still false after a Yes
        /// answer.
        /// </summary>
        public bool IsOk;

        /// <summary>
        /// True from the start of an asynchronous read until GetInputReportData runs; OnDataCollect
        /// skips its exchange while it is set.
        /// </summary>
        private bool transferInProgress;

        /// <summary>
        /// These timers are static, so each call to Startup replaces them with new instances.
        /// </summary>
        private static System.Timers.Timer tmrReadTimeout;
        private static System.Timers.Timer tmrContinuousDataCollect;
        #endregion

        #region "Enumerations"


        #endregion

        /// <summary>
        /// Picks zh-CN or en-US from MainWindow.Language_flag and sets it as the UI culture of the
        /// current thread. It then reapplies the localized resources, so the texts set by
        /// InitializeComponent are replaced with the chosen language.
        /// </summary>
        public LearnIR()
        {
            InitializeComponent();
            if (MainWindow.Language_flag)
            {
                Lang_test = "zh-CN";
            }
            else
            {
                Lang_test = "en-US";
            }
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(Lang_test); //设置程序语言
            this.ApplyResource();

        }

        /// <summary>
        /// Reapplies resources to each control held directly in this.Controls, then again to the
        /// named label, text box, rich text box, check box and buttons. The loop does not descend
        /// into controls nested inside other containers.
        /// </summary>
        private void ApplyResource() //重置语言资源
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LearnIR));

            foreach (Control c in this.Controls)
            {
                resources.ApplyResources(c, c.Name);
            }
            resources.ApplyResources(this.功能名_label, this.功能名_label.Name);
            resources.ApplyResources(this.Fname, this.Fname.Name);
            resources.ApplyResources(this.RecBuf, this.RecBuf.Name);
            resources.ApplyResources(this.CorrectWAVE, this.CorrectWAVE.Name);
            resources.ApplyResources(this.Okbutton, this.Okbutton.Name);
            resources.ApplyResources(this.Cancelbutton, this.Cancelbutton.Name);
            resources.ApplyResources(this.Learnbutton, this.Learnbutton.Name);
            resources.ApplyResources(this.Testbutton, this.Testbutton.Name);   
        }

        public int ModifyFlag;
        public int TestFrequency = 0;
        public int TestPulseCount = 0;
        public int TotalPulseCount = 0;
        /// <summary>
        /// Learned pulse widths. GetInputReportData writes them at index package*25 + position, so
        /// 500 entries hold 20 packages, and SetReceiveValue may overwrite them with snapped
        /// values.
        /// </summary>
        public int[] AvailableData = new int[500];
        /// <summary>
        /// Carrier values in the same 25-per-package layout, each stored one higher than received;
        /// 200 entries hold 8 packages.
        /// </summary>
        public int[] AvailalbleFrequency = new int[200];
        /// <summary>
        /// Pulse widths used for the key test and for AvailableDatastr[0]. Unpack, InitDataDisplay
        /// or button5_Click fill them, and ReadyData sends them.
        /// </summary>
        public int[] TestData = new int[500];

        public int[] CommandAssign = new int[6];
        /// <summary>
        /// Copy of the class count that DirectEncode writes into ControlByte[10].
        /// </summary>
        public byte AvaildCount = 0;
        public int Frequency = 0;
        /// <summary>
        /// Averaged carrier value from SetReceiveValue, possibly snapped to 300, 316 or 334.
        /// InitDataDisplay and Unpack copy it into TestFrequency, and the kHz display is computed
        /// from it.
        /// </summary>
        public int FrequencySTM32 = 0;
        public string FunctionName = "";
        public string CompressControl = "";
        /// <summary>
        /// RecallData fills index 0 with the pulse list, index 2 with the scaled class table and
        /// index 3 with the packed class indices, and resets indexes 1 and 4 to null.
        /// </summary>
        public string[] AvailableDatastr = new string[5];
        public string Compressdata = "";
        public int AttachCmdCount = 0;
        public int SendTime = 0;
        public int SendDelayTime = 0;
        private int[] SlaveValue = new int[5];

        public bool Ir_learnDlg_CLOSE_FLAG = false;
        public string OpMode = string.Empty;
        public string EEName = "";
        public int RemoteIdFirst = 0;
        public int RemoteIdSecond = 0;

        /// <summary>
        /// Starts as USB_IO_TRS. InitializeDisplay may switch it to control transfers, and
        /// Learnbutton_Click and Testbutton_Click set it back to USB_IO_TRS before they talk to the
        /// device.
        /// </summary>
        private int Usb_Trs_Mode = USB_IO_TRS;
        private int abc = 0;


        public struct HexValue
        {
            public int Addr;		// block address
            public byte Len;		// block len
            public byte Type;		// block type
            public byte[] Code;		// block data 
        }
        /// <summary>
        /// HexValue is a struct, so each of the 8192 entries starts with Addr, Len and Type at zero
        /// and Code null.
        /// </summary>
        public HexValue[] HexCode = new HexValue[8192];

        private GenericHid.Debugging MyDebugging = new GenericHid.Debugging();	// For debug related functions.
        private GenericHid.DeviceManagement MyDeviceManagement = new GenericHid.DeviceManagement();	// For device management.
        private GenericHid.Hid MyHid = new GenericHid.Hid();					// For using HID class.

        /// <summary>
        /// Only GlobleCmd[0] is sent, as byte 1 of an output report, and GlobleCmd[1] is zeroed on
        /// each such send.
        /// </summary>
        private byte[] GlobleCmd = new byte[4];			//globle command 
        private byte[] InputBuf;
        private byte[] OutputBuf;

        private int UsbState;

        /// <summary>
        /// Running totals of carrier and pulse values received in the current capture.
        /// Learnbutton_Click resets both, and the capture is complete when RecDataNum reaches the
        /// device-reported TotalPulseCount.
        /// </summary>
        private int RecFrequencyNum = 0;

        private int RecDataNum = 0;

        public bool IRUSB_Con = false;
        public bool InLearn = false;
        private int i1 = 0;

        /// <summary>
        /// One 64-byte download packet built by ReadyData. While TestDownLoad is 1,
        /// ExchangeInputAndOutputReports copies the whole packet into bytes 1 to 64 of the output
        /// report instead of GlobleCmd[0].
        /// </summary>
        private byte[] TestDownLoadBuf = new byte[64];
        private byte TestDownLoad = 0;
        /// <summary>
        /// State of ReadyData: DownloadType 1 means the header packet is next and 2 means pulse
        /// packets. SendPos counts pulses already packed, and CurrentPackage numbers the packets.
        /// </summary>
        private byte DownloadType = 0;

        private byte[] DownByte = new byte[1000];
        private byte CurrentPackage = 0;
        private int SendCount = 0;
        private int SendPos = 0;

        /// <summary>
        /// Period (high plus low) of each pulse pair, written by DirectEncode; 250 entries cover
        /// 500 pulses.
        /// </summary>
        public int[] PriodWidth = new int[250];

        /// <summary>
        /// Encoding header. DirectEncode writes byte 7 (Frequency), byte 10 (class count) and byte
        /// 11 (pair count). When the pair count is above 0x100, byte 11 holds the count minus 0x100
        /// and bit 0x02 of byte 9 is set. Unpack reads bytes 9, 10 and 11.
        /// </summary>
        public byte[] ControlByte = new byte[12];
        /// <summary>
        /// Four bytes per class: the big-endian average period, then the big-endian high ratio.
        /// Fifteen classes use 60 of the 66 bytes. PeriodByteAVR has the same layout with each
        /// period multiplied by 100 and divided by 217, followed by two bytes of the scaled end
        /// pulse.
        /// </summary>
        public byte[] PeriodByte = new byte[66];
        public byte[] PeriodByteAVR = new byte[66];
        /// <summary>
        /// Packed class indices, two per byte: the even pair's class goes in the high nibble and
        /// the odd pair's class in the low nibble.
        /// </summary>
        public byte[] VaildByte = new byte[125];

        /// <summary>
        /// Lengths set by DirectEncode: the number of VaildByte bytes, the number of classes and
        /// the number of pulse pairs.
        /// </summary>
        public int CommpressDataLen = 0;
        public int CommpressPeriodLen = 0;
        public int CommpressAvaildLen = 0;

        /// <summary>
        /// The final unpaired pulse of the capture, and that value multiplied by 100 and divided by
        /// 217.
        /// </summary>
        public int EndPulseValue = 0;
        public int EndPulseValueAVR = 0;

        #region 错误代码显示委托
        private delegate void SetString(string text);
        #endregion
        #region 发送数据委托
        /// <summary>
        /// Delegate shape that ModifyString, AddString and ClearString use to call themselves again
        /// on the UI thread.
        /// </summary>
        private delegate void GetString(string data);
        #endregion
        /// <summary>
        /// Signature used to marshal AccessForm calls through Invoke.
        /// </summary>
        private delegate void MarshalToForm(string action, string textToAdd);

        /// <summary>
        /// Handles WM_DEVICECHANGE messages passed on by WndProc. An arrival whose path matches
        /// myDevicePathName reopens the device with FindTheHid and sets 128 input buffers. A
        /// matching removal closes the handles, stops QueryTime polling and resets the learn button
        /// text. Other events are ignored, and exceptions are shown and then rethrown into WndProc.
        /// </summary>
        internal void OnDeviceChange(Message m)
        {
            try
            {
                if (m.WParam.ToInt32() == DeviceManagement.DBT_DEVICEARRIVAL)
                {
                    // If WParam contains DBT_DEVICEARRIVAL, a device has been attached.
                    // Find out if it's the device we're communicating with.
                    if (MyDeviceManagement.DeviceNameMatch(m, myDevicePathName))
                    {
                        USB_Tips_Find.Text = MessageString._String(MainWindow.Language_flag, "红外学习器已连接", "IR Learning Tool Connected");
                        FindTheHid();
                        myDeviceDetected = true;
                        SetInputReportBufferSize(128);
                    }
                }
                else
                {
                    if (m.WParam.ToInt32() == DeviceManagement.DBT_DEVICEREMOVECOMPLETE)
                    {
                        // If WParam contains DBT_DEVICEREMOVALCOMPLETE, a device has been removed.
                        // Find out if it's the device we're communicating with.
                        if (MyDeviceManagement.DeviceNameMatch(m, myDevicePathName))
                        {

                            USB_Tips_Find.Text = MessageString._String(MainWindow.Language_flag, "红外学习器已断开", "IR Learning Tool Disconnected");

                            // After this close, myDeviceDetected is false, so the next
                            // ReadAndWriteToDevice or button click runs FindTheHid again.
                            CloseCommunications();
                            QueryTime.Enabled = false;
                            UsbState = USB_IDLE;
                            // Learnbutton_Click decides between start and stop from this text, so
                            // resetting it makes the next click start a new capture.
                            if (MainWindow.Language_flag)
                                ModifyString("学习");
                            else
                                ModifyString("Learn");
                            myDeviceDetected = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches every HID device path for vendor 0x16c0 and product 0x05dc. Each path is opened
        /// with zero desired access just to read its attributes, and handles that do not match are
        /// closed. On a match it re-registers for device notifications and reads the capabilities,
        /// then reopens the path with read and write access, wraps it in a HidReportStream and
        /// flushes queued reports. Returns myDeviceDetected; exceptions are shown and rethrown.
        /// </summary>
        private bool FindTheHid()
        {
            bool deviceFound = false;	// A device with myProductID and myVendorID (if specified) has been found.
            string[] devicePathName = new string[128];	// Save HID device pathnames found.
            Guid hidGuid = new System.Guid();		// Guid for HID class.
            int memberIndex = 0;			// Device index.	
            int myProductID = new int();
            int myVendorID = new int();
            bool success = false;			// Success in getting data.

            try
            {

                // Any previous stream and handle are closed first, so calling this while connected
                // drops the current connection before searching.
                myDeviceDetected = false;
                CloseCommunications();
                //获取厂商ID和产品ID
                GetVendorAndProductIDsFromTextBoxes(ref myVendorID, ref myProductID);
                //Get the GUID for the HID class of devices.
                Hid.HidD_GetHidGuid(ref hidGuid);

                // Get an array with one element for each HID device attached.
                deviceFound = MyDeviceManagement.FindDeviceFromGuid(hidGuid, ref devicePathName);

                if (deviceFound == true)
                {
                    // Step through the array, attempting to match both product and vendor IDs.

                    memberIndex = 0;

                    // The loop stops at the first match or after the last entry of devicePathName,
                    // whose contents come from FindDeviceFromGuid through the ref parameter.
                    do
                    {
                        // Get a handle to the device.
                        hidHandle = Hid.CreateFile(devicePathName[memberIndex], 0, FileIO.FILE_SHARE_READWRITE,
                                                        IntPtr.Zero, FileIO.OPEN_EXISTING, 0, 0);

                        // Test whether the current device has the desired vendor ID and product ID.
                        if (!(hidHandle.IsInvalid))
                        {
                            // HidD_GetAttributes expects Size to hold the size of the attribute
                            // structure before the call.
                            MyHid.DeviceAttributes.Size = Marshal.SizeOf(MyHid.DeviceAttributes);

                            // Try to retrieve the device's vendor ID, product ID, and version number.

                            success = Hid.HidD_GetAttributes(hidHandle, ref (MyHid.DeviceAttributes));

                            if (success == true)
                            {
                                // Continue to test whether the current device has the desired vendor ID and product ID.

                                if (MyHid.DeviceAttributes.VendorID == myVendorID)
                                {
                                    if (MyHid.DeviceAttributes.ProductID == myProductID)
                                    {
                                        // Device detected.
                                        USB_Tips_Find.Text = MessageString._String(MainWindow.Language_flag, "红外学习器已连接", "IR Learning Tool Connected");
                                        myDeviceDetected = true;
                                        myDevicePathName = devicePathName[memberIndex];
                                    }
                                    else
                                    {
                                        myDeviceDetected = false;
                                        hidHandle.Close();		// Didn't match.
                                    }
                                }
                                else
                                {
                                    myDeviceDetected = false;
                                    hidHandle.Close();		// Didn't match.
                                }
                            }
                            else
                            {
                                myDeviceDetected = false;
                                hidHandle.Close();
                            }
                        }

                        // Keep looking until we find the device or there are no devices left to examine.

                        memberIndex = memberIndex + 1;

                    } while (!((myDeviceDetected == true || (memberIndex == devicePathName.Length))));
                }

                // Notifications from an earlier registration are stopped before registering for
                // the matched path, so repeated searches do not stack registrations.
                if (myDeviceDetected == true)
                {
                    // The device was detected.
                    // Register to receive notifications if the device is removed or attached.

                    MyDeviceManagement.StopReceivingDeviceNotifications(deviceNotificationHandle);
                    success = MyDeviceManagement.RegisterForDeviceNotifications(myDevicePathName, this.Handle, hidGuid, ref deviceNotificationHandle);

                    // Learn the capabilities of the device.
                    MyHid.Capabilities = MyHid.GetDeviceCapabilities(hidHandle);

                    if (success == true)
                    {
                        // The HidUsage is determined from the top level Collection's Usage and Usage Page properites obtained in Hid.dll.
                        hidUsage = MyHid.GetHidUsage(MyHid.Capabilities);

                        // Get the Input report buffer size.
                        GetInputReportBufferSize();
                        // The probe handle was opened without read or write access, so it is
                        // replaced by one opened with GENERIC_READ | GENERIC_WRITE for report
                        // traffic.
                        hidHandle.Close();

                        // Get handles to use in requesting Input and Output reports.

                        hidHandle = Hid.CreateFile(myDevicePathName,					// USB device path name
                                        GenericHid.Win32.Defines.GENERIC_READ | GenericHid.Win32.Defines.GENERIC_WRITE,     // Options
                                        FileIO.FILE_SHARE_READWRITE,    // Share mode
                                        IntPtr.Zero,				// Security attributes
                                        FileIO.OPEN_EXISTING,			// Share mode
                                        0,                     // Overlapped I/O 
                                        0);

                        // Open a file stream using the HID device's handle, Input Report
                        // buffer size (+1 for numbered reports).
                        // This stream is used in ReadFileEx to retrieve input reports asynchronously.
                        if (!(hidHandle.IsInvalid))
                        {
                            // The stream is only created when the device declares an input report
                            // length, and HidReportStream wraps the reopened handle.
                            if (MyHid.Capabilities.InputReportByteLength > 0)
                            {
                                // Each read on this stream covers one report.
                                fileStreamDeviceData = new HidReportStream(hidHandle);


                            }

                            // Flush any waiting reports in the input buffer. (optional)
                            MyHid.FlushQueue(hidHandle);
                        }
                    }
                }

                return (myDeviceDetected);

            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        #region 访问窗体上的控件函数
        private void AccessForm(string action, string formText)
        {

        }
        #endregion

        #region 关闭端口
        /// <summary>
        /// Closes the report stream, then the device handle if it is open, and marks the device as
        /// not detected. Callers rely on that cleared flag to trigger a new FindTheHid.
        /// </summary>
        private void CloseCommunications()
        {
            if (fileStreamDeviceData != null)
            {
                fileStreamDeviceData.Close();
            }

            if (!(hidHandle == null))
            {
                if (!(hidHandle.IsInvalid))
                {
                    hidHandle.Close();
                }
            }

            myDeviceDetected = false;
        }
        #endregion


        private void cmdInputReportBufferSize_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Reruns the device search and shows any exception before rethrowing it.
        /// </summary>
        private void cmdFindDevice_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                FindTheHid();
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Drops the notification registration and all handles when a device is currently detected;
        /// otherwise it does nothing.
        /// </summary>
        private void DeviceHasChanged()
        {
            // If the device's VendorID/ProductID properties have changed, close all handles,

            try
            {
                if ((myDeviceDetected == true))
                {
                    MyDeviceManagement.StopReceivingDeviceNotifications(deviceNotificationHandle);
                    CloseCommunications();    // Close all device handles.
                }
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }


        /// <summary>
        /// Feature-report exchange used when Usb_Trs_Mode is USB_FT_TRS. It sends a report with ID
        /// 0, CMD_START_LEARN and the value 9, then reads a feature report of the same length.
        /// Either failure closes the connection.
        /// </summary>
        private void ExchangeFeatureReports()
        {
            Byte[] InputReportBuffer = null;
            Byte[] OutputReportBuffer = null;
            bool success = new bool();

            try
            {
                InputReportBuffer = null;

                if (MyHid.Capabilities.FeatureReportByteLength > 0)
                {
                    OutputReportBuffer = new Byte[(MyHid.Capabilities.FeatureReportByteLength)];

                    OutputReportBuffer[0] = 0;
                    OutputReportBuffer[1] = CMD_START_LEARN;
                    OutputReportBuffer[2] = 9;

                    // Write a Feature report to the device.
                    success = MyHid.SendFeatureReport(hidHandle, OutputReportBuffer);

                    if (!(success))
                    {
                        CloseCommunications();
                    }

                    if (MyHid.Capabilities.FeatureReportByteLength > 0)
                    {
                        InputReportBuffer = new Byte[(MyHid.Capabilities.FeatureReportByteLength)];
                    }

                    // Read a report from the device.
                    success = MyHid.GetFeatureReport(hidHandle, ref (InputReportBuffer));

                    if (!(success))
                    {
                        CloseCommunications();
                    }
                }

            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Sends one output report and starts reading one input report. The output carries report
        /// ID 0 and either the whole download packet (when TestDownLoad is 1) or GlobleCmd[0]. With
        /// control transfers both directions are synchronous. Otherwise the report is written to
        /// fileStreamDeviceData and an asynchronous read hands the reply to GetInputReportData,
        /// guarded by transferInProgress and the 5-second tmrReadTimeout.
        /// </summary>
        private void ExchangeInputAndOutputReports()
        {
            Byte[] InputReportBuffer = null;
            Byte[] OutputReportBuffer = null;
            bool success = new bool();

            try
            {
                success = false;

                if (!(hidHandle.IsInvalid))
                {

                    // Don't attempt to exchange reports if valid handles aren't available
                    //  (as for a mouse or keyboard under Windows 2000/XP).

                    if (MyHid.Capabilities.OutputReportByteLength > 0)
                    {
                        // Set the size of the Output report buffer.
                        OutputReportBuffer = new Byte[(MyHid.Capabilities.OutputReportByteLength)];

                        // The first byte is the report ID.

                        OutputReportBuffer[0] = 0;

                        // Bytes 1 to 64 receive the whole TestDownLoadBuf, so this branch needs an
                        // output report of at least 65 bytes.
                        if (TestDownLoad == 1)
                        {
                            for (int i = 0; i < 64; i++)
                                OutputReportBuffer[i + 1] = TestDownLoadBuf[i];
                        }
                        else
                        {
                            OutputReportBuffer[1] = GlobleCmd[0];
                            GlobleCmd[1] = 0;
                        }


                        if (Usb_Trs_Mode == USB_IO_CT_TRS)
                        {
                            success = MyHid.SendOutputReportViaControlTransfer(hidHandle, OutputReportBuffer);
                        }
                        else
                        {
                            // If the stream cannot write, success stays false and the connection
                            // is closed below.
                            if (fileStreamDeviceData.CanWrite)
                            {
                                fileStreamDeviceData.Write(OutputReportBuffer, 0, OutputReportBuffer.Length);
                                success = true;
                            }
                        }

                        if (!(success))
                        {
                            CloseCommunications();
                        }
                    }

                    success = false;

                    if (MyHid.Capabilities.InputReportByteLength > 0)
                    {
                        InputReportBuffer = new Byte[(MyHid.Capabilities.InputReportByteLength)];

                        // Read a report from the device.

                        if (Usb_Trs_Mode == USB_IO_CT_TRS)
                        {
                            success = MyHid.GetInputReportViaControlTransfer(hidHandle, ref (InputReportBuffer));

                            if (!(success))
                            {
                                CloseCommunications();
                            }
                        }
                        else
                        {
                            // transferInProgress stays true until GetInputReportData takes the reply,
                            // which stops OnDataCollect from starting another exchange. If no
                            // report arrives, the 5-second timer closes the device.
                            transferInProgress = true;

                            // Start a timer to catch failed interrupt transfers.
                            tmrReadTimeout.Start();

                            // Do a ReadFile and wait for the response (up to ReadTimeout)
                            if (fileStreamDeviceData.CanRead)
                            {
                                // The buffer is also passed as the async state, so
                                // GetInputReportData can get it back from IAsyncResult.AsyncState.
                                fileStreamDeviceData.BeginRead(InputReportBuffer, 0, InputReportBuffer.Length, new AsyncCallback(GetInputReportData), InputReportBuffer);
                            }
                            else
                            {
                                CloseCommunications();
                            }
                        }
                    }
                }
                ScrollToBottomOfListBox();
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Releases the handles and the notification registration once the form has closed.
        /// </summary>
        private void frmMain_Closed(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                Shutdown();
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Runs Startup, the device search and the 128-buffer setting in the same order as
        /// LearnIR_Load does.
        /// </summary>
        private void frmMain_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                Startup();
                FindTheHid();
                SetInputReportBufferSize(128);
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Asks the HID driver how many input buffers it keeps for hidHandle.
        /// </summary>
        private void GetInputReportBufferSize()
        {
            int numberOfInputBuffers = 0;

            try
            {
                MyHid.GetNumberOfInputBuffers(hidHandle, ref numberOfInputBuffers);
            }

            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Completion callback of the asynchronous read. It ends the read, stops the timeout and
        /// clears transferInProgress, then handles the reply in order. During learning, a reply
        /// with bytes 1 and 2 both 0xFE, or byte 1 equal to 0xCC, triggers CMD_READ_DATA. A
        /// DATA_READY or DATA_IDLE status in byte 7 stores a data chunk. During a download, an
        /// acknowledgement in byte 1 sends the next packet. Exceptions are shown but not rethrown.
        /// </summary>
        private void GetInputReportData(IAsyncResult ar)
        {
            byte[] inputReportBuffer = null;
            try
            {
                inputReportBuffer = (byte[])ar.AsyncState;
                // EndRead comes first so that the read completes, or throws, before the buffer is
                // inspected.
                fileStreamDeviceData.EndRead(ar);
                UsbState = USB_IDLE;
                // Cleared before any follow-up exchange below, which starts its own timer.
                tmrReadTimeout.Stop();
                transferInProgress = false;
                if (InLearn == true)
                {
                    // Each follow-up exchange starts a new read whose reply comes back into this
                    // method. InLearn stays true until a DATA_READY reply arrives or learning is
                    // stopped.
                    if (((inputReportBuffer[1] == 0xfe) && (inputReportBuffer[2] == 0xfe)) || (inputReportBuffer[1] == 0xcc))
                    {
                        GlobleCmd[0] = CMD_READ_DATA;
                        ReadAndWriteToDevice();
                    }
                }

                // Data chunk layout: bytes 3-4 hold the big-endian total pulse count, byte 5 the
                // package index, byte 6 the payload length in bytes, and 16-bit big-endian values
                // start at byte 15. For example, package 2 with length 50 fills AvailableData[50]
                // to AvailableData[74].
                if (inputReportBuffer[7] == DATA_READY)
                {

                    InLearn = false;
                    // Sends whatever command is currently in GlobleCmd[0] to request the next
                    // reply, before this chunk is stored.
                    ReadAndWriteToDevice();

                    if (inputReportBuffer[2] == CMD_READ_DATA)
                    {
                        RecDataNum += (inputReportBuffer[6] / 2);
                        TotalPulseCount = (inputReportBuffer[3] << 8) + inputReportBuffer[4];

                        for (int i = 0; i < (inputReportBuffer[6] / 2); i++)
                        {
                            AvailableData[(inputReportBuffer[5] * 25) + i] = (((inputReportBuffer[15 + i * 2]) << 8) + inputReportBuffer[15 + (i * 2 + 1)]);
                        }

                        // The capture is complete once the summed chunk sizes equal the announced
                        // total. Polling then stops, the name box becomes editable, and
                        // SetReceiveValue decodes the data using the carrier count gathered so
                        // far.
                        if (TotalPulseCount == RecDataNum)
                        {
                            if (MainWindow.Language_flag)
                                ModifyString("学习");
                            else
                                ModifyString("Learn");
                            QueryTime.Enabled = false;
                            AllModifyflag = true;
                            TextBoxDelegateClass.SetReadOnly(this.Fname, false);
                            SetReceiveValue(TotalPulseCount, RecFrequencyNum, AvailableData, AvailalbleFrequency);
                        }
                    }

                    // Byte 2 equal to 0x01 marks a carrier chunk with the same layout, stored in
                    // AvailalbleFrequency with 1 added to each value. For example, bytes 0x01 0x3B
                    // give 315 + 1 = 316.
                    if (inputReportBuffer[2] == 0x01)
                    {
                        RecFrequencyNum += inputReportBuffer[6] / 2;
                        for (int i = 0; i < inputReportBuffer[6] / 2; i++)
                        {
                            AvailalbleFrequency[(inputReportBuffer[5] * 25) + i] = (((inputReportBuffer[15 + i * 2]) << 8) + inputReportBuffer[15 + (i * 2 + 1)]) + 1;
                        }
                    }
                }

                // A DATA_IDLE reply stores one pulse chunk without adding to RecDataNum or calling
                // SetReceiveValue, and it stops QueryTime polling in every case.
                if (inputReportBuffer[7] == DATA_IDLE)
                {
                    if (inputReportBuffer[2] == CMD_READ_DATA)
                    {
                        TotalPulseCount = (inputReportBuffer[3] << 8) + inputReportBuffer[4];
                        for (int i = 0; i < inputReportBuffer[6] / 2; i++)
                        {
                            AvailableData[inputReportBuffer[5] * 25 + i] = (((inputReportBuffer[15 + i * 2]) << 8) + inputReportBuffer[15 + (i * 2 + 1)]);
                        }
                        if (MainWindow.Language_flag)
                            ModifyString("学习");
                        else
                            ModifyString("Learn");
                        AllModifyflag = true;
                        TextBoxDelegateClass.SetReadOnly(this.Fname, false);
                    }
                    QueryTime.Enabled = false;
                }

                // During a download, each reply with byte 1 equal to 204 acknowledges a packet and
                // makes ReadyData send the next one; any other reply ends the download.
                if (TestDownLoad == 1)
                {
                    if (inputReportBuffer[1] == 204)
                    {
                        ReadyData();
                    }
                    else
                    {
                        TestDownLoad = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
            }
        }

        /// <summary>
        /// Returns the fixed vendor and product IDs of the learning tool; no text box is read.
        /// </summary>
        private void GetVendorAndProductIDsFromTextBoxes(ref int myVendorID, ref int myProductID)
        {
            // Returns the vendor and product IDs of the IR learning tool.

            try
            {
                myVendorID = 0x16c0;
                myProductID = 0x05dc;
            }

            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Chooses control transfers on Windows XP or later and stream I/O otherwise.
        /// </summary>
        private void InitializeDisplay()
        {
            Int16 ByteValue = 0;

            try
            {
                // Add an empty top Row.
                for (ByteValue = 0x0; ByteValue <= 0xFF; ByteValue++)
                {
                    string.Format("{0:X2} ", ByteValue);
                }

                if (MyHid.IsWindowsXpOrLater() == true)
                {
                    Usb_Trs_Mode = USB_IO_CT_TRS;
                }
                else
                {
                    Usb_Trs_Mode = USB_IO_TRS;
                }

            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Runs AccessForm on the form's UI thread. Invoke blocks the calling thread until the
        /// delegate has run, so this must not be called while the UI thread is waiting on that
        /// caller.
        /// </summary>
        private void MyMarshalToForm(string action, string textToDisplay)
        {
            // Marshal calls to AccessForm to the thread that created the form.

            object[] args = new object[2];
            args[0] = action;
            args[1] = textToDisplay;

            this.Invoke(new MarshalToForm(AccessForm), args);		//Marshal the data to the control's creator.

        }

        /// <summary>
        /// Elapsed handler of tmrContinuousDataCollect. It runs on the UI thread because Startup
        /// sets SynchronizingObject, and it starts a new exchange only when no asynchronous read is
        /// pending.
        /// </summary>
        private void OnDataCollect(object source, ElapsedEventArgs e)
        {
            try
            {
                if (transferInProgress == false)
                {
                    ReadAndWriteToDevice();
                }
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, since tmrReadTimeout has no SynchronizingObject, when a
        /// read has not completed within 5 seconds. It closes the connection and stops the timer,
        /// which would otherwise keep firing every 5 seconds because AutoReset defaults to true.
        /// </summary>
        private void OnReadTimeout(object source, ElapsedEventArgs e)
        {
            MyMarshalToForm("AddItemToListBox", "The attempt to read a report timed out.");
            CloseCommunications();
            tmrReadTimeout.Stop();
            MyMarshalToForm("EnableCmdOnce", "");
            MyMarshalToForm("ScrollToBottomOfListBox", "");
        }

        /// <summary>
        /// Single entry point for a report exchange. It reruns FindTheHid if the device is not
        /// marked detected, then chooses input/output or feature reports by Usb_Trs_Mode. Every
        /// exception is swallowed here, so a failed exchange shows at most the message box raised
        /// inside it and returns quietly to the caller.
        /// </summary>
        private void ReadAndWriteToDevice()
        {
            try
            {
                // Don't attempt to exchange reports if valid handles aren't available
                //   (as for a mouse or keyboard under Windows 2000/XP).

                if (myDeviceDetected == false)
                {
                    myDeviceDetected = FindTheHid();
                }

                if (myDeviceDetected == true)
                {
                    if (Usb_Trs_Mode == USB_IO_TRS || Usb_Trs_Mode == USB_IO_CT_TRS)
                    {
                        // Share Input and Output reports.
                        ExchangeInputAndOutputReports();
                    }
                    else
                    {
                        // Use USB_FT_TRS with Feature reports.
                        ExchangeFeatureReports();
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        private void ScrollToBottomOfListBox()
        {
        }

        /// <summary>
        /// Sets the driver's input buffer count for hidHandle; values above 512 are ignored without
        /// a message, and the callers pass 128.
        /// </summary>
        private void SetInputReportBufferSize(int numberOfInputBuffers)
        {
            try
            {
                if (numberOfInputBuffers > 512)
                {
                    return;
                }

                // Sets the Input report buffer size.
                MyHid.SetNumberOfInputBuffers(hidHandle, numberOfInputBuffers);

                GetInputReportBufferSize();
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        private void Shutdown()			// Perform tasks needed before closing the form.
        {
            try
            {
                // Close open handles to the device.
                CloseCommunications();

                // Stop receiving notifications about device events.
                MyDeviceManagement.StopReceivingDeviceNotifications(deviceNotificationHandle);

            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Creates a fresh Hid helper, selects the transfer mode and builds both timers in the
        /// stopped state: a 1 ms data-collect timer marshalled to this form and a 5-second read
        /// timeout. It must run before any exchange, because ExchangeInputAndOutputReports starts
        /// tmrReadTimeout.
        /// </summary>
        private void Startup()					// Perform tasks when the form is loaded.
        {
            try
            {
                MyHid = new GenericHid.Hid();

                InitializeDisplay();
                tmrContinuousDataCollect = new System.Timers.Timer(1);
                tmrContinuousDataCollect.Elapsed += new System.Timers.ElapsedEventHandler(OnDataCollect);
                tmrContinuousDataCollect.Stop();

                /*如果要把System.Timers.Timer对象的执行者设置为当前Form对象的话，
                 * 就必须保证Form对象被正确的创建,一个奇怪的问题是，
                 * Form对象创建之前，如果在Form对象构建函数中，并设置了Synchronization属性，则出错；
                 * Form对象创建之前，如果是在Form对象的构建函数之外，并设置了Synchronization属性，则没有问题；
                 * Form对象的事件处理函数中，可以安全的使用，但是事件处理函数，是在Form对象创建之后产生的，
                 * 所以防止由于忘记设置Timer对象的Synchronization属性而出错。
                 * 总结：为Timer对象设置执行对象属性Synchronization，最好是在Form对象被创建之后*/
                //// This object is used to marshal the event handler
                //// calls issued as a result of a Timer tick.
                tmrContinuousDataCollect.SynchronizingObject = this;

                tmrReadTimeout = new System.Timers.Timer(5000);						// Set for 5 seconds
                tmrReadTimeout.Elapsed += new System.Timers.ElapsedEventHandler(OnReadTimeout);
                tmrReadTimeout.Stop();
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        /// <summary>
        /// A change of the product or vendor ID text drops the current connection through
        /// DeviceHasChanged.
        /// </summary>
        private void txtProductID_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                DeviceHasChanged();
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        private void txtVendorID_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                DeviceHasChanged();
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }
        /// <summary>
        /// Shows the module name and the exception message in a modal box; each caller decides
        /// whether to rethrow.
        /// </summary>
        internal static void DisplayException(string moduleName, Exception e)
        {
            MessageBox.Show(moduleName + ": " + e.Message, "Unexpected Exception", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Passes device-change broadcasts to OnDeviceChange before the base handling. Exceptions
        /// are swallowed, and if OnDeviceChange throws, base.WndProc is skipped for that message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The WndProc procedure traps Windows messages.
            try
            {
                // Trap broadcast messages that indicate a device was added or removed.
                if ((m.Msg == DeviceManagement.WM_DEVICECHANGE))
                {
                    OnDeviceChange(m);
                }

                base.WndProc(ref m);	// Allow the base form to see the message also
            }
            catch (Exception)
            {
            }
        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 显示学习到的脉宽和载波频率，并对数据进行编码
        /// </summary>
        /// <param name="reclen"></param>
        /// <param name="frelen">载波周期个数</param>
        /// <param name="recbuf"></param>
        /// <param name="recbuf2">载波周期数据</param>
        public void SetReceiveValue(int reclen, int frelen, int[] recbuf, int[] recbuf2)
        {
            // PeriodSum holds the high plus low width of the current pair while the pairs are
            // being snapped.
            int PeriodSum = 0;

            // ClearString empties RecBuf and ignores its argument.
            ClearString(" ");
            AddString("Total Pulse:" + TotalPulseCount.ToString());
            AddString("\r\n");

            // With CorrectWAVE checked, only an odd pulse count is printed and corrected. Pairs
            // are (0,1), (2,3) and so on, and the last pulse stands alone. With CorrectWAVE
            // checked and an even count, nothing is printed here.
            if (CorrectWAVE.Checked)
            {
                if ((TotalPulseCount % 2) == 1)
                {
                    for (int i = 0; i < TotalPulseCount / 2; i++)
                    {
                        int high = i * 2;
                        int low = i * 2 + 1;

                        //把接近常见协议的脉宽修正为标准值
                        PeriodSum = AvailableData[high] + AvailableData[low];
                        // Each pair is matched by the sum of its two widths against a list of
                        // target periods, each with a tolerance. The first match wins and both
                        // widths are replaced with fixed values. For example, 9040 + 4420 = 13460
                        // is within 100 of 13500, so the pair becomes 9000 and 4500.
                        if (Math.Abs(PeriodSum - 13500) <= 100)
                        {
                            AvailableData[high] = 9000;
                            AvailableData[low] = 4500;
                        }
                        else if (Math.Abs(PeriodSum - 1124) <= 30)
                        {
                            AvailableData[high] = 562;
                            AvailableData[low] = 562;
                        }
                        else if (Math.Abs(PeriodSum - 2250) <= 30)
                        {
                            AvailableData[high] = 562;
                            AvailableData[low] = 1688;
                        }
                        else if (Math.Abs(PeriodSum - 11250) <= 100)
                        {
                            AvailableData[high] = 9000;
                            AvailableData[low] = 2250;
                        }
                        else if (Math.Abs(PeriodSum - 3060) <= 40)
                        {
                            AvailableData[high] = 562;
                            AvailableData[low] = 2500;
                        }
                        else if (Math.Abs(PeriodSum - 4188) <= 50)
                        {
                            AvailableData[high] = 1688;
                            AvailableData[low] = 2500;
                        }
                        else if (Math.Abs(PeriodSum - 8535) <= 80)
                        {
                            AvailableData[high] = 562;
                            AvailableData[low] = 7973;
                        }
                        else if (Math.Abs(PeriodSum - 888) <= 25)
                        {
                            AvailableData[high] = 444;
                            AvailableData[low] = 444;
                        }
                        else if (Math.Abs(PeriodSum - 1332) <= 30)
                        {
                            // Here the sum alone fits two shapes, so the longer half keeps the
                            // longer value: 900 + 430 becomes 888 and 444, while 430 + 900 becomes
                            // 444 and 888.
                            if (AvailableData[high] > AvailableData[low])
                            {
                                AvailableData[high] = 888;
                                AvailableData[low] = 444;
                            }
                            else
                            {
                                AvailableData[high] = 444;
                                AvailableData[low] = 888;
                            }
                        }
                        else if (Math.Abs(PeriodSum - 2664) <= 40)
                        {
                            AvailableData[high] = 1332;
                            AvailableData[low] = 1332;
                        }
                        else if (Math.Abs(PeriodSum - 1776) <= 30)
                        {
                            AvailableData[high] = 888;
                            AvailableData[low] = 888;
                        }
                        else if (Math.Abs(PeriodSum - 3552) <= 40)
                        {
                            if (AvailableData[high] > AvailableData[low])
                            {
                                AvailableData[high] = 2664;
                                AvailableData[low] = 888;
                            }
                            else
                            {
                                AvailableData[high] = 888;
                                AvailableData[low] = 2664;
                            }
                        }
                        else if (i > TotalPulseCount / 2 - 3)
                        {
                            //最后几个脉冲允许更大的误差
                            if (Math.Abs(PeriodSum - 1124) <= 55)
                            {
                                // The looser tolerances apply only to the last two pairs. With 67
                                // pulses there are 33 pairs, and only i = 31 and i = 32 pass i >
                                // 30; for them 1124 ± 55 and 2250 ± 90 are accepted.
                                AvailableData[high] = 562;
                                AvailableData[low] = 562;
                            }
                            else if (Math.Abs(PeriodSum - 2250) <= 90)
                            {
                                AvailableData[high] = 562;
                                AvailableData[low] = 1688;
                            }
                        }

                        // Widths are printed zero-padded to four digits, with a line break after
                        // every tenth pulse position.
                        AddString(AvailableData[high].ToString().PadLeft(4, '0') + "  ");
                        if (((high + 1) % 10) == 0)
                        {
                            AddString("\r\n");
                        }
                        AddString(AvailableData[low].ToString().PadLeft(4, '0') + "  ");
                        if (((low + 1) % 10) == 0)
                        {
                            AddString("\r\n");
                        }
                    }

                    // The unpaired final pulse is printed after the loop.
                    AddString(AvailableData[TotalPulseCount - 1].ToString().PadLeft(4, '0') + "  ");
                    if ((TotalPulseCount % 10) == 0)
                    {
                        AddString("\r\n");
                    }
                }
            }
            else
            {
                // Without correction, every pulse is printed as received.
                for (int i = 0; i < TotalPulseCount; i++)
                {
                    AddString(AvailableData[i].ToString().PadLeft(4, '0') + "  ");
                    if (((i + 1) % 10) == 0)
                    {
                        AddString("\r\n");
                    }
                }
            }
            AddString("\r\n");

            double FrequencyTemp1 = 0;
            double FrequencyTemp2 = 0;

            //第一个载波周期不参与平均
            for (int i = 1; i < frelen; i++)
            {
                FrequencyTemp1 += recbuf2[i];
            }
            // Averages frelen - 1 values. For example, values 320, 316, 317 and 315 give (316 +
            // 317 + 315) / 3 = 316.
            FrequencyTemp1 /= (frelen - 1);

            // An average within 5 of 334, 316 or 300 is snapped to that value; the three windows
            // do not overlap, so at most one applies.
            if (Math.Abs(FrequencyTemp1 - 334) <= 5)
            {
                FrequencyTemp1 = 334;
            }
            if (Math.Abs(FrequencyTemp1 - 316) <= 5)
            {
                FrequencyTemp1 = 316;
            }
            if (Math.Abs(FrequencyTemp1 - 300) <= 5)
            {
                FrequencyTemp1 = 300;
            }

            FrequencySTM32 = (int)FrequencyTemp1;

            FrequencyTemp2 = FrequencyTemp1;
            // The display value is the average times 8.333333333333334e-08, then its reciprocal
            // divided by 1000. For 316: 316 × 8.333e-08 = 2.633e-05, and 1 / 2.633e-05 ≈ 37975,
            // shown as 37.97. Frequency is that same product divided by 2.712673611111111e-07 and
            // truncated, giving 97 for 316.
            FrequencyTemp2 = FrequencyTemp2 * 8.333333333333334e-08;

            FrequencyTemp1 = 1 / FrequencyTemp2;
            FrequencyTemp2 = FrequencyTemp2 / 2.712673611111111e-07;
            Frequency = (int)FrequencyTemp2;
            FrequencyTemp1 /= 1000;

            AddString("Frequency is " + FrequencyTemp1.ToString("#0.00") + "KHZ,Below is the pulse width:\r\n");
            // The raw carrier values are listed in hexadecimal, including the first one that was
            // left out of the average.
            for (int i = 0; i < frelen; i++)
            {
                AddString(recbuf2[i].ToString("X").PadLeft(4, '0') + "  ");
                if (((i + 1) % 10) == 0)
                {
                    AddString("\r\n");
                }
            }
            AddString("\r\n----------------------------------------------------------\r\n");

            // Unpack runs only after a successful DirectEncode, because it reads the header, class
            // table and index bytes that DirectEncode writes.
            if (!DirectEncode())
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "该遥控器的编码无法有效识别!", "The coding of the remote control can't effectively identify!", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Stop);
                return;
            }
            Unpack();
        }


        #region 窗体初始化函数

        /// <summary>
        /// 窗体加载函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LearnIR_Load(object sender, EventArgs e)
        {
            // Appends EEName to the title and adjusts the controls by OpMode. TestIRCode clears
            // the text and disables editing, learning and OK; NewIRCode renames Cancel to Close;
            // ModifyIRCode makes the name read-only. It then starts the timers, finds the device,
            // sets 128 input buffers and shows any stored data through InitDataDisplay.
            this.Text = this.Text + "--->" + EEName;
            this.RecBuf.AppendText("\r\n" +
                MessageString._String(MainWindow.Language_flag, "点击按钮【学习】使其显示【学习中】，开始学习一个功能", "Click on the button [ learn ] make it display [ learning ] to start learning a function"));

            if (OpMode == "TestIRCode")
            {
                RecBuf.Text = string.Empty;
                Fname.Enabled = false;
                CorrectWAVE.Enabled = false;
                RecBuf.Enabled = false;
                Okbutton.Enabled = false;
                Learnbutton.Enabled = false;
            }
            else if (OpMode == "NewIRCode")
            {
                Cancelbutton.Text = MessageString._String(MainWindow.Language_flag, "关闭", "Close");
            }
            else if (OpMode == "ModifyIRCode")
            {
                Fname.ReadOnly = true;
            }

            //设置窗体打开后的位置，居中
            this.StartPosition = FormStartPosition.CenterScreen;
            // Startup has to come before FindTheHid and any exchange, because exchanges start
            // tmrReadTimeout, which is created there.
            Startup();
            if (FindTheHid())
            {
                USB_Tips_Find.Text = MessageString._String(MainWindow.Language_flag, "红外学习器已连接", "IR Learning Tool Connected");
            }
            else
            {
                USB_Tips_Find.Text = MessageString._String(MainWindow.Language_flag, "红外学习器已断开", "IR Learning Tool Disconnected");
            }
            SetInputReportBufferSize(128);
            InitDataDisplay();
            InputBuf = new byte[256];
            OutputBuf = new byte[256];
            this.KeyDown += new KeyEventHandler(LearnIR_KeyDown);

        }

        #endregion
        #region 窗体事件

        /// <summary>
        /// 窗体键盘按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LearnIR_KeyDown(object sender, KeyEventArgs e)
        {
            // Return runs the OK handler and Escape runs the Cancel handler.
            if (e.KeyCode == Keys.Return)
            {
                Okbutton_Click(sender, e);
            }
            if (e.KeyCode == Keys.Escape)
            {
                Cancelbutton_Click(sender, e);
            }
        }

        /// <summary>
        /// 学习按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Learnbutton_Click(object sender, EventArgs e)
        {
            // Starts or stops a capture depending on the button text. Starting clears
            // AvailableData, sends CMD_START_LEARN with InLearn set and zeroes the chunk counters.
            // Stopping sends CMD_STOP_LEARN and halts polling.
            if (myDeviceDetected == false)
            {
                FindTheHid();
            }
            if (myDeviceDetected == false)
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "请插入红外学习器！", "Please Insert IR Learn Tool !", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                USB_Tips_Find.Text = MessageString._String(MainWindow.Language_flag, "红外学习器已断开", "IR Learning Tool Disconnected");
                return;
            }

            // The button text is the state: Learn or 学习 means idle, and anything else means a
            // capture is running.
            if (Learnbutton.Text == "Learn" || Learnbutton.Text == "学习")
            {
                for (int i = 0; i < 500; i++)
                {
                    AvailableData[i] = 0;
                }

                abc = 50;
                // Stream mode is needed because only the asynchronous read branch delivers replies
                // to GetInputReportData.
                Usb_Trs_Mode = USB_IO_TRS;

                if (MainWindow.Language_flag)
                    Learnbutton.Text = "学习中";
                else
                    Learnbutton.Text = "Learning";
                GlobleCmd[0] = CMD_START_LEARN;
                InLearn = true;
                // The counters are reset before the command is sent, because GetInputReportData
                // adds to them as chunks arrive.
                RecFrequencyNum = 0;
                RecDataNum = 0;
                ReadAndWriteToDevice();
                abc = 0;
            }
            else
            {
                if (MainWindow.Language_flag)
                    Learnbutton.Text = "学习";
                else
                    Learnbutton.Text = "Learn";

                // InLearn is cleared first so that the reply to the stop command does not trigger
                // another CMD_READ_DATA.
                InLearn = false;
                GlobleCmd[0] = CMD_STOP_LEARN;
                ReadAndWriteToDevice();
                QueryTime.Enabled = false;
            }
        }

        /// <summary>
        /// 取消按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancelbutton_Click(object sender, EventArgs e)
        {
            // Closing raises LearnIR_FormClosing, which may offer to save and may cancel the
            // close.
            this.Close();
        }

        /// <summary>
        /// Loads a fixed comma-separated sample, takes its first 10 values into TestData with
        /// TestPulseCount set to 10, and prints them.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            string[] str1 = new string[500];
            AvailableDatastr[0] = "152,98,11,335,18646,46,66,4564,454,456,461,16416,16516,11684,16541,151";
            str1 = AvailableDatastr[0].Split(new char[] { ',' });
            int i = 0;
            TestPulseCount = 10;
            ClearString(" ");
            AddString("Total Pulse:" + TestPulseCount.ToString());
            for (i = 0; i < TestPulseCount; i++)
            {
                TestData[i] = int.Parse(str1[i]);
                AddString(str1[i].PadLeft(4, '0') + "  ");
                if (((i + 1) % 10) == 0)
                {
                    AddString("\r\n");
                }
            }
        }

        /// <summary>
        /// 定时事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QueryTime_Tick(object sender, EventArgs e)
        {
            // Polls the device with CMD_READ_DATA on each tick of the 500 ms UI timer while
            // QueryTime is enabled.
            GlobleCmd[0] = CMD_READ_DATA;
            ReadAndWriteToDevice();
        }

        /// <summary>
        /// Sets the learn button text. When called off the UI thread it calls itself again through
        /// Invoke, which waits until the text is set.
        /// </summary>
        private void ModifyString(string str)
        {
            if (this.Learnbutton.InvokeRequired)
            {
                GetString d = new GetString(ModifyString);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                this.Learnbutton.Text = str;
            }
        }
        /// <summary>
        /// 在窗体上显示错误代码或发送数据
        /// </summary>
        /// <param name="text"></param>
        private void AddString(string text)
        {
            // Appends to RecBuf on the UI thread, marshalling the call in the same way as
            // ModifyString.
            if (this.RecBuf.InvokeRequired)
            {
                GetString d = new GetString(AddString);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.RecBuf.AppendText(text);
            }

        }

        /// <summary>
        /// Clears RecBuf on the UI thread; the text argument only satisfies the delegate signature.
        /// </summary>
        private void ClearString(string text)
        {
            if (this.RecBuf.InvokeRequired)
            {
                GetString d = new GetString(ClearString);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                RecBuf.Clear();
            }
        }

        #endregion

        /// <summary>
        /// 按键测试功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Testbutton_Click(object sender, EventArgs e)
        {
            // Runs a key test if the device is present and no capture is running. With DownCK
            // checked it needs at least 5 pulses in TestData and starts a packet download with
            // CMD_TST_CMD_DN through ReadyData. Otherwise it sends the single CMD_TST_CMD.
            if (myDeviceDetected == false)
            {
                FindTheHid();
            }
            if (myDeviceDetected == false)
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "请插入红外学习器！", "Please Insert IR Learn Tool !", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (Learnbutton.Text == "Learning" || Learnbutton.Text == "学习中")
            {
                return;
            }

            if (DownCK.Checked == true)
            {
                if (TestPulseCount < 5)
                {
                    return;
                }
                Usb_Trs_Mode = USB_IO_TRS;
                TestDownLoad = 1;
                DownloadType = 1;
                // SendCount 2 is written into the count field of the header packet; ReadyData then
                // replaces it with TestPulseCount for the pulse packets.
                SendCount = 2;
                GlobleCmd[0] = CMD_TST_CMD_DN;
                ReadyData();
            }
            else
            {
                Usb_Trs_Mode = USB_IO_TRS;
                TestDownLoad = 0;
                GlobleCmd[0] = CMD_TST_CMD;
                ReadAndWriteToDevice();
            }
        }

        /// <summary>
        /// 把TestData数组中的数据分包下载给学习器
        /// </summary>
        /// <returns></returns>
        private int ReadyData()
        {
            // Builds and sends the next download packet and returns 1, or returns 0 when nothing
            // is left or DownloadType is neither 1 nor 2. The first call sends a header carrying
            // the test frequency. Later calls, one per acknowledgement seen in GetInputReportData,
            // send up to 25 pulse widths each.
            int RemainingCount = 0;
            byte TestPackageCurrent = 0;
            byte tempLen = 0;

            // The buffer is zeroed on every call so that a short final packet carries no values
            // left over from the previous one.
            for (int i = 0; i < 64; i++)
            {
                TestDownLoadBuf[i] = 0;
            }

            if (DownloadType == 1)
            {
                // Header packet: bytes 0-1 hold the command and type 1, bytes 2-3 the count 2,
                // byte 4 package 0, byte 5 length 2, and bytes 14-15 TestFrequency big-endian, for
                // example 316 as 0x01 0x3C.
                TestDownLoadBuf[0] = CMD_TST_CMD_DN;
                TestDownLoadBuf[1] = DownloadType;
                TestDownLoadBuf[2] = (byte)(SendCount / 256);
                TestDownLoadBuf[3] = (byte)(SendCount % 256);
                TestDownLoadBuf[4] = 0x00;
                TestDownLoadBuf[5] = 0x02;
                TestDownLoadBuf[14] = (byte)(TestFrequency / 256);
                TestDownLoadBuf[15] = (byte)(TestFrequency % 256);

                DownloadType = 2;
                SendCount = TestPulseCount;
                SendPos = 0;
                CurrentPackage = 0;
                ReadAndWriteToDevice();
                return 1;
            }
            if (DownloadType == 2)
            {
                // Pulse packets: 67 pulses give packages 0 and 1 with 25 values each (length 50)
                // and package 2 with 17 values (length 34), stored big-endian from byte 14.
                RemainingCount = SendCount - SendPos;
                if (RemainingCount > 25)
                {
                    for (int i = 0; i < 25; i++)
                    {
                        TestDownLoadBuf[(i * 2 + 14)] = (byte)(TestData[SendPos] / 256);
                        TestDownLoadBuf[(i * 2 + 15)] = (byte)(TestData[SendPos] % 256);
                        SendPos++;
                    }
                    TestPackageCurrent = CurrentPackage;
                    CurrentPackage++;
                    tempLen = 50;

                }
                else
                {
                    if (RemainingCount != 0)
                    {
                        for (int i = 0; i < RemainingCount; i++)
                        {
                            TestDownLoadBuf[(i * 2 + 14)] = (byte)(TestData[SendPos] / 256);
                            TestDownLoadBuf[(i * 2 + 15)] = (byte)(TestData[SendPos] % 256);
                            SendPos++;
                        }
                        tempLen = (byte)(RemainingCount * 2);
                        RemainingCount = 0;
                        TestPackageCurrent = CurrentPackage;
                        CurrentPackage++;
                    }
                    else
                    {
                        return 0;
                    }
                }
                TestDownLoadBuf[0] = CMD_TST_CMD_DN;
                TestDownLoadBuf[1] = DownloadType;
                TestDownLoadBuf[2] = (byte)(SendCount / 256);
                TestDownLoadBuf[3] = (byte)(SendCount % 256);
                TestDownLoadBuf[4] = TestPackageCurrent;
                TestDownLoadBuf[5] = tempLen;

                ReadAndWriteToDevice();
                // TestDownLoad is cleared only after the last packet has gone out, so the final
                // acknowledgement does not call ReadyData again.
                if (SendPos == SendCount)
                {
                    TestDownLoad = 0;
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 把数据和压缩结果转换成字符串
        /// </summary>
        /// <returns></returns>
        private bool RecallData()
        {
            // Turns TestData and the DirectEncode results into comma-separated strings in
            // AvailableDatastr and copies the trimmed name into FunctionName. Index 0 gets
            // TestPulseCount decimal values, index 2 the CommpressPeriodLen × 4 + 2 bytes of
            // PeriodByteAVR, and index 3 the CommpressDataLen bytes of VaildByte. It returns false
            // when CommpressDataLen is not positive, by which point indexes 0 and 2 are already
            // set.
            int i = 0;
            for (i = 0; i < 5; i++)
            {
                AvailableDatastr[i] = null;
            }
            FunctionName = Fname.Text.Trim();

            for (i = 0; i < TestPulseCount; i++)
            {
                AvailableDatastr[0] += TestData[i].ToString();//原始数据
                // A comma follows each value except the one at index TotalPulseCount - 1.
                if (i != TotalPulseCount - 1)
                {
                    AvailableDatastr[0] += ",";
                }
            }

            int j = 0;

            for (j = 0; j < CommpressPeriodLen * 4 + 2; j++)
            {
                AvailableDatastr[2] += PeriodByteAVR[j].ToString();
                // For example, 3 classes give 14 bytes, the last two of which are the scaled end
                // pulse.
                if (j != (CommpressPeriodLen * 4 + 2) - 1)
                {
                    AvailableDatastr[2] += ",";
                }
            }

            if (CommpressDataLen <= 0)
            {
                return (false);
            }

            int k = 0;

            for (k = 0; k < CommpressDataLen; k++)
            {
                AvailableDatastr[3] += VaildByte[k].ToString();
                if (k != CommpressDataLen - 1)
                {
                    AvailableDatastr[3] += ",";
                }
            }
            return (true);
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        private void InitDataDisplay()
        {
            // Shows stored data when the form opens. With at least 5 pulses it sets
            // TotalPulseCount, the name box and TestData from AvailableDatastr[0] and prints them.
            // It then derives TestFrequency, Frequency and the kHz display from FrequencySTM32
            // with the same arithmetic as SetReceiveValue. With fewer than 5 pulses the display is
            // left as it is.
            int i = 0;
            string[] str1 = new string[500];

            if (TestPulseCount < 5)
            {
                return;
            }

            TotalPulseCount = TestPulseCount;

            Fname.Text = FunctionName;

            str1 = AvailableDatastr[0].Split(new char[] { ',' });
            ClearString(" ");
            AddString("Total Pulse:" + TestPulseCount.ToString());
            AddString("\r\n");

            for (i = 0; i < TestPulseCount; i++)
            {
                // Indexing throws if AvailableDatastr[0] has fewer than TestPulseCount entries,
                // and int.Parse throws on a non-numeric entry; neither exception is caught here.
                TestData[i] = int.Parse(str1[i]);
                AddString(str1[i].PadLeft(4, '0') + "  ");
                if (((i + 1) % 10) == 0)
                {
                    AddString("\r\n");
                }
            }
            AddString("\r\n");

            double FrequencyTemp1 = 0;
            double FrequencyTemp2 = 0;

            TestFrequency = FrequencySTM32;

            FrequencyTemp2 = FrequencySTM32;
            FrequencyTemp2 = FrequencyTemp2 * 8.333333333333334e-08;

            FrequencyTemp1 = 1 / FrequencyTemp2;
            FrequencyTemp2 = FrequencyTemp2 / 2.712673611111111e-07;
            Frequency = (int)FrequencyTemp2;
            FrequencyTemp1 /= 1000;

            this.AddString("Frequency is " + FrequencyTemp1.ToString("#0.00") + "KHZ\r\n");
            this.AddString("\r\n----------------------------------------------------------\r\n");
        }

        /// <summary>
        /// 编码方式之一，直接编码
        /// </summary>
        /// <returns></returns>
        private bool DirectEncode()
        {
            // Compresses the pulse pairs into at most 15 classes. Each pair gets a period and a
            // high ratio, and a pair within 30 in period and 35 in ratio of an existing class
            // joins that class; any other pair starts a new class. The class averages go into
            // PeriodByte and PeriodByteAVR, each pair's class index into a nibble of VaildByte,
            // and the counts into ControlByte. Returns false for an even total pulse count or on
            // reaching a 16th class.
            int i = 0;
            for (i = 0; i < 125; i++)
            {
                VaildByte[i] = 0;
            }
            int[] IsHighVaild = new int[250];

            int TotalCount = 0;
            int PluseCount = 0;
            // The final pulse is set aside, and the remaining pulses must form whole high/low
            // pairs.
            EndPulseValue = AvailableData[TotalPulseCount - 1];
            PluseCount = TotalPulseCount - 1;
            if ((PluseCount % 2) != 0)
            {
                return (false);
            }

            for (i = 0; i < PluseCount / 2; i++)
            {
                PriodWidth[i] = AvailableData[2 * i] + AvailableData[2 * i + 1];
                // The ratio of high time to period is scaled to 5000. Below 750, meaning a high
                // time under 15% of the period, it is rescaled to 10000 and flagged with 0x8000.
                // For example, 562 of 2250 gives 1248, which is kept, while 562 of 8535 gives 329,
                // so it becomes 658 | 0x8000 = 33426.
                IsHighVaild[i] = (int)(((float)AvailableData[2 * i] / (float)PriodWidth[i]) * 5000);
                if (IsHighVaild[i] < 750)
                {
                    IsHighVaild[i] = (int)(((float)AvailableData[2 * i] / (float)PriodWidth[i]) * 10000);
                    IsHighVaild[i] |= 0x8000;
                }

                // After the loop TotalCount is the number of pairs; with no pairs the loop never
                // runs and TotalCount still ends as 1.
                TotalCount = i;
            }
            TotalCount++;
            //在上面已经获得该个遥控器的所有是高有效的脉宽总和和该个脉宽的大小（用于还原数据）
            //下面准备对该组数据进行压缩，相近的周期归为同一类并建立索引
            int[] PeriodTemp = new int[200];
            int[] HighVaildTemp = new int[200];

            int[] PeriodOffsetWord = new int[250];
            int PeriodCount = 0;

            int MatchFlag = 0;
            int Position = 0;
            int k = 0;
            for (k = 0; k < TotalCount; k++)
            {
                for (int m = 0; m < PeriodCount; m++)
                {
                    // Flagged ratios are at least 0x8000 and unflagged ones at most 5000, so the
                    // two kinds never fall into the same class.
                    if ((Math.Abs(PriodWidth[k] - PeriodTemp[m]) < 30)
                        && (Math.Abs(IsHighVaild[k] - HighVaildTemp[m]) < 35))
                    {
                        MatchFlag = 1;
                        Position = m;
                        break;
                    }
                }
                if (MatchFlag == 1)
                {
                    PeriodOffsetWord[k] = Position;
                    MatchFlag = 0;
                }
                else
                {
                    PeriodTemp[PeriodCount] = PriodWidth[k];
                    HighVaildTemp[PeriodCount] = IsHighVaild[k];
                    PeriodOffsetWord[k] = PeriodCount;

                    PeriodCount++;
                    // The limit keeps class numbers in the range 0 to 14, which fit the 4-bit
                    // slots of VaildByte.
                    if (PeriodCount > 15)
                    {
                        //内存溢出
                        return false;
                    }
                }
            }

            int[] PeriodTempCut = new int[200];
            int[] HighVaildTempCut = new int[200];
            int PeriodSum = 0;
            int HighVaildSum = 0;
            int PeriodLenSum = 0;
            int j = 0;
            int l = 0;

            for (j = 0; j < PeriodCount; j++)
            {
                PeriodSum = 0;
                HighVaildSum = 0;
                PeriodLenSum = 0;

                for (l = 0; l < TotalCount; l++)
                {
                    if (PeriodOffsetWord[l] == j)
                    {
                        PeriodSum += PriodWidth[l];
                        HighVaildSum += IsHighVaild[l];
                        PeriodLenSum++;
                    }
                }
                // Every class contains at least the pair that created it, so PeriodLenSum is never
                // zero here.
                PeriodTempCut[j] = PeriodSum / PeriodLenSum;
                HighVaildTempCut[j] = HighVaildSum / PeriodLenSum;
            }

            int[] PeriodTemp2 = new int[200];

            int PeriodTempH = 0;
            int m1 = 0;
            for (m1 = 0; m1 < PeriodCount; m1++)
            {
                PeriodTempH = PeriodTempCut[m1];
                // Integer scaling by 100/217: an average of 2250 becomes 225000 / 217 = 1036.
                PeriodTempH *= 100;
                PeriodTempH /= 217;
                PeriodTemp2[m1] = PeriodTempH;
            }

            PeriodTempH = EndPulseValue;
            PeriodTempH *= 100;
            PeriodTempH /= 217;
            EndPulseValueAVR = PeriodTempH;

            CommpressPeriodLen = PeriodCount;
            CommpressAvaildLen = TotalCount;


            //创建还原数据
            for (int tempi = 0; tempi < 1000; tempi++)
            {
                DownByte[tempi] = 0;
            }

            ControlByte[7] = (byte)Frequency;
            ControlByte[10] = (byte)PeriodCount;

            AvaildCount = ControlByte[10];

            // A pair count above 0x100 is split into a flag bit in byte 9 and the remainder in
            // byte 11, and the byte casts keep only the low 8 bits.
            if (CommpressAvaildLen > 0x100)
            {
                ControlByte[9] |= 0x02;
                ControlByte[11] = (byte)(CommpressAvaildLen - 0x100);
            }
            else
            {
                ControlByte[11] = (byte)(CommpressAvaildLen);
            }

            for (int tempi = 0; tempi < PeriodCount; tempi++)
            {
                // Values are stored as big-endian byte pairs, so a period of 2250 is stored as
                // 0x08, 0xCA.
                PeriodByte[tempi * 4] = (byte)(PeriodTempCut[tempi] / 0x100);
                PeriodByte[tempi * 4 + 1] = (byte)(PeriodTempCut[tempi] % 0x100);

                PeriodByte[tempi * 4 + 2] = (byte)(HighVaildTempCut[tempi] / 0x100);
                PeriodByte[tempi * 4 + 3] = (byte)(HighVaildTempCut[tempi] % 0x100);


                PeriodByteAVR[tempi * 4] = (byte)(PeriodTemp2[tempi] / 0x100);
                PeriodByteAVR[tempi * 4 + 1] = (byte)(PeriodTemp2[tempi] % 0x100);

                PeriodByteAVR[tempi * 4 + 2] = (byte)(HighVaildTempCut[tempi] / 0x100);
                PeriodByteAVR[tempi * 4 + 3] = (byte)(HighVaildTempCut[tempi] % 0x100);
            }

            PeriodByteAVR[PeriodCount * 4] = (byte)(EndPulseValueAVR / 0x100);
            PeriodByteAVR[PeriodCount * 4 + 1] = (byte)(EndPulseValueAVR % 0x100);

            int CompressDataUtilCount = 0;
            int ControlTemp = 0;
            // Even pairs add their class times 0x10 and odd pairs add their class into the zeroed
            // VaildByte, so classes 0, 1, 1, 2 pack as 0x01, 0x12.
            for (int tempi = 0; tempi < TotalCount; tempi++)
            {
                ControlTemp = tempi / 2;
                if ((tempi % 2) == 0)
                {
                    VaildByte[ControlTemp] += (byte)((PeriodOffsetWord[tempi] & 0x000F) * 0x10);
                }
                else
                {
                    VaildByte[ControlTemp] += (byte)((PeriodOffsetWord[tempi] & 0x000F));
                }
                CompressDataUtilCount = ControlTemp;
            }

            // The byte count is the last index plus one, which is half the pair count rounded up:
            // 33 pairs give 17 bytes.
            CompressDataUtilCount++;
            CommpressDataLen = CompressDataUtilCount;

            // The reported size is the index bytes plus 4 bytes per class plus 14.
            AddString("Totoal Encode Type:" + (CompressDataUtilCount + PeriodCount * 4 + 14).ToString() + "Bytes!Type count is " + PeriodCount.ToString());

            return (true);
        }

        /// <summary>
        /// 对编码数据进行解压，获取按键测试功能所需数据
        /// </summary>
        /// <returns></returns>
        private int Unpack()
        {
            // Rebuilds TestData from ControlByte, PeriodByte and VaildByte. Each class's high time
            // is period × ratio / 5000, or / 10000 when the ratio is flagged, and the low time is
            // the rest of the period. Each pair then takes its class from its nibble, and the end
            // pulse is appended. Sets TestPulseCount and TestFrequency and returns 1.
            int PeriodCount = 0;
            int PluseCount = 0;
            int[] HighVaildTemp = new int[16];
            int[] PeriodTemp = new int[16];
            int[] PeriodUnpack = new int[250];

            for (int i = 0; i < 500; i++)
            {
                TestData[i] = 0;
            }

            PeriodCount = ControlByte[10];
            PluseCount = ((ControlByte[9] & 0x01) * 0x100) + ControlByte[11];

            int[] PeriodHighVaildInt = new int[32];

            for (int i = 0; i < PeriodCount; i++)
            {
                PeriodTemp[i] = PeriodByte[i * 4] * 0x100 + PeriodByte[i * 4 + 1];
                HighVaildTemp[i] = PeriodByte[i * 4 + 2] * 0x100 + PeriodByte[i * 4 + 3];
                if ((HighVaildTemp[i] & 0x8000) == 0x0000)
                {
                    // Integer math truncates: a period of 2250 with ratio 1248 gives 2250 × 1248 /
                    // 5000 = 561 high and 1689 low, one off the learned 562 and 1688.
                    PeriodHighVaildInt[i * 2] = (PeriodTemp[i] * HighVaildTemp[i] / 5000);
                }
                else
                {
                    HighVaildTemp[i] &= 0x7FFF;
                    PeriodHighVaildInt[i * 2] = (PeriodTemp[i] * HighVaildTemp[i] / 10000);
                }
                PeriodHighVaildInt[i * 2 + 1] = PeriodTemp[i] - PeriodHighVaildInt[i * 2];
            }

            int TestCompressTemp = 0;
            for (int i = 0; i < PluseCount; i++)
            {
                TestCompressTemp = i / 2;
                if ((i % 2) == 0)
                {
                    int sTemp = (VaildByte[TestCompressTemp] & 0xF0) >> 0x04;
                    PeriodUnpack[i] = PeriodTemp[sTemp];
                    TestData[i * 2] = PeriodHighVaildInt[sTemp * 2];
                    TestData[i * 2 + 1] = PeriodUnpack[i] - PeriodHighVaildInt[sTemp * 2];
                }
                else
                {
                    int wTemp = VaildByte[TestCompressTemp] & 0x0F;
                    PeriodUnpack[i] = PeriodTemp[wTemp];
                    TestData[i * 2] = PeriodHighVaildInt[wTemp * 2];
                    TestData[i * 2 + 1] = PeriodUnpack[i] - PeriodHighVaildInt[wTemp * 2];
                }
                // After the loop TestPulseCount is 2 × pairs - 1. The next two statements raise it
                // to 2 × pairs, store the end pulse at that index and finish at 2 × pairs + 1. For
                // 33 pairs: 65, then 66, then TestData[66] holds the end pulse and the count is
                // 67.
                TestPulseCount = i * 2 + 1;
            }

            TestPulseCount++;
            TestData[TestPulseCount++] = EndPulseValue;

            TestFrequency = FrequencySTM32;

            return (1);
        }

        /// <summary>
        /// 判断是否是数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private int IsNumeric(string str)
        {
            // Returns the integer value of a string of digits with an optional leading minus sign,
            // and 0 for null or anything else, so 0 is returned both for "0" and for non-numbers.
            // int.Parse throws OverflowException for a digit string outside the int range.
            if (str == null)
            {
                return 0;
            }
            if (System.Text.RegularExpressions.Regex.IsMatch(str, @"^-?\d+$"))
            {
                //对于匹配字符串
                return int.Parse(str);
            }
            return 0;
        }

        //编辑学习红外码
        #region 确定按钮点击事件
        /// <summary>
        /// 确定按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Okbutton_Click(object sender, EventArgs e)
        {
            // In ModifyIRCode mode it saves and then closes the form whatever the outcome. In
            // NewIRCode mode it saves and keeps the form open for the next function. Other modes
            // do nothing.
            if (OpMode == "ModifyIRCode")
            {
                SaveModifyIRCode();
                this.Close();
            }
            else if(OpMode == "NewIRCode")
            {
                SaveNewIRCode();
            }
        }

        /// <summary>
        /// Checks and prepares an edited code. It refuses while a capture is running, with fewer
        /// than 5 pulses, with an empty name, or with a name already used under EEName unless that
        /// name is the current FunctionName. Only when AllModifyflag is set does it convert the
        /// data with RecallData and set IsOk. Exceptions are shown and not rethrown.
        /// </summary>
        private void SaveModifyIRCode()
        {
            try
            {
                IsOk = false;

                if (Learnbutton.Text == "学习中" || Learnbutton.Text == "Learning")
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "学习模式，无法保存数据！", "Learning mode, can't save the data!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                string str = string.Empty;
                // The database object is only queried here, to check whether the name already
                // exists.
                IRConfigDataBase ircdb = new IRConfigDataBase("IRConfig");
                //获取红外码名称
                //判断要修改的关键控制数据项是否在数据库中已经存在，如果是则弹出警告对话框，提示关键控制数据项必须唯一

                str = Fname.Text.Trim();

                if (TestPulseCount < 5)
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "你还没有学习红外码", "You have not learned a IR coding!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                if (Fname.Text.Trim() == "")
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "请重新输入一个有效的功能名!", "Please re-enter a valid function name!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
               
                // Keeping the original name passes even though that name already exists.
                if (ircdb.IsItemExist("EEFunction", EEName, str) && FunctionName != str)
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "该功能已经存在于“" + EEName + "”，请重新命名! ", "The function name already exists in the“" + EEName + "”，Please rename!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                FunctionName = str;

                if (AllModifyflag)
                {
                    // Because the flag is cleared before RecallData, LearnIR_FormClosing will not
                    // prompt again for this data whether or not the conversion succeeds.
                    AllModifyflag = false;

                    if (RecallData())
                    {
                        IsOk = true;
                    }
                    else
                    {
                        MessageBoxClass.Show(MainWindow.Language_flag, "编码学习不全，请重新学习!", "Encoding learning is not complete, please study again", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                }
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
            }
        }

        /// <summary>
        /// Runs the same checks as SaveModifyIRCode, except that any existing name is rejected.
        /// After a successful RecallData it calls IRConfigFrom.AddNewIRCode and reports the result
        /// in RecBuf.
        /// </summary>
        private void SaveNewIRCode()
        {
            try
            {
                IsOk = false;

                if (Learnbutton.Text == "学习中" || Learnbutton.Text == "Learning")
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "学习模式，无法保存数据！", "Learning mode, can't save the data!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                string str = string.Empty;
                IRConfigDataBase ircdb = new IRConfigDataBase("IRConfig");
                //获取红外码名称
                //判断要保存的关键控制数据项是否在数据库中已经存在，如果是则弹出警告对话框，提示关键控制数据项必须唯一

                str = Fname.Text.Trim();

                if (TestPulseCount < 5)
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "你还没有学习红外码", "You have not learned a IR coding!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                if (Fname.Text.Trim() == "")
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "请重新输入一个有效的功能名!", "Please re-enter a valid function name!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                if (ircdb.IsItemExist("EEFunction", EEName, str))
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "该功能已经存在于“" + EEName + "”，请重新命名! ", "The function name already exists in the“" + EEName + "”，Please rename!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                FunctionName = str;

                if (AllModifyflag)
                {
                    AllModifyflag = false;

                    if (RecallData())
                    {
                        IsOk = true;
                    }
                    else
                    {
                        MessageBoxClass.Show(MainWindow.Language_flag, "编码学习不全，请重新学习!", "Encoding learning is not complete, please study again", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    // The result of AddNewIRCode only decides which message is shown in RecBuf.
                    if (IRConfigFrom.AddNewIRCode())
                    {
                        RecBuf.Text = MessageString._String(MainWindow.Language_flag, "功能[ " + FunctionName + " 】保存成功！ 点击【学习】按钮使其显示【学习中】，开始学习下一个功能",
                        "Function [ " + FunctionName + " ] saving succeed!Click on the button [ learn ] make it display [ learning ] to start learning a next function");
                    }
                    else
                    {
                        RecBuf.Text = MessageString._String(MainWindow.Language_flag, "功能[ " + FunctionName + " 】保存失败！ ", "Function [ " + FunctionName + " ] saving failed!");
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
            }
        }
        #endregion
        #region  窗体关闭事件
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void LearnIR_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Offers to save while AllModifyflag is set. Yes saves only in NewIRCode mode, and in
            // any mode the close is cancelled when IsOk is false after that.
            if (this.AllModifyflag)
            {
                DialogResult dr = MessageBoxClass.Show(MainWindow.Language_flag, "学习码已经发生改变，保存它？", "IR learning code have changed, want to save it?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {

                    if (OpMode == "NewIRCode")
                    {
                        SaveNewIRCode();
                    }

                    if (!IsOk)
                    {
                        e.Cancel = true;
                    }

                }
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container; device handles are not touched here, since
        /// CloseCommunications releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It creates the controls, applies the localized resources, wires
        /// the OK, Cancel, Learn and Test clicks plus Load and FormClosing, and sets QueryTime to
        /// 500 ms. CorrectWAVE and DownCK start checked, so pair snapping and the packet download
        /// test are on by default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LearnIR));
            this.Okbutton = new System.Windows.Forms.Button();
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.Learnbutton = new System.Windows.Forms.Button();
            this.LIR_sB = new System.Windows.Forms.StatusBar();
            this.USB_Tips_Find = new System.Windows.Forms.StatusBarPanel();
            this.CorrectWAVE = new System.Windows.Forms.CheckBox();
            this.Fname = new System.Windows.Forms.TextBox();
            this.功能名_label = new System.Windows.Forms.Label();
            this.Stime = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.RecBuf = new System.Windows.Forms.RichTextBox();
            this.QueryTime = new System.Windows.Forms.Timer(this.components);
            this.Testbutton = new System.Windows.Forms.Button();
            this.DownCK = new System.Windows.Forms.CheckBox();
            this.lBox = new System.Windows.Forms.ListBox();
            this.button2 = new System.Windows.Forms.Button();
            this.EnLength = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.USB_Tips_Find)).BeginInit();
            this.SuspendLayout();
            // 
            // Okbutton
            // 
            this.Okbutton.AccessibleDescription = null;
            this.Okbutton.AccessibleName = null;
            resources.ApplyResources(this.Okbutton, "Okbutton");
            this.Okbutton.BackColor = System.Drawing.Color.Transparent;
            this.Okbutton.BackgroundImage = null;
            this.Okbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Okbutton.Font = null;
            this.Okbutton.Name = "Okbutton";
            this.Okbutton.UseVisualStyleBackColor = false;
            this.Okbutton.Click += new System.EventHandler(this.Okbutton_Click);
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.AccessibleDescription = null;
            this.Cancelbutton.AccessibleName = null;
            resources.ApplyResources(this.Cancelbutton, "Cancelbutton");
            this.Cancelbutton.BackColor = System.Drawing.Color.Transparent;
            this.Cancelbutton.BackgroundImage = null;
            this.Cancelbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Cancelbutton.Font = null;
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.UseVisualStyleBackColor = false;
            this.Cancelbutton.Click += new System.EventHandler(this.Cancelbutton_Click);
            // 
            // Learnbutton
            // 
            this.Learnbutton.AccessibleDescription = null;
            this.Learnbutton.AccessibleName = null;
            resources.ApplyResources(this.Learnbutton, "Learnbutton");
            this.Learnbutton.BackColor = System.Drawing.Color.Transparent;
            this.Learnbutton.BackgroundImage = null;
            this.Learnbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Learnbutton.Font = null;
            this.Learnbutton.Name = "Learnbutton";
            this.Learnbutton.UseVisualStyleBackColor = false;
            this.Learnbutton.Click += new System.EventHandler(this.Learnbutton_Click);
            // 
            // LIR_sB
            // 
            this.LIR_sB.AccessibleDescription = null;
            this.LIR_sB.AccessibleName = null;
            resources.ApplyResources(this.LIR_sB, "LIR_sB");
            this.LIR_sB.BackgroundImage = null;
            this.LIR_sB.Cursor = System.Windows.Forms.Cursors.Default;
            this.LIR_sB.Font = null;
            this.LIR_sB.Name = "LIR_sB";
            this.LIR_sB.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.USB_Tips_Find});
            this.LIR_sB.ShowPanels = true;
            // 
            // USB_Tips_Find
            // 
            resources.ApplyResources(this.USB_Tips_Find, "USB_Tips_Find");
            this.USB_Tips_Find.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.USB_Tips_Find.Icon = null;
            // 
            // CorrectWAVE
            // 
            this.CorrectWAVE.AccessibleDescription = null;
            this.CorrectWAVE.AccessibleName = null;
            resources.ApplyResources(this.CorrectWAVE, "CorrectWAVE");
            this.CorrectWAVE.BackColor = System.Drawing.Color.Transparent;
            this.CorrectWAVE.BackgroundImage = null;
            this.CorrectWAVE.Checked = true;
            this.CorrectWAVE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CorrectWAVE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CorrectWAVE.Font = null;
            this.CorrectWAVE.Name = "CorrectWAVE";
            this.CorrectWAVE.UseVisualStyleBackColor = false;
            // 
            // Fname
            // 
            this.Fname.AccessibleDescription = null;
            this.Fname.AccessibleName = null;
            resources.ApplyResources(this.Fname, "Fname");
            this.Fname.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Fname.BackgroundImage = null;
            this.Fname.Font = null;
            this.Fname.Name = "Fname";
            // 
            // 功能名_label
            // 
            this.功能名_label.AccessibleDescription = null;
            this.功能名_label.AccessibleName = null;
            resources.ApplyResources(this.功能名_label, "功能名_label");
            this.功能名_label.BackColor = System.Drawing.Color.Transparent;
            this.功能名_label.Font = null;
            this.功能名_label.Name = "功能名_label";
            // 
            // Stime
            // 
            this.Stime.AccessibleDescription = null;
            this.Stime.AccessibleName = null;
            resources.ApplyResources(this.Stime, "Stime");
            this.Stime.BackgroundImage = null;
            this.Stime.Font = null;
            this.Stime.Name = "Stime";
            // 
            // button1
            // 
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackgroundImage = null;
            this.button1.Font = null;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // RecBuf
            // 
            this.RecBuf.AccessibleDescription = null;
            this.RecBuf.AccessibleName = null;
            resources.ApplyResources(this.RecBuf, "RecBuf");
            this.RecBuf.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.RecBuf.BackgroundImage = null;
            this.RecBuf.Cursor = System.Windows.Forms.Cursors.Default;
            this.RecBuf.Name = "RecBuf";
            this.RecBuf.ReadOnly = true;
            // 
            // QueryTime
            // 
            this.QueryTime.Interval = 500;
            this.QueryTime.Tick += new System.EventHandler(this.QueryTime_Tick);
            // 
            // Testbutton
            // 
            this.Testbutton.AccessibleDescription = null;
            this.Testbutton.AccessibleName = null;
            resources.ApplyResources(this.Testbutton, "Testbutton");
            this.Testbutton.BackColor = System.Drawing.Color.Transparent;
            this.Testbutton.BackgroundImage = null;
            this.Testbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Testbutton.Font = null;
            this.Testbutton.Name = "Testbutton";
            this.Testbutton.UseVisualStyleBackColor = false;
            this.Testbutton.Click += new System.EventHandler(this.Testbutton_Click);
            // 
            // DownCK
            // 
            this.DownCK.AccessibleDescription = null;
            this.DownCK.AccessibleName = null;
            resources.ApplyResources(this.DownCK, "DownCK");
            this.DownCK.BackgroundImage = null;
            this.DownCK.Checked = true;
            this.DownCK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DownCK.Font = null;
            this.DownCK.Name = "DownCK";
            this.DownCK.UseVisualStyleBackColor = true;
            // 
            // lBox
            // 
            this.lBox.AccessibleDescription = null;
            this.lBox.AccessibleName = null;
            resources.ApplyResources(this.lBox, "lBox");
            this.lBox.BackgroundImage = null;
            this.lBox.Font = null;
            this.lBox.FormattingEnabled = true;
            this.lBox.Name = "lBox";
            // 
            // button2
            // 
            this.button2.AccessibleDescription = null;
            this.button2.AccessibleName = null;
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackgroundImage = null;
            this.button2.Font = null;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // EnLength
            // 
            this.EnLength.AccessibleDescription = null;
            this.EnLength.AccessibleName = null;
            resources.ApplyResources(this.EnLength, "EnLength");
            this.EnLength.Font = null;
            this.EnLength.Name = "EnLength";
            // 
            // LearnIR
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.Fname);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.Stime);
            this.Controls.Add(this.lBox);
            this.Controls.Add(this.DownCK);
            this.Controls.Add(this.Testbutton);
            this.Controls.Add(this.CorrectWAVE);
            this.Controls.Add(this.EnLength);
            this.Controls.Add(this.RecBuf);
            this.Controls.Add(this.功能名_label);
            this.Controls.Add(this.LIR_sB);
            this.Controls.Add(this.Learnbutton);
            this.Controls.Add(this.Cancelbutton);
            this.Controls.Add(this.Okbutton);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LearnIR";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.LearnIR_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LearnIR_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.USB_Tips_Find)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button Okbutton;
        private System.Windows.Forms.Button Cancelbutton;
        private System.Windows.Forms.Button Learnbutton;
        private System.Windows.Forms.StatusBar LIR_sB;
        private System.Windows.Forms.StatusBarPanel USB_Tips_Find;
        private System.Windows.Forms.TextBox Fname;
        /// <summary>
        /// Output area, read-only from the designer; AddString appends to it and ClearString
        /// empties it.
        /// </summary>
        private System.Windows.Forms.RichTextBox RecBuf;
        /// <summary>
        /// A Windows Forms timer, so QueryTime_Tick runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer QueryTime;
        private System.Windows.Forms.Button Testbutton;
        /// <summary>
        /// When checked, Testbutton_Click sends TestData as a packet download instead of the single
        /// test command.
        /// </summary>
        private System.Windows.Forms.CheckBox DownCK;
        /// <summary>
        /// When checked, SetReceiveValue snaps pulse pairs to fixed widths before printing and
        /// encoding them.
        /// </summary>
        private System.Windows.Forms.CheckBox CorrectWAVE;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListBox lBox;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox Stime;
        private System.Windows.Forms.Label EnLength;
        public System.Windows.Forms.Label 功能名_label;

        #endregion
    }
}
