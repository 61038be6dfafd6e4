/*
 * Shows the name, physical address, creation time and modification time of the IR device selected
 * in the IRConfigFrom tree, and writes edits of the name and address back to the IR configuration
 * database. Other code sets the static value fields and calls RefrushForm, which copies them into
 * the controls through static references that the constructor assigns, so a form must be built
 * before RefrushForm runs. Typing in either box rewrites the tree node text at once and marks the
 * form as changed. Leaving the pane, a box losing focus, or the mouse leaving a floating pane then
 * runs PropertyForm_Leave, which validates both values and either commits them or restores the
 * stored ones.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 用来显示和修改设备属性的窗体。
    /// </summary>
    /// 
    public class PropertyForm : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// 当前选中的设备名
        /// </summary>
        public static string DeviceName = string.Empty;
        /// <summary>
        /// 当前选中的设备物理地址
        /// </summary>
        public static string PhyAddress = string.Empty;
        /// <summary>
        /// 当前选中的设备创建时间
        /// </summary>
        public static string CreationDate = string.Empty;
        /// <summary>
        /// 当前选中的设备修改时间
        /// </summary>
        public static string ModificationDate = string.Empty;
        /// <summary>
        /// 属性窗口主tableLayoutPanel
        /// </summary>
        public static System.Windows.Forms.TableLayoutPanel StableLayoutPanel1 = null;
        /// <summary>
        /// 当前选中的设备ID
        /// </summary>
        public static long CurrentDeviceID = 0;
        /// <summary>
        /// 用于对修改设备属性的文本框的引用
        /// </summary>
        private static System.Windows.Forms.TextBox SDevicetextBox = null, SPhyAddresstextBox = null;
        /// <summary>
        /// 用于对显示创建时间和修改时间的标签的引用
        /// </summary>
        private static System.Windows.Forms.Label SCreationDatelabel = null, SModificationDatelabel = null;
        /// <summary>
        /// 判断属性窗口的属性是否改变
        /// </summary>
        private bool IsPropertyChange = false;
        /// <summary>
        /// 连接到红外配置数据库的对象，每次使用时重新构造，使 FullPath 指向红外配置文件
        /// </summary>
        private IRConfigDataBase _IRConfigDataBase { get { return new IRConfigDataBase("IRConfig"); } }
        /// <summary>
        /// 用显示中英文字符
        /// </summary>
        private bool public_CH_EN { get { return MainWindow.Language_flag; } }

        /// <summary>
        /// 物理地址出错名字
        /// </summary>
        private string eror_phy_name = string.Empty;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds every label and text box; RefrushForm hides the whole panel through
        /// StableLayoutPanel1 when no device node is selected.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label PhyAddresslabel;
        private System.Windows.Forms.Label Devicelabel;
        private System.Windows.Forms.TextBox PhyAddresstextBox;
        private System.Windows.Forms.TextBox DevicetextBox;
        private System.Windows.Forms.Label LastModefidelabel;
        private System.Windows.Forms.Label ModificationDatelabel;
        private System.Windows.Forms.Label CreateDatelabel;
        private System.Windows.Forms.Label CreationDatelabel;

        /// <summary>
        /// Each new instance overwrites the static control references, so the static methods always
        /// act on the most recently constructed form.
        /// </summary>
        public PropertyForm()
        {
            InitializeComponent();

            // All three commit triggers share one handler; the IsPropertyChange check inside it
            // makes any trigger after the first a no-op until the next edit.
            this.Leave += new EventHandler(this.PropertyForm_Leave);
            // Mono raises no Leave for a docked pane, so a box that loses the focus commits the edits too.
            DevicetextBox.LostFocus += new EventHandler(this.PropertyForm_Leave);
            PhyAddresstextBox.LostFocus += new EventHandler(this.PropertyForm_Leave);
            // The handler commits only when the pane floats; a docked pane relies on Leave and
            // LostFocus instead.
            tableLayoutPanel1.MouseLeave += new EventHandler(tableLayoutPanel1_MouseLeave);

            //对静态句柄赋值，这个赋值必须在InitializeComponent之后，否则无效。
            SDevicetextBox = DevicetextBox;
            SPhyAddresstextBox = PhyAddresstextBox;
            SCreationDatelabel = CreationDatelabel;
            SModificationDatelabel = ModificationDatelabel;
            StableLayoutPanel1 = tableLayoutPanel1;   
        }

        private void tableLayoutPanel1_MouseLeave(object sender, EventArgs e)
        {
            if (this.IsFloat)
            {
                PropertyForm_Leave(sender, e);
            }
        }

        //转换语言(中英文转换)
        public void Switchlanguages()
        {
            // The initial value is always replaced by one of the two branches below.
            string language = "en-US";
            if (MainWindow.Language_flag)
            {
                language = "zh-CN";
                this.TabText = "属性";
            }
            else
            {
                language = "en-US";
                this.TabText = "Property";
            }

            // The UI culture must be set before ApplyResource, because ComponentResourceManager
            // picks the resource set from the current thread's UI culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(language);//转换语言
            ApplyResource();
        }

        //设置文本以换语言
        private void ApplyResource()
        {
            //转换语言
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PropertyForm));
            //控件
            foreach (Control c in this.Controls)
            {
                // ApplyResources does not walk child controls, so this loop reaches only direct
                // children such as the table panel, and the four labels nested in the table are
                // reapplied one by one below.
                resources.ApplyResources(c, c.Name);
            }
            //Label
            resources.ApplyResources(this.Devicelabel, this.Devicelabel.Name);
            resources.ApplyResources(this.PhyAddresslabel, this.PhyAddresslabel.Name);
            resources.ApplyResources(this.CreateDatelabel, this.CreateDatelabel.Name);
            resources.ApplyResources(this.LastModefidelabel, this.LastModefidelabel.Name);
        }

        /// <summary>
        /// 如果属性出错，本方法将使属性复位，同时修改树视图节点中的文本（设备名）。
        /// 如果属性没有错误，本方法将提交属性的修改。        
        /// </summary>
        private void PropertyForm_Leave(object sender, EventArgs e)
        {
            // The flag makes one batch of edits commit at most once, even when LostFocus and Leave
            // both fire for the same exit.
            if (this.IsPropertyChange == false)   //属性没有改变，不必向数据库发出即时的修改信号
            {
                return;
            }

            // The flag is cleared before validation, so a rejected edit is not re-validated and
            // re-prompted on the next exit.
            this.IsPropertyChange = false;
            // With no selected node there is no device to update, and because the flag is already
            // cleared the typed text is dropped.
            if (IRConfigFrom.IRCCurrentDeviceNode == null)
            {
                return;
            }

            // Both checks are separate initializers and both always run, so a single exit can show
            // one error box for the name and another for the address.
            bool isDeviceNameChanged = SubmitDeviceNameChanges(), isPhyAddressChanged = SubmitPhyAddressChanges();
            // Both false covers values that are unchanged, invalid, or one of each. The node text
            // and both boxes are rebuilt from the stored statics, which undoes the live preview
            // written by the TextChanged handlers.
            if (isDeviceNameChanged == false && isPhyAddressChanged == false)    //属性复位
            {
                IRConfigFrom.IRCCurrentDeviceNode.Text = PhyAddress + " " + DeviceName;
                SPhyAddresstextBox.Text = PhyAddress;
                SDevicetextBox.Text = DeviceName;
            }
            else    //属性做出改变
            {
                // Only the name is valid. Any address edit is discarded by restoring the box, and
                // DeviceName is updated before the node text is rebuilt; for example, with "1.1.1"
                // and "TV" stored, typing "TV2" gives the node "1.1.1 TV2".
                if (isDeviceNameChanged == true && isPhyAddressChanged == false)
                {
                    SPhyAddresstextBox.Text = PhyAddress;
                    DeviceName = SDevicetextBox.Text.Trim();
                    IRConfigFrom.IRCCurrentDeviceNode.Text = PhyAddress + " " + DeviceName;
                    IRConfigFrom.CurrentDeviceName = DeviceName;
                    _IRConfigDataBase.ExecuteUpdate("Device", SDevicetextBox.Text.Trim(), DateTime.Now, CurrentDeviceID);

                    //实时更新设备组表和设备命令表的设备名字
                    _IRConfigDataBase.ExecuteUpdate("DeviceGroupT", SDevicetextBox.Text.Trim(), CurrentDeviceID);
                    _IRConfigDataBase.ExecuteUpdate("DeviceCommandT", SDevicetextBox.Text.Trim(), CurrentDeviceID);
                    ModificationDatelabel.Text = System.DateTime.Now.ToString();
                }
                else if (isDeviceNameChanged == false && isPhyAddressChanged == true)
                {
                    SDevicetextBox.Text = DeviceName;
                    PhyAddress = SPhyAddresstextBox.Text.Trim();
                    IRConfigFrom.IRCCurrentDeviceNode.Text = PhyAddress + " " + DeviceName;
                    _IRConfigDataBase.ExecuteUpdate("Phyaddress", SPhyAddresstextBox.Text.Trim(), DateTime.Now, CurrentDeviceID);
                    ModificationDatelabel.Text = System.DateTime.Now.ToString();
                }
                else
                {
                    // Both values are valid, so both statics are updated and a single combined
                    // "DeviceAandPhyaddress" update writes name and address together.
                    PhyAddress = SPhyAddresstextBox.Text.Trim();
                    DeviceName = SDevicetextBox.Text.Trim();
                    IRConfigFrom.CurrentDeviceName = DeviceName;
                    IRConfigFrom.IRCCurrentDeviceNode.Text = PhyAddress + " " + DeviceName;

                    _IRConfigDataBase.ExecuteUpdate("DeviceAandPhyaddress", SDevicetextBox.Text.Trim(), SPhyAddresstextBox.Text.Trim(), DateTime.Now, CurrentDeviceID);

                    //实时更新设备组表和设备命令表的设备名字
                    _IRConfigDataBase.ExecuteUpdate("DeviceGroupT", SDevicetextBox.Text.Trim(), CurrentDeviceID);
                    _IRConfigDataBase.ExecuteUpdate("DeviceCommandT", SDevicetextBox.Text.Trim(), CurrentDeviceID);
                    ModificationDatelabel.Text = System.DateTime.Now.ToString();
                }
                
            }
            
        }

        /// <summary>
        /// The node text is previewed as address, a space, then name, the same layout the commit
        /// uses. Programmatic assignments such as those in RefrushForm also raise this event, so
        /// the flag can be set without a user edit, and the later commit then finds the values
        /// unchanged and only restores them.
        /// </summary>
        private void DevicetextBox_TextChanged(object sender, EventArgs e)
        {
            if (IRConfigFrom.IRCCurrentDeviceNode != null)  //设备一定要存在于树视图中
            {
                IRConfigFrom.IRCCurrentDeviceNode.Text = SPhyAddresstextBox.Text + " " + SDevicetextBox.Text;
                this.IsPropertyChange = true;   //属性做出了改变
            }
        }

        private void PhyAddresstextBox_TextChanged(object sender, EventArgs e)
        {
            if (IRConfigFrom.IRCCurrentDeviceNode != null)  //设备一定要存在于树视图中
            {
                IRConfigFrom.IRCCurrentDeviceNode.Text = SPhyAddresstextBox.Text + " " + SDevicetextBox.Text;
                this.IsPropertyChange = true;   //属性做出了改变
            }
        }

        /// <summary>
        /// 更新属性表格中的内容。
        /// </summary>
        public static void RefrushForm()
        {
            // The method is static so other forms can refresh the pane without holding an
            // instance; it needs the constructor to have run, or the static references are null.
            if (IRConfigFrom.IRCCurrentDeviceNode != null)    //设备属性窗口中有内容时
            {
                StableLayoutPanel1.Visible = true;

                SDevicetextBox.Text = DeviceName;
                SPhyAddresstextBox.Text = PhyAddress;
                SCreationDatelabel.Text = CreationDate;
                SModificationDatelabel.Text = ModificationDate;     
            }
            else
            {
                StableLayoutPanel1.Visible = false;
            }
        }

        /// <summary>
        /// 本方法检查设备名的修改，并执行必要的检测。
        /// 如果设备名已修改且没有错，返回true，否则返回false。
        /// </summary>
        /// <returns>设备名是否被有效修改</returns>
        private bool SubmitDeviceNameChanges()
        {
            // The checks run in order: empty, longer than 255 UTF-16 characters after trimming,
            // unchanged, then already in use. An empty box always shows an error, even when
            // nothing was edited.
            string deviceName = SDevicetextBox.Text.Trim();
            if (deviceName == string.Empty) //检查名称是否为空
            {
                MessageBoxClass.Show(public_CH_EN, "名称不能为空！", "Name can not be empty!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (deviceName.Length > 255)
            {
                MessageBoxClass.Show(public_CH_EN, "名称字符个数不能超过255个！", "The number of characters name can not be more than 255!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // String == compares ordinally, so changing only the case, such as "tv" to "TV",
            // counts as a change and goes on to the duplicate check.
            if (DeviceName == deviceName)   //设备名称没有被修改
            {
                return false;
            }

            // A true result from IsItemExist for "Device" rejects the name.
            if(_IRConfigDataBase.IsItemExist("Device",deviceName))
            {
                MessageBoxClass.Show(public_CH_EN, "该设备名已经存在，请重输入一个有效的设备名!", "The device name already exists，Please re-enter a valid device name! ",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;    //表示设备名已被有效修改
        }

       // 本方法检查物理地址的修改，并执行必要的检测。
       // 如果物理地址已修改且没有错，返回true，否则返回false。
        private bool SubmitPhyAddressChanges()
        {
            // The checks run in order: empty, unchanged, format, then already in use; unlike the
            // name, there is no length limit.
            string phyAddress = SPhyAddresstextBox.Text.Trim();
            if (phyAddress == string.Empty) //检查物理地址是否为空
            {
                MessageBoxClass.Show(public_CH_EN, "物理地址不能为空！", "The physical address can not be empty!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The comparison is on the raw text, so "01.2.3" against a stored "1.2.3" counts as
            // changed even though both pack to the same number.
            if (PhyAddress == phyAddress)   //物理地址没有被修改
            {
                return false;
            }

            // The packed number is used only to accept or reject the text; the trimmed text itself
            // is what gets stored and written.
            if (AddressStrToInt(phyAddress,ref eror_phy_name) == -1)
            {
                // The message comes from AddressStrToInt, already in the current language, and the
                // box caption is the form's Text.
                System.Windows.Forms.MessageBox.Show(eror_phy_name, Text);
                return false;
            }

            if (_IRConfigDataBase.IsItemExist("Phyaddress", phyAddress))
            {
                MessageBoxClass.Show(public_CH_EN, "该物理地址已经被其他红外设备使用！", "The physical address is used by other IR devices!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;  //表示物理地址已被有效修改
        }

      
        /// <summary>
        /// 将x.y.z格式的地址，转换成一个两个字节的整数，返回转换后的结果
        /// 注: 地址含有非数字、数值超出了范围(x<16,y<16,z<256)、格式不正确或值为零时返回-1，错误信息写入erorMessage
        /// </summary>
        /// <param name="adrStr"> x.y.z格式的地址 </param>
        /// <returns> 转换后的地址值，出错时为-1 </returns>
        private int AddressStrToInt(string adrStr, ref string erorMessage)
        {
            // Valid results range from 1 to 65535; every rejection returns -1 with a message in
            // the current language.
            int phyAddress_Int = 0, point_count=0, i=0;
            string[] temp_address=new string[3];
            int[] phyAddress = new int[3];
            try
            {
                // Every part is checked for digits before the part count, so "a.b" reports
                // non-numeric characters rather than a bad format. With four or more parts,
                // writing phyAddress[3] throws IndexOutOfRangeException, which the catch below
                // reports as a bad format.
                temp_address = adrStr.Split('.');
                point_count = temp_address.Length;
                for (i = 0; i < point_count; i++)
                {
                    phyAddress[i] = IsNumeric(temp_address[i]);
                    // "-1" or "-7" pass the digit pattern and then land here as non-numeric, while
                    // "-0" parses to 0 and passes; this check is the only lower bound on each
                    // part.
                    if (phyAddress[i] <= -1)
                    {
                        if (public_CH_EN == true)
                        {
                            erorMessage = "物理地址含有非数字字符";
                        }
                        else
                        {
                            erorMessage = "The physical address containing non-numeric characters";
                        }
                        return -1;
                    }
                }

                // Only exactly three parts are accepted; "1.2" and "5" both reach the format
                // error.
                if (point_count == 3)
                {
                    // For example, 16.0.0 or 1.2.256 fail this bound and get the out-of-range
                    // message.
                    if (phyAddress[0] < 16 && phyAddress[1] < 16 && phyAddress[2] < 256)
                    {
                        // Packs x.y.z as x*4096 + y*256 + z; for example 1.2.3 gives 4096 + 512 +
                        // 3 = 4611, and 15.15.255 gives 61440 + 3840 + 255 = 65535.
                        phyAddress_Int = (phyAddress[0] * 16 * 256) + phyAddress[1] * 256 + phyAddress[2];
                    }
                    else
                    {
                        if (public_CH_EN == true)
                        {
                            erorMessage = "物理地址超出值的范围";
                        }
                        else
                        {
                            erorMessage = "physical address out of the range of values";
                        }
                        return -1;
                    }
                }
                else
                {
                    if (public_CH_EN == true)
                    {
                        erorMessage = "物理地址格式不正确";
                    }
                    else
                    {
                        erorMessage = "The physical address format is incorrect";
                    }
                    return -1;
                }

                // "0.0.0" and "00.0.000" both pack to 0 and are rejected here.
                if (phyAddress_Int == 0)
                {
                    if (public_CH_EN == true)
                    {
                        erorMessage = "物理地址值为零";
                    }
                    else
                    {
                        erorMessage = "physical address value is zero";
                    }
                    return -1;
                }
                else
                {
                    return phyAddress_Int;
                }
            }
            catch
            {
                if (public_CH_EN == true)
                {
                    erorMessage = "物理地址格式不正确";
                }
                else
                {
                    erorMessage = "The physical address format is incorrect";
                }
                return -1;
            }
        }
        /// <summary>
        /// 判断str是否是数字格式 
        /// </summary>
        /// <param name="str">需要判断的字符串</param>
        /// <returns>是数字格式(如123，返回123),不是数字格式(如1.2，返回-1)</returns>
        private int IsNumeric(string str)
        {
            // Leading zeros and an optional minus sign are allowed; null or any other text gives
            // -1, which callers treat as non-numeric.
            if (str == null || !System.Text.RegularExpressions.Regex.IsMatch(str, @"^-?\d+$"))
                return -1;
            else
                return int.Parse(str);
        }

        /// <summary>
        /// The language is applied first, so RefrushForm fills controls whose captions already come
        /// from the right culture.
        /// </summary>
        private void PropertyForm_Load(object sender, EventArgs e)
        {
            this.Switchlanguages();
            RefrushForm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resources are read for the UI culture current at construction; Switchlanguages reapplies
        /// them later once Language_flag has set the culture.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.LastModefidelabel = new System.Windows.Forms.Label();
            this.ModificationDatelabel = new System.Windows.Forms.Label();
            this.CreateDatelabel = new System.Windows.Forms.Label();
            this.CreationDatelabel = new System.Windows.Forms.Label();
            this.PhyAddresstextBox = new System.Windows.Forms.TextBox();
            this.PhyAddresslabel = new System.Windows.Forms.Label();
            this.Devicelabel = new System.Windows.Forms.Label();
            this.DevicetextBox = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.LastModefidelabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ModificationDatelabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.CreateDatelabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.CreationDatelabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.PhyAddresstextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.PhyAddresslabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Devicelabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.DevicetextBox, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // LastModefidelabel
            // 
            resources.ApplyResources(this.LastModefidelabel, "LastModefidelabel");
            this.LastModefidelabel.Name = "LastModefidelabel";
            // 
            // ModificationDatelabel
            // 
            resources.ApplyResources(this.ModificationDatelabel, "ModificationDatelabel");
            this.ModificationDatelabel.Name = "ModificationDatelabel";
            // 
            // CreateDatelabel
            // 
            resources.ApplyResources(this.CreateDatelabel, "CreateDatelabel");
            this.CreateDatelabel.Name = "CreateDatelabel";
            // 
            // CreationDatelabel
            // 
            resources.ApplyResources(this.CreationDatelabel, "CreationDatelabel");
            this.CreationDatelabel.Name = "CreationDatelabel";
            // 
            // PhyAddresstextBox
            // 
            resources.ApplyResources(this.PhyAddresstextBox, "PhyAddresstextBox");
            this.PhyAddresstextBox.Name = "PhyAddresstextBox";
            this.PhyAddresstextBox.TextChanged += new System.EventHandler(this.PhyAddresstextBox_TextChanged);
            // 
            // PhyAddresslabel
            // 
            resources.ApplyResources(this.PhyAddresslabel, "PhyAddresslabel");
            this.PhyAddresslabel.Name = "PhyAddresslabel";
            // 
            // Devicelabel
            // 
            resources.ApplyResources(this.Devicelabel, "Devicelabel");
            this.Devicelabel.Name = "Devicelabel";
            // 
            // DevicetextBox
            // 
            resources.ApplyResources(this.DevicetextBox, "DevicetextBox");
            this.DevicetextBox.Name = "DevicetextBox";
            this.DevicetextBox.TextChanged += new System.EventHandler(this.DevicetextBox_TextChanged);
            // 
            // PropertyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight;
            this.HideOnClose = true;
            this.Name = "PropertyForm";
            this.Load += new System.EventHandler(this.PropertyForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
