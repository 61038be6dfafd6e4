/*
 * Serves as the tool's main window: docked panes, menus, the recent-file list, language choice,
 * download requests and the status strip all go through it. The constructor builds the designer
 * controls and copies the dock panel, status strip, progress bars and the ten recent-file menu
 * items into static fields, so static methods and other classes can reach them. On Load each pane
 * form is created, then LoadLastFile reads the software config database, fills the recent list,
 * sets the language and may reopen the last config file through LoadDataBase, which calls
 * UpdateRecentFiles. Panes use a static "showed" flag each: the first request docks the form,
 * later ones unhide and activate it. The two bus write callbacks add rows to the debug pane, and
 * closing is refused while a download runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.IO;
using MiteTor;
using static MiteTor.ControlDelegateClass;
using System.Globalization;
using System.Threading;
using System.Diagnostics;
using System.Resources;
using EIBA.Interop.Falcon;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace test_program_for_Falcon
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Per-pane flags that start false and turn true the first time the pane is docked with
        /// Show(dockPanel, state). After that the code unhides and activates the pane instead of
        /// docking it again. They are static so static helpers such as ErrorList or DownloadAll
        /// share them with the instance click handlers.
        /// </summary>
        static bool IsIRConfigShowed = false;
        static bool IsDownloadShowed = false;
        static bool IsHomePageShowed = false;
        static bool IsDataBaseTestShowed = false;
        static bool IsDebugShowed = false;
        static bool IsErrorListShowed = false;
        static bool IsPropertyShowed = false;

        /// <summary>
        /// connectflag decides whether FormClosing calls DisconnectBus. Language_flag picks the
        /// language: the code passes Chinese text first and English second to MessageString._String
        /// and MessageBoxClass.Show, and it becomes true when the stored language code is "CH".
        /// </summary>
        public static bool connectflag = false;
        public static bool Language_flag = true;
       
        /// <summary>
        /// Static copies of designer controls. They are filled in the constructor, so they stay
        /// null until a MainWindow has been constructed, and they refer to the most recently
        /// constructed one.
        /// </summary>
        public static DockPanel StaticdockPanel;
        public static ToolStripStatusLabel OprationStatusStatic = null;
        public static StatusStrip OPStatusStripStatic = null;
       /// <summary>
       /// Created in MainWindow_Load. Every static helper and callback that touches it fails with a
       /// null reference if it runs before Load.
       /// </summary>
       public static  IRConfigFrom _IRConfigFrom;
       
       DataBaseTestForm _DataBaseTestForm;

       public static DownloadForm _DownloadForm;

       /// <summary>
       /// Slot 0 holds the last opened config path and slot 1 holds the stored language code, "CH"
       /// or "EN". Both are written to row 1 of the SoftwareConfig database.
       /// </summary>
       public static string[] LastConfigImformation = new string[2];
       /// <summary>
       /// Parallel ten-slot arrays with slot 0 newest. UpdateRecentFiles and LoadLastFile keep the
       /// path, its load time and the menu item of the same index in step.
       /// </summary>
       public static string[] RecentFils = new string[10];
       public static DateTime[] RecentFilsLoadTime = new DateTime[10];
       /// <summary>
       /// Maps each recent-file slot index to its menu item. It is filled in the constructor after
       /// InitializeComponent.
       /// </summary>
       public static ToolStripMenuItem[] fileToolStripMenuItem = new ToolStripMenuItem[10];
       HomePageForm _HomePageForm;

       public static DebugForm _DebugForm;
       
       static ErrorListForm _ErrorListForm;

       static PropertyForm _PropertyForm;
       
       private ConfirmedGroupDataClass _ptrConfirmedGroupData;
              
        public static IGroupDataTransfer _ptrGroupDataTransfer;
        private GroupDataClass _ptrGroupData;
        private NetworkManagementClass _xNetworkManagementCallback;
        public ResourceManager rm;

        #region GroupDataWrite Listening
        public static UserMessageClass _ptrUserMessage;
        public static IMemoryAccess _ptrMemoryAccess;
        public static IMemoryAccess2 _ptrMemoryAccess2;
        public static string _sConnectionParameter;
        public static Guid m_guidEdi;
      
        #endregion
        /// <summary>
        /// Supplies the priority text in the Falcon callbacks.
        /// </summary>
        private FalconDemoHelper objFalconDemoHelper = null;
        public int _nGroupDataWritePriority;
        public int _nGroupDataWriteRoutingCount = 0;
        public string _sGroupDataWriteData;
        public string _sGroupDataWriteGroupAddress;
        public bool _bGroupDataWriteLessthan7bits;
        public bool _SendGrouddata = false;
        public bool Grouddata_on_ff_flag = false;

        public                      bool Grouddata_keep_cancel_flag = false;
        public string Grouddata_string="0";

        //Variable for GroupDataRead
        public int _nGroupDataReadPriority;
        public int _nGroupDataReadRoutingCount = 0;
        public string _sGroupDataReadGroupAddress;

       public int[, ] ReadyDownBuf = new int[2000, 15];
        public int ReadyDownCount;
        /// <summary>
        /// Static handles to the two status-strip progress bars, used by the SetOprationProgressBar
        /// helpers.
        /// </summary>
        public static ToolStripProgressBar OPToolStripProgressBar1Static;
        public static ToolStripProgressBar OPToolStripProgressBar2Static;

        /// <summary>
        /// Started in MainWindow_Load and stopped in MainWindow_FormClosing; the elapsed time goes
        /// into the closing line of the log file.
        /// </summary>
        private Stopwatch RunTime = new Stopwatch();
        /// <summary>
        /// Holds the routing count of the last group write seen by either write callback.
        /// </summary>
        int RoutCount;
        public bool Application_download_flag;
        private string local_phyaddrAndName = "";
        private string Prio_str = "";

        private delegate void GetString(string text);

        public MainWindow()
        {
          
            objFalconDemoHelper = new FalconDemoHelper();

            #region GroupDataWrite Listening
            // Created before InitializeComponent, so this object exists before any designer event
            // can fire.
            _xNetworkManagementCallback = new NetworkManagementClass();
            #endregion

            InitializeComponent();
            // The theme is set before any pane is shown on the dock panel.
            dockPanel1.Theme = new DockTheme();
            
            // These copies must come after InitializeComponent, because before it the designer
            // fields are null and the statics would stay null.
            StaticdockPanel = dockPanel1;
            OprationStatusStatic = this.OprationStatus;
            OPStatusStripStatic = this.OprationStatusStrip;
            OPToolStripProgressBar1Static = this.OprationProgressBar1;
            OPToolStripProgressBar2Static = this.OprationProgressBar2;


            // Lets the recent-file code address menu items by slot index, from file0 at index 0 to
            // file9 at index 9.
            fileToolStripMenuItem[0] = this.file0ToolStripMenuItem;
            fileToolStripMenuItem[1] = this.file1ToolStripMenuItem;
            fileToolStripMenuItem[2] = this.file2ToolStripMenuItem;
            fileToolStripMenuItem[3] = this.file3ToolStripMenuItem;
            fileToolStripMenuItem[4] = this.file4ToolStripMenuItem;
            fileToolStripMenuItem[5] = this.file5ToolStripMenuItem;
            fileToolStripMenuItem[6] = this.file6ToolStripMenuItem;
            fileToolStripMenuItem[7] = this.file7ToolStripMenuItem;
            fileToolStripMenuItem[8] = this.file8ToolStripMenuItem;
            fileToolStripMenuItem[9] = this.file9ToolStripMenuItem;

            

            
        }

        /// <summary>
        /// Fills the recent-file slots, sets the language and reopens the last config. If the
        /// application config file can't be loaded, it creates the file, takes the language from
        /// the installed UI culture, stores it and returns, leaving the recent menu untouched.
        /// Otherwise it reads the last-config and recent-files tables, fills slots by their ID
        /// column, shows the matching menu items, sets Language_flag from the stored code and
        /// reopens the last path when one is stored.
        /// </summary>
        private void LoadLastFile()
        {
            int i = 0;

            // Blanks every slot first, so the early-return branch leaves no null entries. The
            // loaded branch then replaces the array, and null and empty are treated alike by the
            // menu loops.
            for (i = 0; i < 10; i++)
            {
                RecentFils[i] = string.Empty;
            }
            // The application config sits next to the executable. A false result sends the code
            // down the first-run branch below.
            if (IRConfigDataBase.LoadFileApplicationConfig(AppDomain.CurrentDomain.BaseDirectory + "\\LastConfig.SoftwareConfig", "<config-file-password>") == false)
            {
                IRConfigDataBase.CreateApplicationConfigFile(AppDomain.CurrentDomain.BaseDirectory + "\\LastConfig.SoftwareConfig", "<config-file-password>");
                // Only these Chinese culture names select Chinese. For example zh-TW gives true,
                // while en-US or any other name gives false.
                switch (CultureInfo.InstalledUICulture.Name)
                {

                    case "zh-CN": Language_flag = true; break;
                    case "zh-MO": Language_flag = true; break;
                    case "zh-CHT": Language_flag = true; break;
                    case "zh-CHS": Language_flag = true; break;
                    case "zh-TW": Language_flag = true; break;
                    case "zh-SG": Language_flag = true; break;
                    case "zh-HK": Language_flag = true; break;
                    default: Language_flag = false; break;
                }
                // Checks the matching language menu item, sets the thread's UI culture and
                // reapplies resources before the choice is stored.
                Switchlanguages();
                // The new file holds "CH"; the language just picked is stored as the Language menu does.
                LastConfigImformation[1] = MessageString._String(Language_flag, "CH", "EN");
                // Writes the code into row 1 of the SoftwareConfig database, the same row the
                // Language menu handlers update.
                new IRConfigDataBase("SoftwareConfig").ExecuteUpdate("UpdateLanguageCongig", LastConfigImformation[1], 1);
                // This branch skips the recent-file menu and the reopen step, so the menu items
                // keep the visibility the designer resources gave them.
                return;
            }

            // A fresh array of nulls. Slots with no row in the table stay null and are hidden by
            // the loop below.
            RecentFils = new string[10];
            IRConfigDataBase IRConfig = new IRConfigDataBase("SoftwareConfig");

            DataTable dtLastConfigtable = IRConfig.ExecuteInquire("LastConfigtable", null);
            DataTable dtRecentFilestable = IRConfig.ExecuteInquire("RecentFilestable", null);


            DataRow[] recentFileRows = dtRecentFilestable.Select();
            DataRow[] lastConfigRows = dtLastConfigtable.Select();
            // Each row's ID column is its slot index, so IDs must lie between 0 and 9. A value
            // outside that range throws out of LoadLastFile into MainWindow_Load's catch, which
            // skips the debug pane show.
            foreach (System.Data.DataRow r in recentFileRows)
            {
                i = Convert.ToInt32(r["ID"].ToString());
                RecentFils[i] = r["Files"].ToString();
                RecentFilsLoadTime[i] = Convert.ToDateTime(r["LoadDate"]);
            }
            // The last-config table must hold at least one row. Only its first row is read, for
            // the path and the language code.
            LastConfigImformation[0] = lastConfigRows[0]["Files"].ToString();
            LastConfigImformation[1] = lastConfigRows[0]["Language"].ToString();




            // A non-empty slot shows its path as the item text and its load time as the tooltip. A
            // null or empty slot hides its item.
            for (i = 0; i < 10; i++)
            {
                if (RecentFils[i] != null && RecentFils[i] != string.Empty)
                {
                    fileToolStripMenuItem[i].Text = RecentFils[i];
                    fileToolStripMenuItem[i].ToolTipText = RecentFilsLoadTime[i].ToString();
                    fileToolStripMenuItem[i].Visible = true;

                }
                else
                {
                    fileToolStripMenuItem[i].Visible = false;
                }
            }

            // Any value other than exactly "CH", an empty one included, selects English.
            if (LastConfigImformation[1] == "CH")
            {
                Language_flag = true;
            }
            else
            {
                Language_flag = false;
            }

            Switchlanguages();

            // An empty stored path means nothing is reopened. Otherwise LoadDataBase may move the
            // path to slot 0 through UpdateRecentFiles.
            if (LastConfigImformation[0] != string.Empty)
            {
                this.LoadDataBase(LastConfigImformation[0]);

                // Redraws the menu from the arrays after LoadDataBase, so it matches whatever
                // order the reopen left.
                for (i = 0; i < 10; i++)
                {
                    if (RecentFils[i] != null && RecentFils[i] != string.Empty)
                    {
                        fileToolStripMenuItem[i].Text = RecentFils[i];
                        fileToolStripMenuItem[i].ToolTipText = RecentFilsLoadTime[i].ToString();
                        fileToolStripMenuItem[i].Visible = true;

                    }
                    else
                    {
                        fileToolStripMenuItem[i].Visible = false;
                    }
                }

            }
        }
      
        /// <summary>
        /// Puts a path at the top of the recent list, persists it along with the stored language,
        /// and refreshes the menu. A path already in the list moves up from its slot; otherwise
        /// slot 9 is dropped. Example: with A in slot 0 and B in slot 1, opening C gives C, A, B,
        /// and opening B then gives B, C, A.
        /// </summary>
        public static void UpdateRecentFiles(string files,DateTime loadDateTime)
        {
            int i= 0;
            // A new database wrapper on the SoftwareConfig store, used for both the last-config
            // row and the recent-file rows.
            IRConfigDataBase IRConfig = new IRConfigDataBase("SoftwareConfig");
            
            // The language the menu stored last is kept; the running one only fills an empty value.
            if (string.IsNullOrEmpty(LastConfigImformation[1]))
                LastConfigImformation[1] = MessageString._String(Language_flag, "CH", "EN");
            // The path just opened becomes the last config, reopened at the next start.
            LastConfigImformation[0] = files;

            // Row 1 of the last-config table gets both the path and the language code in one
            // update.
            IRConfig.ExecuteUpdate("UpdateCongig", LastConfigImformation[0], LastConfigImformation[1],1);

            // Walks from the path's own slot (9 when it is not listed) down to 0 so each slot copies
            // its predecessor before that predecessor is overwritten. Walking upward would copy the
            // same entry into every slot.
            int from = Array.IndexOf(RecentFils, files);
            // If the path is already in slot 0, from is 0 and only slot 0 is rewritten, with the
            // new load time. If it is absent, from is -1, the walk starts at 9 and the old slot 9
            // entry is lost.
            for (i = from < 0 ? 9 : from; i > -1; i--)
            {
                if (i != 0)
                {
                    RecentFils[i] = RecentFils[i - 1];
                    RecentFilsLoadTime[i] = RecentFilsLoadTime[i - 1];
                }
                else
                {
                    RecentFils[i] = files;
                    RecentFilsLoadTime[i] = loadDateTime;
                }
            }
            // Only non-empty slots are written to the database, each under its slot index as the
            // row key, and their menu items are refreshed at the same time.
            for (i = 0; i < 10; i++)
            {
                if (RecentFils[i] != null && RecentFils[i] != string.Empty)
                {
                    fileToolStripMenuItem[i].Text = RecentFils[i];
                    fileToolStripMenuItem[i].ToolTipText = RecentFilsLoadTime[i].ToString();
                    fileToolStripMenuItem[i].Visible = true;

                    IRConfig.ExecuteUpdate("UpdateRecentFiles", RecentFils[i], RecentFilsLoadTime[i], i);

                }
                else
                {
                    fileToolStripMenuItem[i].Visible = false;
                }
            }
        }

        #region Falcon Demo Func

        /// <summary>
        /// Creates the Falcon connection object through ClassCreatorClass.CreateInstanceLic with a
        /// local-server class context and a license key string. Any failure shows the exception
        /// message and returns null, so callers must check for null before using the connection.
        /// </summary>
        public static IConnectionCustom CreateConnection()
        {
            IConnectionCustom _ptrConnection;

            try
            {
                // license key
                string strLicenseKey = "Demo";
                ClassCreatorClass cc = new ClassCreatorClass(); 
                _ptrConnection = (IConnectionCustom) cc.CreateInstanceLic("Falcon.ConnectionObject",
                    tagCLSCTX.CLSCTX_LOCAL_SERVER, "", strLicenseKey); // add license key


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return null;
            }

            return _ptrConnection;
        }

        /// <summary>
        /// Builds a text line from the address in hex, the routing count, the priority text and the
        /// error flag. For example, address 2561 formats as "0xA01". An exception inside is caught
        /// here and does not leave the handler.
        /// </summary>
        protected virtual void OnGroupDataConfirmationRead(int GroupAddress, int RoutingCnt, Priority Prio, bool bError, object Data)
        {
            try
            {
                string outputString = "GroupDataConfirmationRead: GroupAddress = 0x";
                outputString += GroupAddress.ToString("X");
                outputString += ", RoutingCnt = ";
                outputString += RoutingCnt;
                outputString += ", Priority = ";
                outputString += objFalconDemoHelper.GetBusPriorityText(Prio);
                outputString += ", Error = ";
                outputString += bError;
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Same formatting as the confirmation-read handler, without the error flag. Exceptions are
        /// caught here.
        /// </summary>
        protected virtual void OnGroupDataIndicationRead(int GroupAddress, int RoutingCnt, Priority Prio, object Data)
        {
            try
            {
                string outputString = "GroupDataIndicationRead: GroupAddress = 0x";
                outputString += GroupAddress.ToString("X");
                outputString += ", RoutingCnt = ";
                outputString += RoutingCnt;
                outputString += ", Priority = ";
                outputString += objFalconDemoHelper.GetBusPriorityText(Prio);
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Data must be an Array, or the cast throws and is caught. Each element is written as hex
        /// followed directly by its decimal form: 18 gives "0x1218 ".
        /// </summary>
        protected virtual void OnGroupDataIndicationResponse(int GroupAddress, int RoutingCnt, Priority Prio, object Data)
        {
            try
            {
                string outputString = "GroupDataIndicationResponse: GroupAddress = 0x";
                outputString += GroupAddress.ToString("X");
                outputString += ", RoutingCnt = ";
                outputString += RoutingCnt;
                outputString += ", Priority = ";
                outputString += objFalconDemoHelper.GetBusPriorityText(Prio);
                outputString += ", Data = ";
                Array arr = (Array)Data;

                for (int i = 0; i < arr.GetLength(0); i++)
                {
                    int j = Convert.ToInt32(arr.GetValue(i));
                    outputString += "0x";
                    outputString += j.ToString("X");
                    outputString += arr.GetValue(i).ToString();
                    outputString += " ";
                }
            }
            catch (Exception)
            {
                
            }
        }
        /// <summary>
        /// Counts write indications from the bus. It is kept apart from _DebugForm.Number, which
        /// both write callbacks share.
        /// </summary>
        int number = 0;
        /// <summary>
        /// Turns a group write from the bus into a debug-grid row: the address becomes text through
        /// _IRConfigFrom, only the first data element is shown, read as Int16, and the row is
        /// labelled as coming from the bus. It needs _DebugForm and _IRConfigFrom to exist. If one
        /// is null, or Data is empty or not an Array, the exception is swallowed and no row
        /// appears.
        /// </summary>
        protected virtual void OnGroupDataIndicationWrite(int GroupAddress, int RoutingCnt, Priority Prio, object Data)
        {
            try
            {
                
                number += 1;
                Array arr = (Array)Data;
                // The shared sequence number is raised before the row is added, so the row carries
                // the new value. Both write callbacks number their rows in one series.
                _DebugForm.Number += 1;
                RoutCount = RoutingCnt;
               
                string Priority = objFalconDemoHelper.GetBusPriorityText(Prio);
                string GroupAddress_str = _IRConfigFrom.GroupAddressIntToStr(GroupAddress);
                // Convert.ToInt16 throws for a first element above 32767. That exception is
                // swallowed as well, and no row is added.
                Int16 Convert_int = Convert.ToInt16(arr.GetValue(0));
                string From_or_to = MessageString._String(Language_flag, "来自总线", "From bus");
                _DebugForm.Eyesee_dataGridView_Show(GroupAddress_str, Convert_int.ToString(), _DebugForm.Number, Priority, RoutingCnt.ToString(), "-", From_or_to, false);
            }
            catch (Exception)
            {
            }
        }

        protected virtual void OnGroupDataConfirmationResponse(int GroupAddress, int RoutingCnt, Priority Prio, bool bError, object Data)
        {
            try
            {
                string outputString = "GroupDataConfirmationResponse: GroupAddress = 0x";
                outputString += GroupAddress.ToString("X");
                outputString += ", RoutingCnt = ";
                outputString += RoutingCnt;
                outputString += ", Priority = ";
                outputString += objFalconDemoHelper.GetBusPriorityText(Prio);
                outputString += ", Data = ";
                Array arr = (Array)Data;
                for (int i = 0; i < arr.GetLength(0); i++)
                {
                    outputString += arr.GetValue(i).ToString();
                    outputString += " ";
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Mirror of the indication-write handler for confirmations of the tool's own writes: the
        /// row is labelled as going to the bus, and the local counter is not raised.
        /// </summary>
        protected virtual void OnGroupDataConfirmationWrite(int GroupAddress, int RoutingCnt, Priority Prio, bool bError, object Data)
        {
            try
            {
                _DebugForm.Number += 1;
                Array arr = (Array)Data;
                RoutCount = RoutingCnt;
                string Priority = objFalconDemoHelper.GetBusPriorityText(Prio);
                string GroupAddress_str = _IRConfigFrom.GroupAddressIntToStr(GroupAddress);
                Int16 Convert_int = Convert.ToInt16(arr.GetValue(0));
                string From_or_to = MessageString._String(Language_flag, "到自总线", "To bus");
                _DebugForm.Eyesee_dataGridView_Show(GroupAddress_str, Convert_int.ToString(), _DebugForm.Number, Priority, RoutingCnt.ToString(), "-", From_or_to, false);
            }
            catch (Exception )
            {
                
            }
        }

        /// <summary>
        /// Four message types add their name to the text. Any other type adds nothing before the
        /// data, which is written in hex. An exception shows a message box titled with the window
        /// text.
        /// </summary>
        protected virtual void OnStatus(InternalMessageType MsgType, int Data)
        {
            string outputString = "Status: ";
            try
            {
                switch (MsgType)
                {
                    
                    case InternalMessageType.BcuResetReceived: outputString += "BcuResetReceived"; 
                        break;
                    case InternalMessageType.ReinitializeBcu: outputString += "ReinitializeBcu"; 
                        break;
                    case InternalMessageType.LifeTimeInfo: outputString += "LifeTimeInfo"; 
                        break;
                    case InternalMessageType.QueueOverflow: outputString += "QueueOverflow"; 
                        break;
                }
                outputString += ", Data = " + Data.ToString("X");                
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error getting status from Falcon" + ex.Message, this.Text);
            }
        }

        #endregion

        /// <summary>
        /// Opens the new-database dialog modally. Only when it reports DatabaseCreating is the IR
        /// config pane marked as open, shown or reactivated, and refreshed. The recent-file list is
        /// not updated here, and any exception is swallowed.
        /// </summary>
        private void IRConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NewIRConfigDatabaseForm objNewIRconfigForm = new NewIRConfigDatabaseForm();
                objNewIRconfigForm.ShowDialog();
                if (objNewIRconfigForm.DatabaseCreating == true)
                {
                    _IRConfigFrom.IsOpenIRConfigSuccess = true;

                    if (IsIRConfigShowed == false)
                    {
                        _IRConfigFrom.Show(MainWindow.StaticdockPanel, DockState.Document);
                        IsIRConfigShowed = true;
                    }
                    else
                    {
                        _IRConfigFrom.IsHidden = false;
                        _IRConfigFrom.Activate();

                    }

                    _IRConfigFrom.RefreshManager();

                }
            }
            catch { }
        }
        
      
        /// <summary>
        /// The toolbar's new-file entry runs the same code as the File menu entry.
        /// </summary>
        private void NewIRConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IRConfigToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Runs the load dialog modally and, if it reports LoadFlag, shows or reactivates the IR
        /// config pane and refreshes it. Exceptions are swallowed, and the recent list is not
        /// touched on this path.
        /// </summary>
        private void OpentoolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                IRDatabaseLoadForm objIRConfigLoadForm = new IRDatabaseLoadForm();
                objIRConfigLoadForm.ShowDialog();

                if (objIRConfigLoadForm.LoadFlag == true)
                {
                    _IRConfigFrom.IsOpenIRConfigSuccess = true;
                    
                    if (IsIRConfigShowed == false)
                    {
                        _IRConfigFrom.Show(MainWindow.StaticdockPanel, DockState.Document);
                        IsIRConfigShowed = true;
                    }
                    else
                    {
                        _IRConfigFrom.IsHidden = false;
                        _IRConfigFrom.Activate();

                    }
                   
                    _IRConfigFrom.RefreshManager();

                }
            }
            catch { }
        }

        /// <summary>
        /// The toolbar open button shares the File &gt; Open code.
        /// </summary>
        private void OpenFiletoolStripButton_Click(object sender, EventArgs e)
        {
            OpentoolStripMenuItem_Click(sender, e);
        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The toolbar connect and disconnect entries forward to the File &gt; Communicate
        /// handlers.
        /// </summary>
        private void ConnectKBus2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConnectKBusToolStripMenuItem_Click(sender, e);
        }

        private void DisConnectKBus2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisConnectKBusToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// Opens a config file by path. LoadFileIRConfig sets encrypt through ref: after a failed
        /// load, true sends the path to the load dialog for another attempt, and false shows the
        /// "file does not exist" message. Every successful load, direct or through the dialog, puts
        /// the path at the top of the recent list with the current time, then shows or reactivates
        /// the IR config pane and refreshes it.
        /// </summary>
        public void LoadDataBase(string path)
        {
            bool encrypt = true;

            if (IRConfigDataBase.LoadFileIRConfig(path, "<config-file-password>", ref encrypt) == true)
            {
                UpdateRecentFiles(path, DateTime.Now);
                _IRConfigFrom.IsOpenIRConfigSuccess = true;
                if (IsIRConfigShowed == false)
                {
                    _IRConfigFrom.Show(MainWindow.StaticdockPanel, DockState.Document);
                    IsIRConfigShowed = true;
                }
                else
                {
                    _IRConfigFrom.IsHidden = false;
                    _IRConfigFrom.Activate();

                }
                _IRConfigFrom.RefreshManager();
            }
            else   
            {
                if (encrypt == true)
                {
                    // The dialog is given the path, so the user doesn't pick the file again. Its
                    // LoadFlag decides whether the pane is shown.
                    IRDatabaseLoadForm objIRConfigLoadForm = new IRDatabaseLoadForm(path);
                    objIRConfigLoadForm.ShowDialog();

                    if (objIRConfigLoadForm.LoadFlag == true)
                    {
                        UpdateRecentFiles(path, DateTime.Now);
                        _IRConfigFrom.IsOpenIRConfigSuccess = true;
                        if (IsIRConfigShowed == false)
                        {
                            _IRConfigFrom.Show(MainWindow.StaticdockPanel, DockState.Document);
                            IsIRConfigShowed = true;
                        }
                        else
                        {
                            _IRConfigFrom.IsHidden = false;
                            _IRConfigFrom.Activate();

                        }
                        _IRConfigFrom.RefreshManager();

                    }
                }
                else
                {
                    MessageBoxClass.Show(Language_flag, "文件不存在!", "The file does not exist!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
      
        /// <summary>
        /// Each of the ten recent-file handlers reopens the path held in its own menu item's Text,
        /// which UpdateRecentFiles and LoadLastFile set from RecentFils. Exceptions thrown while
        /// loading are swallowed.
        /// </summary>
        private void file0ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.LoadDataBase(file0ToolStripMenuItem.Text);
            }
            catch { }
        }

        private void file1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.LoadDataBase(file1ToolStripMenuItem.Text);
            }
            catch
            {
            }
           
        }

        private void file2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.LoadDataBase(file2ToolStripMenuItem.Text);
            }
            catch { }
           
        }

        private void file3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.LoadDataBase(file3ToolStripMenuItem.Text);
            }
            catch { }
        }

        private void file4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.LoadDataBase(file4ToolStripMenuItem.Text);
            }
            catch { }
        }

        private void file5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.LoadDataBase(file5ToolStripMenuItem.Text);
            }
            catch { }
        }

        private void file6ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.LoadDataBase(file6ToolStripMenuItem.Text);
            }
            catch { }
        }

        private void file7ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.LoadDataBase(file7ToolStripMenuItem.Text);
            }
            catch { }
        }

        private void file8ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.LoadDataBase(file8ToolStripMenuItem.Text);
            }
            catch { }
        }

        private void file9ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.LoadDataBase(file9ToolStripMenuItem.Text);
            }
            catch { }
        }

        /// <summary>
        /// Close raises FormClosing, which can cancel the close while a download is running.
        /// </summary>
        private void QuitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        //转成集中字符串
        string[] IntToGroup(int groupAddress)
        {
            string[] Groupstring;
            try
            {
                // Splits a group address number into main, middle and sub parts: the value divided
                // by 2048, bits 8 to 10, and the low 8 bits. Example: 2561 gives 2561/2048 = 1,
                // (2561 & 2047)/256 = 513/256 = 2, and 2561 & 255 = 1, so "1", "2", "1".
                Groupstring = new string[3];
                Groupstring[0] = (groupAddress / 2048).ToString();
                Groupstring[1] = ((groupAddress & 2047) / 256).ToString();
                Groupstring[2] = ((groupAddress & 255)).ToString();
                return Groupstring;
            }
            catch { return null; }
        }

        //获取优先级文本
        public string GetBusPriorityText(Priority Prio)
        {
            string priorityText;
            // Four named priorities get their own text. Any other enum value gives "Unknown".
            switch (Prio)
            {
                case Priority.PriSystem: priorityText = "System"; break;
                case Priority.PriAlarm: priorityText = "Alarm"; break;
                case Priority.PriLow: priorityText = "Low"; break;
                case Priority.PriNorm: priorityText = "High"; break;
                default: priorityText = "Unknown"; break;
            }
            return priorityText;
        }

        #region Jump To IRGroup Wrong Row
        /// <summary>
        /// Moves the IR config pane to the given channel and ID first, then shows or activates it.
        /// Both steps need _IRConfigFrom to have been created in Load.
        /// </summary>
        public static void JumpToIRGroupWrongRow(int channelInt, int id)
        {
            _IRConfigFrom.JumpToWrong(channelInt, id);
            if (IsIRConfigShowed == false)
            {
                _IRConfigFrom.Show(MainWindow.StaticdockPanel, DockState.Document);
                IsIRConfigShowed = true;
                
            }
            else
            {
                _IRConfigFrom.IsHidden = false;
                _IRConfigFrom.Activate();

            }
        }
        #endregion

        /// <summary>
        /// Docks the property pane as right auto-hide the first time, and unhides and activates it
        /// afterwards.
        /// </summary>
        public static void Property()
        {
            if (IsPropertyShowed == false)
            {
                _PropertyForm.Show(MainWindow.StaticdockPanel, DockState.DockRightAutoHide);
                IsPropertyShowed = true;
              
            }
            else
            {
                _PropertyForm.IsHidden = false;
                _PropertyForm.Activate();

            }
        }
        /// <summary>
        /// Docks the error list as bottom auto-hide on first use, then reuses it. The view menu and
        /// toolbar handlers do the same.
        /// </summary>
        public static void ErrorList()
        {            
            if (IsErrorListShowed == false)
            {
                _ErrorListForm.Show(MainWindow.StaticdockPanel, DockState.DockBottomAutoHide);
                IsErrorListShowed = true;

            }
            else
            {
                _ErrorListForm.IsHidden = false;
                _ErrorListForm.Activate();

            }
        }
        /// <summary>
        /// Static version of the debug-pane show, for callers without a MainWindow reference.
        /// </summary>
        public static void Debug()
        {
            if (IsDebugShowed == false)
            {
                _DebugForm.Show(MainWindow.StaticdockPanel, DockState.Document);
                IsDebugShowed = true;
            }
            else
            {
                _DebugForm.IsHidden = false;
                _DebugForm.Activate();

            }

        }

        #region Downloading
        /// <summary>
        ///下载物理地址
        /// </summary>
        /// <param name="phyAddress"></param>
        public static void DownloadPhyAddress(string device, string phyAddress)
        {
            // The download pane is shown before the busy check, so the user sees it even when the
            // request is refused. When busy, an error box appears and nothing is started.
            // Otherwise the status text is set and the download pane does the work. On first show
            // these static methods dock the pane as right auto-hide, while the view menu and
            // toolbar use plain DockRight, so whichever runs first sets the docked state.
            if (IsDownloadShowed == false)
            {
                _DownloadForm.Show(MainWindow.StaticdockPanel, DockState.DockRightAutoHide);
                IsDownloadShowed = true;
            }
            else
            {
                _DownloadForm.IsHidden = false;
                _DownloadForm.Activate();

            }

            if (_DownloadForm.IsDownloadBusy())
            {
                MessageBoxClass.Show(Language_flag, "下载正忙，请稍后...", "Download is busy, please wait...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MainWindow.OprationStatusStatic.Text = MessageString._String(Language_flag, "下载物理地址...", "Download physical address...");
                _DownloadForm.DownloadPhyAddress(device, phyAddress);
            }
        }

        /// <summary>
        /// 下载应用
        /// </summary>
        /// <param name="phyAddress"></param>
        public static void DownloadApplication(string device, string phyAddress, int[,] applicationData,int length)
        {
            // Same flow as DownloadPhyAddress. applicationData and length go to the download pane
            // as given.
            if (IsDownloadShowed == false)
            {
                _DownloadForm.Show(MainWindow.StaticdockPanel, DockState.DockRightAutoHide);
                IsDownloadShowed = true;
            }
            else
            {
                _DownloadForm.IsHidden = false;
                _DownloadForm.Activate();

            }
           
            if (_DownloadForm.IsDownloadBusy())
            {
                MessageBoxClass.Show(Language_flag, "下载正忙，请稍后...", "Download is busy, please wait...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MainWindow.OprationStatusStatic.Text = MessageString._String(Language_flag, "下载应用...", "Download application...");
                _DownloadForm.DownloadApplication(device, phyAddress, applicationData,length);
            }
        }

        /// <summary>
        /// 下载全部
        /// </summary>
        /// <param name="phyAddress"></param>
        public static void DownloadAll(string device, string phyAddress, int[,] applicationData, int length)
        {
            // Same flow as the other two download requests, forwarding both the address and the
            // application data.
            if (IsDownloadShowed == false)
            {
              _DownloadForm.Show(MainWindow.StaticdockPanel, DockState.DockRightAutoHide);
              IsDownloadShowed = true;
            }
            else
            {
                _DownloadForm.IsHidden = false;
                _DownloadForm.Activate();

            }
          
            if (_DownloadForm.IsDownloadBusy())
            {
                MessageBoxClass.Show(Language_flag, "下载正忙，请稍后...", "Download is busy, please wait...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MainWindow.OprationStatusStatic.Text = MessageString._String(Language_flag, "下载全部...", "Download all...");
                _DownloadForm.DownloadAll(device, phyAddress, applicationData, length);
            }
        }
        #endregion

      
        #region Change OpratoionStatus in Others Class

        

        /// <summary>
        /// These static helpers let other classes change the status strip. Each passes the owning
        /// StatusStrip and the item to StatusStripDelegateClass instead of setting the property
        /// directly. Setting the text also triggers a strip update.
        /// </summary>
        public static void SetOprationStatusText(string value)
        {
            StatusStripDelegateClass.SetStatusLabelText(OPStatusStripStatic, OprationStatusStatic, value);

            SetStatusStripUpdate();
        }

        public static void SetOprationProgressBar1Maximum(int value)
        {
            //Control
            StatusStripDelegateClass.SetProgressBarMaximum(OPStatusStripStatic, OPToolStripProgressBar1Static, value);
           
        }

        /// <summary>
        /// Progress bar 2 starts with Maximum 10 from the designer until this is called. Bar 1
        /// keeps its resource value.
        /// </summary>
        public static void SetOprationProgressBar2Maximum(int value)
        {
            //Control
            StatusStripDelegateClass.SetProgressBarMaximum(OPStatusStripStatic, OPToolStripProgressBar2Static, value);
            
        }

        public static void SetOprationProgressBar1Value(int value)
        {
            //Control
            StatusStripDelegateClass.SetProgressBarValue(OPStatusStripStatic, OPToolStripProgressBar1Static, value);
            
        }

        public static void SetOprationProgressBar2Value(int value)
        {
            //Control
            StatusStripDelegateClass.SetProgressBarValue(OPStatusStripStatic, OPToolStripProgressBar2Static, value);
           
        }

        public static void SetOprationProgressBar1Visble(bool value)
        {
            //Control
            StatusStripDelegateClass.SetProgressBarVisible(OPStatusStripStatic, OPToolStripProgressBar1Static, value);
        }
        public static void SetOprationProgressBar2Visble(bool value)
        {
            //Control
            StatusStripDelegateClass.SetProgressBarVisible(OPStatusStripStatic, OPToolStripProgressBar2Static, value);
        }
         /// <summary>
         /// Passes null for both item and value. Only the strip itself is handed to the update
         /// call.
         /// </summary>
         public static void SetStatusStripUpdate()
         {
            StatusStripDelegateClass.SetStatusStripUpdate(OPStatusStripStatic, null, null);
         }
        #endregion

        /// <summary>
        /// Writes a startup line to the log next to the executable, then creates every pane before
        /// LoadLastFile. LoadLastFile may open a file and show _IRConfigFrom. A log that can't be
        /// written is passed over; any other exception is swallowed, so a failure here leaves panes
        /// uncreated.
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            try
            {
                // Timing starts here, so the closing log line covers the time from Load to
                // FormClosing.
                RunTime.Start();
                // A log that can't be written does not keep the panes from being made.
                try { System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "\\KBusAbnormalDiary.txt", "\r\n\r\n软件于：" + DateTime.Now.ToString() + "  启动" + "---------------------------------------------------------------------------------------------------->>\r\n"); }
                catch { }
                _IRConfigFrom = new IRConfigFrom();
                _DataBaseTestForm = new DataBaseTestForm();
                _DownloadForm = new DownloadForm();

                _HomePageForm = new HomePageForm();
                _DebugForm = new DebugForm();
                _PropertyForm = new PropertyForm();
                _ErrorListForm = new ErrorListForm();

                // The panes must exist before this call, since reopening a file uses
                // _IRConfigFrom.
                LoadLastFile();

                // On a normal start the flag is still false here, so the debug pane is docked as a
                // document after any reopened IR config pane.
                if (IsDebugShowed == false)
                {
                    _DebugForm.Show(MainWindow.StaticdockPanel, DockState.Document);
                    IsDebugShowed = true;
                }
                else
                {
                    _DebugForm.IsHidden = false;
                    _DebugForm.Activate();

                }
            }
            catch { }
           
            
        }
        #region Event handler
        protected virtual void OnReceive(int MessageIndex, object Data)
        {

        }
        #endregion
        /// <summary>
        /// Maps the flag to zh-CN or en-US, checks the matching menu item, sets the current
        /// thread's UI culture and reapplies resources. The culture changes only on the calling
        /// thread, which is the UI thread when this runs from LoadLastFile.
        /// </summary>
        public void Switchlanguages()
        {
            string language = "en-US";
            if (Language_flag == true)
            {
                language = "zh-CN";
                this.SimplifiedChineseToolStripMenuItem.Checked = true;
                this.EnglishToolStripMenuItem.Checked = false;
            }
            else
            {
                language = "en-US";
                this.SimplifiedChineseToolStripMenuItem.Checked = false;
                this.EnglishToolStripMenuItem.Checked = true;
            }
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(language);
            ApplyResource();
        }
        /// <summary>
        /// Reloads localized resources for each control by its Name. That covers the top-level
        /// controls, the dock panel, menu items down to the third level, the toolbar items and
        /// chosen status labels. The menu loops cast every item to ToolStripMenuItem, so a
        /// separator added to these menus would throw InvalidCastException.
        /// </summary>
        private void ApplyResource()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainWindow));

            foreach (Control c in this.Controls)
                resources.ApplyResources(c, c.Name);

            resources.ApplyResources(dockPanel1, dockPanel1.Name);
            
            foreach (ToolStripMenuItem t in menuStrip.Items)
            {
                resources.ApplyResources(t, t.Name);
                foreach (ToolStripMenuItem item in t.DropDownItems)
                {
                    
                    resources.ApplyResources(item, item.Name);

                    foreach (ToolStripMenuItem item1 in item.DropDownItems)
                    {
                        // file0 is the first item of the recent-files submenu, so hitting it skips
                        // the whole submenu. Applying resources there would overwrite the paths
                        // held in the items' Text.
                        if (item1.Name == "file0ToolStripMenuItem")
                        {
                            break;
                        }
                        resources.ApplyResources(item1, item1.Name);
                    }
                }
            }

            // Toolbar buttons are handled one by one because the toolbar also holds separators,
            // which the menu-item cast would reject.
            resources.ApplyResources(OpenFiletoolStripButton, OpenFiletoolStripButton.Name);
            resources.ApplyResources(IRConfigViewtoolStripButton, IRConfigViewtoolStripButton.Name);
            resources.ApplyResources(DownloadViewtoolStripButton, DownloadViewtoolStripButton.Name);
            resources.ApplyResources(DebugViewtoolStripButton, DebugViewtoolStripButton.Name);
            resources.ApplyResources(DebugViewtoolStripButton, DebugViewtoolStripButton.Name);
            resources.ApplyResources(ErrorLisetoolStripButton, ErrorLisetoolStripButton.Name);

            resources.ApplyResources(NewFiletoolStripDropDownButton, NewFiletoolStripDropDownButton.Name);
            foreach (ToolStripMenuItem item in NewFiletoolStripDropDownButton.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }
            resources.ApplyResources(KBusConnectiontoolStripButton, KBusConnectiontoolStripButton.Name);
            foreach (ToolStripMenuItem item in KBusConnectiontoolStripButton.DropDownItems)
            {
                resources.ApplyResources(item, item.Name);
            }

            resources.ApplyResources(toolStripContainer1, toolStripContainer1.Name);
            resources.ApplyResources(toolStripContainer1.TopToolStripPanel, toolStripContainer1.TopToolStripPanel.Name);
            resources.ApplyResources(this.OprationStatus, OprationStatus.Name);
            resources.ApplyResources(KBusConnectionStatus, KBusConnectionStatus.Name);

            resources.ApplyResources(ActivetoolStripStatusLabel, ActivetoolStripStatusLabel.Name);
        }

        /// <summary>
        /// View menu entry for the IR config pane, using the shared show-or-activate pattern.
        /// </summary>
        private void 红外配置ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (IsIRConfigShowed == false)
            {
                _IRConfigFrom.Show(MainWindow.StaticdockPanel, DockState.Document);
                IsIRConfigShowed = true;
            }
            else
            {
                _IRConfigFrom.IsHidden = false;
                _IRConfigFrom.Activate();

            }
        }

        /// <summary>
        /// Docks the download pane on the right, not auto-hidden, the first time.
        /// </summary>
        private void 下载历史ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsDownloadShowed == false)
            {
                _DownloadForm.Show(MainWindow.StaticdockPanel, DockState.DockRight);
                IsDownloadShowed = true;
            }
            else
            {
                _DownloadForm.IsHidden = false;
                _DownloadForm.Activate();

            }
        }

        private void 测试窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (IsDebugShowed == false)
            {
                _DebugForm.Show(MainWindow.StaticdockPanel, DockState.Document);
                IsDebugShowed = true;
            }
            else
            {
                _DebugForm.IsHidden = false;
                _DebugForm.Activate();

            }
        }

        /// <summary>
        /// Starts true to match the toolbar container being visible after InitializeComponent. Each
        /// click flips it and applies the new value.
        /// </summary>
        bool ToolStripVisible = true;
        private void 工具栏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripVisible = !ToolStripVisible;

            if (ToolStripVisible == true)
            {
                toolStripContainer1.Visible = true;
            }
            else
            {
                toolStripContainer1.Visible = false;
            }
        }

        /// <summary>
        /// The toolbar view buttons repeat the matching View menu handlers with the same flags and
        /// dock states.
        /// </summary>
        private void IRConfigViewtoolStripButton_Click(object sender, EventArgs e)
        {
            if (IsIRConfigShowed == false)
            {
                _IRConfigFrom.Show(MainWindow.StaticdockPanel, DockState.Document);
                IsIRConfigShowed = true;
            }
            else
            {
                _IRConfigFrom.IsHidden = false;
                _IRConfigFrom.Activate();

            }
        }

        private void DownloadViewtoolStripButton_Click(object sender, EventArgs e)
        {
            if (IsDownloadShowed == false)
            {
                _DownloadForm.Show(MainWindow.StaticdockPanel, DockState.DockRight);
                IsDownloadShowed = true;
            }
            else
            {
                _DownloadForm.IsHidden = false;
                _DownloadForm.Activate();

            }
        }

        private void DebugViewtoolStripButton_Click(object sender, EventArgs e)
        {
            if (IsDebugShowed == false)
            {
                _DebugForm.Show(MainWindow.StaticdockPanel, DockState.Document);
                IsDebugShowed = true;
            }
            else
            {
                _DebugForm.IsHidden = false;
                _DebugForm.Activate();

            }
        }

        private void ErrorLisetoolStripButton_Click(object sender, EventArgs e)
        {
            if (IsErrorListShowed == false)
            {
                _ErrorListForm.Show(MainWindow.StaticdockPanel, DockState.DockBottomAutoHide);
                IsErrorListShowed = true;
            }
            else
            {
                _ErrorListForm.IsHidden = false;
                _ErrorListForm.Activate();

            }
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current language flag is passed so the dialog can choose its text.
            VersionInformationForm objVersionInformationForm = new VersionInformationForm(MainWindow.Language_flag);
            objVersionInformationForm.ShowDialog();
        }

        /// <summary>
        /// Only the stored setting changes; the static Language_flag and the running UI stay as
        /// they are. The new language applies after restart, when LoadLastFile
        /// reads "CH" or "EN".
        /// </summary>
        private void SimplifiedChineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {               
                SimplifiedChineseToolStripMenuItem.Checked = true;
                EnglishToolStripMenuItem.Checked = false;
                IRConfigDataBase IRConfig = new IRConfigDataBase("SoftwareConfig");
                LastConfigImformation[1] = "CH";

                IRConfig.ExecuteUpdate("UpdateLanguageCongig", LastConfigImformation[1], 1);
                System.Windows.Forms.MessageBox.Show("Switch the language need to restart the software to take effect!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch { }
        }

        /// <summary>
        /// Mirror of the Chinese handler: it stores "EN" in row 1 and applies only after a restart.
        /// </summary>
        private void EnglishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SimplifiedChineseToolStripMenuItem.Checked = false;
                EnglishToolStripMenuItem.Checked = true;
                IRConfigDataBase IRConfig = new IRConfigDataBase("SoftwareConfig");
                LastConfigImformation[1] = "EN";

                IRConfig.ExecuteUpdate("UpdateLanguageCongig", LastConfigImformation[1], 1);
                System.Windows.Forms.MessageBox.Show("Switch the language need to restart the software to take effect!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch { }
            
        }

        /// <summary>
        /// This pane has no showed flag: every click calls Show as a document, and any exception is
        /// swallowed.
        /// </summary>
        private void databaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _DataBaseTestForm.Show(MainWindow.StaticdockPanel, DockState.Document);
            }
            catch { }
          
        }

        private void ErrorListtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsErrorListShowed == false)
            {
                _ErrorListForm.Show(MainWindow.StaticdockPanel, DockState.DockBottomAutoHide);
                IsErrorListShowed = true;
            }
            else
            {
                _ErrorListForm.IsHidden = false;
                _ErrorListForm.Activate();

            }
        }

        /// <summary>
        /// Picks the English or Chinese PDF in the "User manual" folder next to the executable,
        /// based on Language_flag. Any exception shows an error box.
        /// </summary>
        private void UserManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Language_flag == false)
                {
                    OpenDocument(AppDomain.CurrentDomain.BaseDirectory+ "\\User manual\\K-Bus Tool Document-EN.pdf");
                }
                else
                {
                    OpenDocument(AppDomain.CurrentDomain.BaseDirectory + "\\User manual\\K-Bus Tool Document-CH.pdf");
                }
            }
            catch
            {
                MessageBoxClass.Show(Language_flag, "找不到“K-Bus Tool Document-CH.pdf”文件！", "Can not find the file 'K-Bus Tool Document-EN.pdf'", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void EncryptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal dialog, with nothing read back from it here.
            EncryptionForm objEncryptionForm = new EncryptionForm();
            objEncryptionForm.ShowDialog();
        }

        private void ChangePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangePassword objChangePassword = new ChangePassword();
            objChangePassword.ShowDialog();
        }

        /// <summary>
        /// A running download cancels the close and nothing else runs. Otherwise the stopwatch
        /// stops and the run time is formatted with day, hour, minute and second markers: 1 day 2 h
        /// 3 min 4 s gives "1天2小时3分4秒". The bus is disconnected if connected, and a closing line is
        /// appended to the log; a write failure is ignored.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {                         
            if (_DownloadForm.IsDownloadBusy())
            {
                MessageBoxClass.Show(Language_flag, "下载正在进行，请稍后再试!", "Download is ongoing, please try again later！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
            RunTime.Stop();
            string Runingtime=RunTime.Elapsed.Days.ToString()+"天"+RunTime.Elapsed.Hours+"小时"+RunTime.Elapsed.Minutes.ToString()+"分"+RunTime.Elapsed.Seconds.ToString()+"秒";
            if (connectflag) DisconnectBus();
           try { System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "\\KBusAbnormalDiary.txt", "\r\n软件于：" + DateTime.Now.ToString() + "  关闭" + "**本次共运行："+ Runingtime + "**********************************************************************>>\r\n"); }
           catch { }
        }

        /// <summary>
        /// Reads the tab text and form text of the newly active DockContent. When nothing is
        /// active, or the content is not a DockContent, the access throws and is swallowed, so the
        /// label keeps its old text. The tab text goes into the status label, and the form text
        /// picks the icon. Only the IR config pane puts the current config path in the window
        /// title, and any other text keeps the previous icon.
        /// </summary>
        private void dockPanel1_ActiveContentChanged(object sender, EventArgs e)
       {
            try
           {
            string TabTextContent = (((sender as DockPanel).ActiveContent) as WeifenLuo.WinFormsUI.Docking.DockContent).TabText;
             string FormText = (((sender as DockPanel).ActiveContent) as WeifenLuo.WinFormsUI.Docking.DockContent).Text;
               ActivetoolStripStatusLabel.Text = TabTextContent + "    ";
               if (FormText=="IRConfig")
               {
                   this.Text = "K-BUS Tool - " + IRConfigDataBase.IRConfigPath;
                   ActivetoolStripStatusLabel.Image = global::test_program_for_Falcon.Properties.Resources.IRC;
               }
               else if (FormText == "Debug")
               {
                   ActivetoolStripStatusLabel.Image = global::test_program_for_Falcon.Properties.Resources.Test;
               }
               else if (FormText == "ErrorList")
               {
                   ActivetoolStripStatusLabel.Image = global::test_program_for_Falcon.Properties.Resources.ErrorOrDelete;
               }
               else if (FormText == "Property")
               {
                   ActivetoolStripStatusLabel.Image = global::test_program_for_Falcon.Properties.Resources.Property;
               }
               else if (FormText == "Download")
               {
                   ActivetoolStripStatusLabel.Image = global::test_program_for_Falcon.Properties.Resources.Download;
               }
           }
            catch{}
       }

      
    }
      
}
