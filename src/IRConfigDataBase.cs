/*
 * Creates, opens and queries the password-protected SQLite files the program keeps: an IR device
 * configuration file, an IR code file, an application startup file and a debug file. The static
 * Create methods build a new file and its tables only when nothing exists at the path, and the
 * Load methods open an existing one. Both kinds record the resulting connection path in static
 * fields and make it the current FullPath. Every instance reads and writes through that one static
 * FullPath, so whichever create, load or constructor call ran last decides which file all
 * instances touch. Queries, deletes, updates and inserts either build SQL from table and column
 * names or pick a prepared parameterised statement by an item key, and errors are reported in
 * message boxes rather than thrown.
 */
using System;
using System.Windows.Forms;
using EIBA.Interop.Falcon;
using SQLiteQueryBrowser;
using System.Data.SQLite;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;
using System.Data;
using System.Net.NetworkInformation;

namespace test_program_for_Falcon
{
    /// <summary>
    /// Holds no per-instance state: every field is static, so all instances and all static methods
    /// share the same paths.
    /// </summary>
    class IRConfigDataBase
    {
        /// <summary>
        /// Filled by both CreateFileIRConfig and LoadFileIRConfig from the helper's FullPath, and
        /// rebuilt by ModifyPassword; the constructor copies it into FullPath for the "IRConfig"
        /// alias.
        /// </summary>
        public static string IRConfigFullPath = string.Empty;               //创建IR设备配置文件时所生成的路径
        /// <summary>
        /// Every private query helper opens its SQLiteDBHelper from this value, so changing it
        /// redirects the later reads and writes of every instance at once.
        /// </summary>
        public static string FullPath = string.Empty;                       //程序所需要的配置文件路径，如IR配置，红外编码，软件配置等
        /// <summary>
        /// Set by CreateFileIRCode and LoadFileIRCode; copied into FullPath when an instance is
        /// made with the "IRCode" alias.
        /// </summary>
        public static string IRCodeFullPath = string.Empty;                 //创建IR编码文件时所生成的路径
        /// <summary>
        /// Set by CreateApplicationConfigFile and LoadFileApplicationConfig; there is no matching
        /// bare-path field for this file.
        /// </summary>
        public static string SoftwareConfigFullPath = string.Empty;         //创建软件配置文件时所生成的路径
        public static string DebugConfigFullPath = string.Empty;            //创建 Debug配置文件时所生成的路径
        /// <summary>
        /// Holds the dbPath argument exactly as passed, without any password part; ModifyPassword
        /// builds the new IRConfigFullPath from it.
        /// </summary>
        public static string IRConfigPath = string.Empty;                   //创建IR设备配置文件时除路径文件名外的所有路径    
        public static string IRCodePath = string.Empty;                     //创建IR编码文件时除路径文件名外的所有路径  
        public static string DebugConfigPath = string.Empty;                //创建DebugConfig文件时除路径文件名外的所有路径  

        #region 1.构造函数
        /// <summary>
        /// 构造函数，当读取不同文件的数据时可以选择不同类型的文件
        /// </summary>
        /// <param name="objectFile">不同的文件别名，如"IRConfig"，"IRCode"和"SoftwareConfig"</param>
        public IRConfigDataBase(string objectFile)
        {
            // Points the shared FullPath at one of the stored paths. An alias not listed leaves
            // FullPath as it was, and a listed alias whose file was never created or loaded sets
            // it to an empty string. Because FullPath is static, making an instance for "IRCode"
            // also retargets instances made earlier for "IRConfig".
            switch (objectFile)
            {
                case "IRConfig": FullPath = IRConfigFullPath; break;   //保存IrConfig文件地址
                case "IRCode": FullPath = IRCodeFullPath; break;
                case "SoftwareConfig": FullPath = SoftwareConfigFullPath; break;
                case "DebugConfig": FullPath = DebugConfigFullPath; break;
                default: break;
            }
        }
        #endregion

        #region 创建文件和连接文件
        //IR配置数据
        public static void CreateFileIRConfig(string dbPath, string password)
        {
            // Builds a new IR configuration file with five tables. An existing file at dbPath is
            // left untouched and the stored paths are not updated, so a caller who wants an
            // existing file must go through LoadFileIRConfig instead.
            try
            {
                if (!File.Exists(dbPath))
                {
                    SQLiteDBHelper.CreateDB(dbPath, password);   //如该路径名文件已存在则不再创建新文件
                }
                else
                {
                    return;                                      //该文件已存在则直接返回，不再做任何操作
                }

                // The stored paths and FullPath are set before any table is created, so they
                // already point at this file even when a CREATE TABLE below throws and the catch
                // shows its message.
                SQLiteDBHelper dbh = new SQLiteDBHelper(dbPath, password);
                IRConfigFullPath = dbh.FullPath;
                IRConfigPath = dbPath;
                FullPath = IRConfigFullPath;

                //创建设备配置表
                string sql_createTable = "CREATE TABLE DeviceCommandtable(" +
                    "ID integer NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE," +
                    "maincmd integer," +
                    "sendtime integer," +
                    "frequency integer," +
                    "CommpressAvaildLen integer," +
                    "AvaildCount integer," +
                    "frequencystm integer," +
                    "pulsecount integer," +
                    "function varchar(255)," +
                    "availabledata varchar(65535)," +
                    "attachcmdcount integer," +
                    "attachcmd varchar(50)," +
                    "compresscontrol varchar(50)," +
                    "compressperiod varchar(65535)," +
                    "compressdata varchar(65535)," +
                    "senddelaytime integer," +
                    "ElectronicEquipment varchar(255)," +
                    "Device varchar(255)," +
                    "CmdFunction varchar(255)," +
                    "DeviceID integer)";
                 // Each command row belongs to one device through Device and DeviceID;
                 // ExecuteDelete and ExecuteUpdate match these rows by DeviceID when a device is
                 // removed or renamed. SQLite treats varchar(65535) as text affinity and does not
                 // enforce the length.
                 dbh.ExecuteNonQuery(sql_createTable, null);

                //创建组配置表
                sql_createTable = "CREATE TABLE Grouptable(" +
                    "ID integer NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE," +
                    "channel integer(4)," +
                    "groupaddress integer(4)," +
                    "mode integer(4)," +
                    "scene1 integer(4)," +
                    "scene0 integer(4)," +
                    "function varchar(255)," +
                    "Device varchar(255)," +
                    "Description varchar(255)," +
                    "DeviceID integer)";
                // No foreign key is declared, so removing a device from IRDevicestable leaves its
                // rows here; the ExecuteDelete key "DeviceFromGrouptable" removes them by
                // DeviceID. The integer(4) widths are type names only in SQLite and do not limit
                // values.
                dbh.ExecuteNonQuery(sql_createTable, null);

                //创建设备设备表
                sql_createTable = "CREATE TABLE IRDevicestable(" +
                    "ID integer NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE," +
                    "Device varchar(255)," +
                    "Phyaddress varchar(255)," +
                    "CreationDate datetime," +
                    "ModificationDate datetime)";
                // The IDs of this table are the DeviceID values stored in the two tables above.
                // Device and Phyaddress carry no UNIQUE constraint; IsItemExist has keys that
                // count existing rows with a given name or address.
                dbh.ExecuteNonQuery(sql_createTable, null);
                //创建命令编码表
                sql_createTable = "CREATE TABLE Commandtable(" +
                    "ID integer NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE, " +
                    "frequency integer(4)," +
                    "CommpressAvaildLen integer," +
                    "AvaildCount integer," +
                    "frequencystm integer(4)," +
                    "pulsecount integer(4)," +
                    "function varchar(255)," +
                    "availabledata varchar(65535)," +
                    "compressperiod varchar(255)," +
                    "compressdata varchar(65535)," +
                    "ElectronicEquipment varchar(255)," +
                    "EEID integer)";
                // Commandtable and ElectronicEquipmenttable use the same schema as in
                // CreateFileIRCode, so the code and equipment queries in ExecuteInquire run
                // against either file.
                dbh.ExecuteNonQuery(sql_createTable, null);
                //创建电气设备表
                sql_createTable = "CREATE TABLE ElectronicEquipmenttable(" +
                    " ID integer NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE," +
                    "ElectronicEquipment varchar(255)," +
                    "CreationDate datetime," +
                    "ModificationDate datetime)";
                dbh.ExecuteNonQuery(sql_createTable, null);
            }
            catch (Exception)
            {
                // Any failure in this method shows the path-length message whatever its real
                // cause; nothing is rethrown and the void return gives the caller no result to
                // check.
                MessageBoxClass.Show(MainWindow.Language_flag, "在创建文件时时出现错误，请检查文件名称者路径是否过长！", "An error occurred while creating the config file,May be the file path or name is too long!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens an existing IR configuration file: isExists tells the caller whether the file was
        /// found, and the return value whether it also opened. The stored paths change only after
        /// ConnectionSQLiteTest returns, so when the helper throws, the method returns false with
        /// the previous paths still in place.
        /// </summary>
        public static bool LoadFileIRConfig(string dbPath, string password, ref bool isExists)
        {
            try
            {
                if (!File.Exists(dbPath))
                {
                    isExists = false;
                    return false;
                }

                isExists = true;
                SQLiteDBHelper dbh = new SQLiteDBHelper(dbPath, password);//这里的构造函数 
                dbh.ConnectionSQLiteTest(dbh.FullPath);                   //只起到入参的作用,因为实例化对象的时候FullPath充当了入参,不可缺少!
                IRConfigFullPath = dbh.FullPath;
                IRConfigPath = dbPath;
                FullPath = IRConfigFullPath;
                return true;
            }
            catch
            {
                // Reached from the helper's constructor or the connection test; isExists is
                // already true here, which lets the caller tell a file that failed to open from
                // one that is not there.
                return false;
            }
        }

        /// <summary>
        /// 修改数据密码
        /// </summary>
        /// <param name="newPassword">新密码</param>
        /// <returns></returns>
        public bool ModifyPassword(string newPassword)
        {
            // Rekeys the file that FullPath currently points to, then rebuilds the stored path
            // from IRConfigPath plus ";password=" and the new password. Only IRConfigFullPath and
            // FullPath are replaced, so the other stored paths keep their old value; on an
            // exception neither field changes and false is returned.
            try
            {
                SQLiteDBHelper.ModifyPassword(FullPath, newPassword);

                // Example: IRConfigPath "a.s3db" and new password "x" give "a.s3db;password=x",
                // which each helper later opened from FullPath receives.
                IRConfigFullPath = IRConfigPath + ";password=" + newPassword;
                FullPath = IRConfigFullPath;
                return true;
            }
            catch
            {
                // The message blames a changed file path for every exception raised while
                // rekeying.
                MessageBoxClass.Show(MainWindow.Language_flag, "在修改文件密码出现错误，请检查文件路径是否被更改！", "An error occurred while changing password of the file,Please check the file path whether is being changed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        //IR编码数据

        public static void CreateFileIRCode(string dbPath, string password)
        {
            // Same pattern as CreateFileIRConfig, but the IR code file gets only the command code
            // table and the equipment table; an existing file returns at once without touching the
            // stored paths.
            try
            {
                if (!File.Exists(dbPath))
                {
                    SQLiteDBHelper.CreateDB(dbPath, password);//如该路径名文件已存在则不再创建新文件
                }
                else
                {
                    return;      //该文件已存在则直接返回，不再做任何操作
                }
                // IRCodeFullPath, IRCodePath and FullPath are set before the tables are created,
                // so later instance calls target this file even if a CREATE TABLE below fails.
                SQLiteDBHelper dbh = new SQLiteDBHelper(dbPath, password);
                IRCodeFullPath = dbh.FullPath;
                IRCodePath = dbPath;
                FullPath = IRCodeFullPath;

                // 创建命令编码表
                    string sql_createTable = "CREATE TABLE Commandtable(" +
                    "ID integer NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE, " +
                    "frequency integer(4)," +
                    "CommpressAvaildLen integer," +
                    "AvaildCount integer," +
                    "frequencystm integer(4)," +
                    "pulsecount integer(4)," +
                    "function varchar(255)," +
                    "availabledata varchar(65535)," +
                    "compressperiod varchar(255)," +
                    "compressdata varchar(65535)," +
                    "ElectronicEquipment varchar(255)," +
                    "EEID integer)";
                // EEID is the value that the ExecuteUpdate key "EENameUpdate2" matches when a
                // piece of equipment is renamed, because the equipment name is also stored in each
                // code row.
                dbh.ExecuteNonQuery(sql_createTable, null);
                //创建电气设备表
                sql_createTable = "CREATE TABLE ElectronicEquipmenttable(" +
                    " ID integer NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE," +
                    "ElectronicEquipment varchar(255)," +
                    "CreationDate datetime," +
                    "ModificationDate datetime)";
                // Each equipment name gets its own ID here; CreationDate and ModificationDate are
                // filled by ExecuteInsert with values from the caller.
                dbh.ExecuteNonQuery(sql_createTable, null);
            }
            catch (Exception)
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "在创建文件时时出现错误，请检查文件名称者路径是否过长！", "An error occurred while creating the config file,May be the file path or name is too long!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 连接IRCode配置文件
        /// </summary>
        /// <param name="dbPath">文件路径，如：FIL/Config/IRCodeConfig.s3db</param>
        /// <param name="password">密码</param>
        /// <param name="isExists">文件是否存在，true：存在，false：不存在</param>
        /// <returns></returns>
        public static bool LoadFileIRCode(string dbPath, string password, ref bool isExists)
        {
            // Behaves like LoadFileIRConfig for the IR code file: false with isExists false means
            // no file, false with isExists true means the file exists but opening it threw, and
            // true means IRCodeFullPath, IRCodePath and FullPath now point at it.
            try
            {
                if (!File.Exists(dbPath))
                {
                    isExists = false;
                    return false;
                }

                isExists = true;
                SQLiteDBHelper dbh = new SQLiteDBHelper(dbPath, password);//这里的构造函数 
                dbh.ConnectionSQLiteTest(dbh.FullPath);                   //只起到入参的作用,因为实例化对象的时候FullPath充当了入参,不可缺少!
                IRCodeFullPath = dbh.FullPath;
                IRCodePath = dbPath;
                FullPath = IRCodeFullPath;
                return true;
            }
            catch
            {
                return false;
            }
        }

        //软件启动及配置文件
        public static void CreateApplicationConfigFile(string dbPath, string password)
        {
            // Creates the startup file with a recent-files table, a last-configuration table and a
            // telegram table, then seeds the fixed rows that the update keys later overwrite. An
            // existing file returns at once without changing any path.
            try
            {
                if (!File.Exists(dbPath))
                {
                    SQLiteDBHelper.CreateDB(dbPath, password);//如该路径名文件已存在则不再创建新文件
                }
                else
                {
                    return;      //该文件已存在则直接返回，不再做任何操作
                }
                SQLiteDBHelper dbh = new SQLiteDBHelper(dbPath, password);
                SoftwareConfigFullPath = dbh.FullPath;
                FullPath = SoftwareConfigFullPath;
                //创建最近文件读取表
                string sql_createTable = "CREATE TABLE RecentFilestable(" +
                    "ID integer," +
                    "Files varchar(5000)," +
                    "LoadDate datetime)";
                // RecentFilestable and LastConfigtable declare ID without PRIMARY KEY, so their
                // IDs come only from the seed inserts below, and updates by ID rely on those rows
                // already existing.
                dbh.ExecuteNonQuery(sql_createTable, null);
                sql_createTable = "CREATE TABLE LastConfigtable(" + 
                    "ID integer," +
                    "Files varchar(5000)," +
                    "Language varchar(30))";
                dbh.ExecuteNonQuery(sql_createTable, null);
                //组Telegram表
                sql_createTable = "CREATE TABLE GroupTelegramTable(" +
                    "ID integer NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE," +
                    "OPCmd varchar(50)," +
                    "ListIndex integer," +
                    "GroupAddress varchar(50)," +
                    "Priority varchar(50)," +
                    "DataFormat varchar(50)," +
                    "Value integer," +
                    "Delay integer)";
                // GroupTelegramTable has the same schema in the debug file, so the ExecuteInsert
                // and ExecuteInquire cases for it serve both files.
                dbh.ExecuteNonQuery(sql_createTable, null);

                SQLiteParameter[] parameters = null;
                int i;
                //最近打开文件的10个空间
                for (i = 0; i < 10; i++)
                {
                    // Ten slots with IDs 0 to 9, empty Files and the current time are written.
                    // ExecuteInsert has no case for this table, so the list holds these ten slots
                    // and "UpdateRecentFiles" overwrites them by ID.
                    sql_createTable = "INSERT INTO RecentFilestable(ID,Files,LoadDate)values(@ID,@Files,@LoadDate)";
                    parameters = new SQLiteParameter[]{
                    new SQLiteParameter("@ID",i),
                    new SQLiteParameter("@Files", string.Empty),
                    new SQLiteParameter("@LoadDate",DateTime.Now)
                };
                    dbh.ExecuteNonQuery(sql_createTable, parameters);
                }
                // A single row with ID 1 is seeded with empty Files and language "CH";
                // "UpdateCongig" and "UpdateLanguageCongig" change it only when called with ID 1.
                sql_createTable = "INSERT INTO LastConfigtable(ID,Files,Language)values(@ID,@Files,@Language)";
                parameters = new SQLiteParameter[]{
                    new SQLiteParameter("@ID",1),
                    new SQLiteParameter("@Files", string.Empty),
                    new SQLiteParameter("@Language","CH")
                };
                dbh.ExecuteNonQuery(sql_createTable, parameters);
            }
            catch (Exception)
            {
                // A failure in any CREATE or seed INSERT ends here and shows the startup-file
                // message; the method gives the caller no result to check.
                MessageBoxClass.Show(MainWindow.Language_flag, "在创建软件启动文件时出现错误，请检查软件根路径否过长！", "An error occurred while creating the startup file of software,May be the software path is too long!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the startup file. Unlike the other load methods, SoftwareConfigFullPath and
        /// FullPath are set before ConnectionSQLiteTest runs, so when that call throws the method
        /// returns false while the shared path already points at this file. There is no isExists
        /// output: false covers both a missing file and a failed open.
        /// </summary>
        public static bool LoadFileApplicationConfig(string dbPath, string password)
        {
            try
            {
                if (!File.Exists(dbPath))
                {
                    return false;
                }
                SQLiteDBHelper dbh = new SQLiteDBHelper(dbPath, password);
                SoftwareConfigFullPath = dbh.FullPath;
                FullPath = SoftwareConfigFullPath;
                dbh.ConnectionSQLiteTest(FullPath);    //只起到入参的作用,因为实例化对象的时候FullPath充当了入参,不可缺少!
                return true;
            }
            catch
            {
                return false;
            }
        }

        //debug配置数据
        public static void CreateDebugConfigFile(string dbPath, string password)
        {
            // Creates the debug file holding only GroupTelegramTable; an existing file returns at
            // once. FullPath is switched to the debug file here, so instance calls made afterwards
            // go to it until another create, load or constructor call changes it.
            try
            {
                if (!File.Exists(dbPath))
                {
                    SQLiteDBHelper.CreateDB(dbPath, password); //如该路径名文件已存在则不再创建新文件
                }
                else
                {
                    return;   //该文件已存在则直接返回，不再做任何操作
                }
                SQLiteDBHelper dbh = new SQLiteDBHelper(dbPath, password);
                DebugConfigFullPath = dbh.FullPath;
                FullPath = DebugConfigFullPath;
                DebugConfigPath = dbPath;

                //创建组Telegram格式表
                string sql_createTable = "CREATE TABLE GroupTelegramTable(" +
                    "ID integer NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE," +
                    "OPCmd varchar(50)," +
                    "ListIndex integer," +
                    "GroupAddress varchar(50)," +
                    "Priority varchar(50)," +
                    "DataFormat varchar(50)," +
                    "Value integer," +
                    "Delay integer)";
                dbh.ExecuteNonQuery(sql_createTable, null);
            }
            catch (Exception)
            {
                // Failures show the same message text as the startup-file creation.
                MessageBoxClass.Show(MainWindow.Language_flag, "在创建软件启动文件时出现错误，请检查软件根路径否过长！", "An error occurred while creating the startup file of software,May be the software path is too long!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same contract as LoadFileIRConfig for the debug file: the stored paths change only after
        /// the connection test returns, and isExists separates a missing file from one that failed
        /// to open.
        /// </summary>
        public static bool LoadDebugConfig(string dbPath, string password, ref bool isExists)
        {
            try
            {
                if (!File.Exists(dbPath))
                {
                    isExists = false;
                    return false;
                }
                isExists = true;
                SQLiteDBHelper dbh = new SQLiteDBHelper(dbPath, password);
                dbh.ConnectionSQLiteTest(dbh.FullPath);
                DebugConfigFullPath = dbh.FullPath;
                DebugConfigPath = dbPath;
                FullPath = DebugConfigFullPath;
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 查询 增加 删除 更改 数据库
        /// <summary>
        /// Runs a scalar query, a count(*) in every IsItemExist case, against the file at FullPath
        /// and turns it into a bool. Example: two matching rows give a scalar 2, count 2, and true;
        /// zero rows give false. Any exception, including one from the conversion, shows the
        /// query-error message and returns false, so callers cannot tell a failure from no match.
        /// </summary>
        private bool InquireBool(string sql, SQLiteParameter[] parameters)
        {
            try
            {
                // A fresh helper is built from the current FullPath for every query, so a change
                // of FullPath between calls takes effect at the next query.
                SQLiteDBHelper dbh = new SQLiteDBHelper(FullPath);

                //如存在数据则返回true，不存在则返回false
                int count = Convert.ToUInt16(dbh.ExecuteScalar(sql, parameters));
                if (count <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "在查询数据时出现错误，请检查文件路径是否被更改！", "An error occurred while querying the data,Please check the file path whether is being changed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// 查询表
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private DataTable InquireDataTable(string sql, SQLiteParameter[] parameters)
        {
            // Returns the table from ExecuteDataTable for the file at FullPath, or null after
            // showing the query-error message; callers that read rows must check for null, as
            // ExecuteInquireID does.
            try
            {
                SQLiteDBHelper dbh = new SQLiteDBHelper(FullPath);
                using (DataTable dt = dbh.ExecuteDataTable(sql, parameters))
                {
                    return dt;
                }
            }
            catch
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "在查询数据时出现错误，请检查文件路径是否被更改！", "An error occurred while querying the data,Please check the file path whether is being changed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

        }
        /// <summary>
        /// Runs a prepared delete on the file at FullPath and returns the row count from
        /// ExecuteNonQuery, or 0 after showing the delete-error message. The helper is built before
        /// the try, so an exception from its constructor is not caught here but reaches the caller;
        /// the column-array ExecuteDelete catches it and returns 0.
        /// </summary>
        private int Delete(string sql, SQLiteParameter[] parameters)
        {
            int rows = 0;
            SQLiteDBHelper dbh = new SQLiteDBHelper(FullPath);
            try
            {
                rows = dbh.ExecuteNonQuery(sql, parameters);
                return rows;
            }
            catch
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "在删除数据时出现错误，请检查文件路径是否被更改！", "An error occurred while deleting the data,Please check the file path whether is being changed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return rows;
            }
        }
        /// <summary>
        /// Same as Delete but for update statements: returns the rows changed, or 0 after the
        /// update-error message. As in Delete, only ExecuteNonQuery sits inside the try.
        /// </summary>
        private int Update(string sql, SQLiteParameter[] parameters)
        {
            int rows = 0;
            SQLiteDBHelper dbh = new SQLiteDBHelper(FullPath);
            try
            {
                rows = dbh.ExecuteNonQuery(sql, parameters);
                return rows;
            }
            catch
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "在更新数据时出现错误，请检查文件路径是否被更改！", "An error occurred while updating the data,Please check the file path whether is being changed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return rows;
            }
        }

        /// <summary>
        /// 查询 指定条件 的数据
        /// </summary>
        /// <param name="table">数据库表名</param>
        /// <param name="column">列名数组</param>
        /// <param name="value">数据库值数组</param>
        /// <returns></returns>
        public DataTable ExecuteInquire(string table, string[] column, object[] value)
        {
            // Builds "select * from" the table and adds one equality test per column, joined by
            // and, each bound to a parameter named after its column. Example: table "Grouptable",
            // column {"Device","channel"}, value {"TV", 2} gives "select * from Grouptable where
            // Device=@Device and channel=@channel". An empty column array selects the whole table.
            // Table and column names go into the SQL text as given; only the values are
            // parameters.
            try
            {
                //用于存储最后生成的相应的SQL语句  
                string sql = string.Empty;
                //注意添加参数时的格式  
                SQLiteParameter[] parameters = new SQLiteParameter[column.Length];
                //生成（输入参数列名）匹配的相应表的行中的数据  
                sql = "select * from " + table;
                //设置sql语句的查询条件；并添加相应的参数  
                for (int i = 0; i < column.Length; i++)
                {
                    if (i == 0)
                    {
                        sql += " where " + column[i] + "=@" + column[i];
                    }
                    else
                    {
                        sql += " and " + column[i] + "=@" + column[i];
                    }
                    // value must have at least column.Length entries in the same order; a shorter
                    // array throws IndexOutOfRangeException, which the catch turns into null
                    // without a message.
                    parameters.SetValue(new SQLiteParameter("@" + column[i], value[i]), i);
                }

                //查询表数据
                DataTable dt = InquireDataTable(sql, parameters);
                return dt;
            }
            catch
            {
                // Null here comes without a message box, whereas a failure inside InquireDataTable
                // shows one before also returning null.
                return null;
            }

        }

        /// <summary>
        /// 删除指定数据
        /// </summary>
        /// <param name="table">数据库表名</param>
        /// <param name="column">列名数组</param>
        /// <param name="value">数据库值数组</param>
        /// <returns></returns>
        public int ExecuteDelete(string table, string[] column, object[] value)
        {

            // Builds the delete the same way as the column-array ExecuteInquire: column {"ID"}
            // with value {7} gives "delete from table where ID=@ID". An empty column array
            // produces "delete from" the table with no condition, which removes every row of that
            // table.
            try
            {
                string sql = string.Empty;
                SQLiteParameter[] parameters = new SQLiteParameter[column.Length];
                sql = "delete from " + table;
                for (int i = 0; i < column.Length; i++)
                {
                    if (i == 0)
                    {
                        sql += " where " + column[i] + "=@" + column[i];
                    }
                    else
                    {
                        sql += " and " + column[i] + "=@" + column[i];
                    }
                    parameters.SetValue(new SQLiteParameter("@" + column[i], value[i]), i);
                }
                // Returns Delete's row count, or 0 from the catch when building the statement
                // throws, so 0 means either that nothing matched or that the call failed.
                int rows = Delete(sql, parameters);
                return rows;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 更新数据库
        /// 作用于查询条件为1个索引的情况下
        /// </summary>
        /// <param name="table">数据库表名</param>
        /// <param name="column">索引数组表</param>
        /// <param name="value">查询值数组</param>
        /// <returns></returns>
        public int ExecuteUpdate(string table, string[] column, object[] value)
        {
            // Every column but the last is assigned, and the last one is the match condition.
            // Example: column {"Device","Phyaddress","ID"} gives "update t set
            // Device=@Device,Phyaddress=@Phyaddress where ID=@ID", with value[2] as the ID to
            // match. The column array needs at least two entries, and value must line up with it
            // index for index.
            try
            {
                //用于存储最后生成的相应的SQL语句  
                string sql = string.Empty;
                //注意添加参数时的格式  
                SQLiteParameter[] parameters = new SQLiteParameter[column.Length];
                sql = "update " + table + " set ";
                for (int i = 0; i < column.Length; i++)
                {
                    if (i == 0)
                    {
                        sql += column[i] + "=@" + column[i];
                    }
                    else if (i < column.Length - 1)
                    {
                        sql += "," + column[i] + "=@" + column[i];
                    }
                    else if (i == column.Length - 1)
                    {
                        // Only the final index reaches this branch, turning the last column into
                        // the single where test; a second condition needs the five-argument
                        // overload below.
                        sql += " where " + column[i] + "=@" + column[i];
                    }
                    parameters.SetValue(new SQLiteParameter("@" + column[i], value[i]), i);
                }
                int rows = Update(sql, parameters);
                return rows;
            }
            catch
            {
                // 0 here also covers an exception while building the statement, such as a value
                // array shorter than column.
                return 0;
            }
        }

        /// <summary>
        /// 更新数据库
        /// 作用于查询条件为多个索引的情况下
        /// </summary>
        /// <param name="table">数据库表名</param>
        /// <param name="setColumn">更改的首数值数组</param>
        /// <param name="indexColumn">索引数组</param>
        /// <param name="setColumnValue">更改的值数组</param>
        /// <param name="indexColumnValue">索引值数组</param>
        /// <returns></returns>
        public int ExecuteUpdate(string table, string[] setColumn, string[] indexColumn, object[] setColumnValue, object[] indexColumnValue)
        {
            // Builds "update table set" from setColumn, then a where clause from indexColumn
            // joined by and. j runs across both loops, so the set parameters fill slots 0 to
            // setColumn.Length-1 and the index parameters follow. Example: setColumn
            // {"Files","Language"} and indexColumn {"ID"} give "update t set
            // Files=@Files,Language=@Language where ID=@ID" with three parameters. An empty
            // indexColumn leaves no where clause and updates every row.
            try//用于存储最后生成的相应的SQL语句  
            {
                int i = 0;
                int j = 0;
                string sql = string.Empty;
                //注意添加参数时的格式  
                SQLiteParameter[] parameters = new SQLiteParameter[setColumn.Length + indexColumn.Length];
                sql = "update " + table + " set";
                //sql语句的更新之前语句  
                for (i = 0; i < setColumn.Length; i++)
                {
                    if (i == 0)
                    {
                        sql += " " + setColumn[i] + "=@" + setColumn[i];
                    }
                    else
                    {
                        sql += "," + setColumn[i] + "=@" + setColumn[i];
                    }
                    parameters.SetValue(new SQLiteParameter("@" + setColumn[i], setColumnValue[j]), j);
                    j++;
                }
                //sql语句更新的条件  

                for (i = 0; i < indexColumn.Length; i++)
                {
                    if (i == 0)
                    {
                        sql += " where " + indexColumn[i] + "=@" + indexColumn[i];
                    }
                    else
                    {
                        sql += " and " + indexColumn[i] + "=@" + indexColumn[i];
                    }
                    // Index values start at array slot setColumn.Length; both value arrays must be
                    // at least as long as their column arrays, or the catch returns 0.
                    parameters.SetValue(new SQLiteParameter("@" + indexColumn[i], indexColumnValue[i]), j);
                    j++;
                }
                int rows = Update(sql, parameters);
                return rows;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 检查输入是否已存在
        /// </summary>
        /// <param name="item"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool IsItemExist(string item, params object[] value)
        {
            // Picks a count(*) query by item key and reports through InquireBool whether it counts
            // any row. value holds the query arguments positionally, in the order each case binds
            // them. An unknown key shows a message and still calls InquireBool with the empty
            // statement.
            string sql = string.Empty;
            SQLiteParameter[] parameter = null;
            switch (item)
            {
                #region 检查设备名字是否已存在
                case "Device":
                    // Example: IsItemExist("Device", "TV") is true when any IRDevicestable row
                    // already carries that name.
                    sql = "select count(*) n from IRDevicestable where Device=@Device";
                    parameter = new SQLiteParameter[] {
                    new SQLiteParameter("@Device", value[0]),
                    };
                    break;
                #endregion
                #region 检查设备物理地址是否已存在
                case "Phyaddress":
                    sql = "select count(*) n from IRDevicestable where Phyaddress=@Phyaddress";
                    parameter = new SQLiteParameter[] {
                    new SQLiteParameter("@Phyaddress", value[0]),
                    };
                    break;
                #endregion
                #region 检查电器设备名字是否已存在
                case "ElectronicEquipment":
                    sql = "select count(*) n from ElectronicEquipmenttable where ElectronicEquipment=@ElectronicEquipment";
                    parameter = new SQLiteParameter[] {
                    new SQLiteParameter("@ElectronicEquipment", value[0]),
                    };
                    break;
                #endregion
                #region 检查电器设备中功能名字是否已存在
                case "EEFunction":
                    // A function name only clashes within the same equipment: value[0] is the
                    // equipment name and value[1] the function.
                    sql = "select count(*) n from Commandtable where ElectronicEquipment=@ElectronicEquipment and function=@function";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ElectronicEquipment", value[0]),
                        new SQLiteParameter("@function", value[1]),
                    };
                    break;
                #endregion
                #region 检查设备中主命令名称是否已存在
                case "DeviceAndmaincmd":
                    // True when the device in value[0] already has a command row with the main
                    // command in value[1].
                    sql = "select count(*) n from DeviceCommandtable where Device=@Device and maincmd=@maincmd";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@maincmd", value[1]),
                        };
                    break;
                #endregion
                #region 检查设备场景是否已存在
                case "DeviceAndCmdFunction":
                    sql = "select count(*) n from DeviceCommandtable where Device=@Device and CmdFunction=@CmdFunction";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@CmdFunction", value[1]),
                        };
                    break;
                #endregion
                #region 检查某设备的通道和功能是否已存在
                case "DeviceAndFunctionAndChannel":
                    // The ID!=@ID test leaves out the row being edited, so saving a row unchanged
                    // does not count as a clash; for a new row, an ID that no row has makes every
                    // row count. Example: value {"TV","Power",2,5} counts TV rows with function
                    // Power on channel 2 other than ID 5.
                    sql = "select count(*) n from Grouptable where Device=@Device and function=@function and channel=@channel and ID!=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@function", value[1]),
                        new SQLiteParameter("@channel", value[2]),
                        new SQLiteParameter("@ID", value[3]),
                        };
                    break;
                #endregion
                #region 检查某设备的组地址在数据库里是否用于命令和数据
                case "DevGroupAddrDifferentType":
                    // True when another row of this device uses the same group address with a
                    // different mode; value order is device, mode, group address, ID to skip.
                    sql = "select count(*) n from Grouptable where Device=@Device and mode!=@mode and groupaddress=@groupaddress and ID!=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@mode", value[1]),
                        new SQLiteParameter("@groupaddress", value[2]),
                        new SQLiteParameter("@ID", value[3]),
                        };
                    break;
                #endregion
                #region 检查设备某通道的场景数是否重复或共用，仅1位的场景
                case "DevChannel1BitRepeat":
                    // Matches rows with the same device, mode, channel and both scene values,
                    // skipping the row whose ID is value[5].
                    sql = "select count(*) n from Grouptable where Device=@Device and mode=@mode and channel=@channel and scene1=@scene1 and scene0=@scene0 and ID!=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@mode", value[1]),
                        new SQLiteParameter("@channel", value[2]),
                        new SQLiteParameter("@scene1", value[3]),
                        new SQLiteParameter("@scene0", value[4]),
                        new SQLiteParameter("@ID", value[5]),
                        };
                    break;
                #endregion
                #region 检查设备某通道的场景数是否重复或共用，仅4位的场景
                case "DevChannel4BitRepeat":
                    // The statement and parameter order are the same as in the 1-bit case; only
                    // the key name differs.
                    sql = "select count(*) n from Grouptable where Device=@Device and mode=@mode and channel=@channel and scene1=@scene1 and scene0=@scene0 and ID!=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@mode", value[1]),
                        new SQLiteParameter("@channel", value[2]),
                        new SQLiteParameter("@scene1", value[3]),
                        new SQLiteParameter("@scene0", value[4]),
                        new SQLiteParameter("@ID", value[5]),
                        };
                    break;
                #endregion
                #region 检查设备某通道的场景数是否重复或共用，仅1字节的场景
                case "DevChannel1BytRepeat":
                    // For this key the group address takes the place of the two scene values:
                    // value order is device, mode, channel, group address, ID to skip.
                    sql = "select count(*) n from Grouptable where Device=@Device and mode=@mode and channel=@channel and groupaddress=@groupaddress and ID!=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@mode", value[1]),
                        new SQLiteParameter("@channel", value[2]),
                        new SQLiteParameter("@groupaddress", value[3]),
                        new SQLiteParameter("@ID", value[4]),
                        };
                    break;
                #endregion

                default:
                    MessageBoxClass.Show("不存在该命令，如需要请在代码中添加");
                    break;
            }

            // Each case leaves sql and parameter set for this one call; extra value entries are
            // ignored, and a value array shorter than a case needs throws IndexOutOfRangeException
            // out of this method, which has no try.
            return InquireBool(sql, parameter);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="item"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public DataTable ExecuteInquire(string item, params object[] value)
        {
            // Maps an item key to a select statement and returns InquireDataTable's result, null
            // on failure. Whole-table keys take no values; the rest bind value entries
            // positionally. RecentFilestable, LastConfigtable, DeviceCommandtable, Grouptable and
            // GroupTelegramTable come back highest ID first, IRDevicestable, Commandtable and
            // ElectronicEquipmenttable lowest ID first.
            string sql = string.Empty;
            SQLiteParameter[] parameter = null;
            switch (item)
            {
                #region 查询最近文件表
                case "RecentFilestable":
                    // With the ten seeded slots this returns IDs 9 down to 0.
                    sql = "select * from RecentFilestable order by ID desc";
                    parameter = null;
                    break;
                #endregion
                #region 查询最近配置表
                case "LastConfigtable":
                    sql = "select * from LastConfigtable order by ID desc";
                    parameter = null;
                    break;
                #endregion
                #region 查询某特定地址6T设备的命令表
                case "DeviceCommandtable":
                    sql = "select * from DeviceCommandtable order by ID desc";
                    parameter = null;
                    break;
                #endregion
                #region 查询某特定地址6T设备的组表
                case "Grouptable":
                    sql = "select * from Grouptable order by ID desc";
                    parameter = null;
                    break;
                #endregion
                #region 查询某特定地址6T设备的信息表
                case "IRDevicestable":
                    sql = "select * from IRDevicestable order by ID asc";
                    parameter = null;
                    break;
                #endregion
                #region 查询红外线命令编码表
                case "Commandtable":
                    sql = "select * from Commandtable order by ID asc";
                    parameter = null;
                    break;
                #endregion
                #region 查询Telegram格式表
                case "GroupTelegramTable":
                    sql = "select * from GroupTelegramTable order by ID desc";
                    parameter = null;
                    break;
                #endregion
                #region 查询电气设备表
                case "ElectronicEquipmenttable":
                    sql = "select * from ElectronicEquipmenttable order by ID asc";
                    parameter = null;
                    break;
                #endregion

                #region 添加------------------------------------

                #region 检查名为device的设备是否存在
                case "Device":
                    // The "Device" and "DeviceSelectIRDevicestable" keys run the same statement;
                    // both return the device's full IRDevicestable rows, including the ID that
                    // ExecuteInquireID reads.
                    sql = "select * from IRDevicestable where Device=@Device";
                    parameter = new SQLiteParameter[] {
                    new SQLiteParameter("@Device", value[0]),
                    };
                    break;
                #endregion

                #endregion

                #region 拷贝-------------------------------------------
                case "DeviceSelectIRDevicestable":
                    sql = "select * from IRDevicestable where Device=@Device";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                    };
                    break;
                #endregion
                #region 检查物理地址是否存在
                case "Phyaddress":
                    sql = "select * from IRDevicestable where Phyaddress=@Phyaddress";
                    parameter = new SQLiteParameter[] {
                    new SQLiteParameter("@Phyaddress", value[0]),
                    };
                    break;
                #endregion
                #region 检查某设备创建日期
                case "CreationDate":
                    sql = "select * from IRDevicestable where CreationDate >='2013-4-2 10:17' and CreationDate<='2013-4-2 11:29'";
                    parameter = null;
                    break;
                #endregion

                #region 查询电器设备中某个功能 
                case "EEandFunction":
                    // value[0] is the equipment name and value[1] the function name; the result
                    // holds the code rows for that pair.
                    sql = "select * from Commandtable where ElectronicEquipment=@ElectronicEquipment and function=@function";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ElectronicEquipment", value[0]),
                        new SQLiteParameter("@function", value[1])          
                    };
                    break;
                #endregion
                #region 查询电器设备表中的某电器设备
                case "EESelectEEtable":
                    sql = "select * from ElectronicEquipmenttable where ElectronicEquipment=@ElectronicEquipment";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ElectronicEquipment", value[0]),
                    };
                    break;
                #endregion
                #region 选择电器类设备
                case "EE":
                    sql = "select * from Commandtable where ElectronicEquipment=@ElectronicEquipment";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ElectronicEquipment", value[0])          
                    };
                    break;
                #endregion
                #region 查找某ID值的电器设备
                case "IDEE":
                    // Looks up one code row by its primary key, taken from value[0].
                    sql = "select * from Commandtable where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ID", value[0])          
                    };
                    break;
                #endregion

                #region 基于设备选择: 查询组表 
                case "DeviceAndChannel": //by device and channel
                    sql = "select * from Grouptable where Device=@Device and channel=@channel";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@channel", value[1]),            
                    };
                    break;
                #endregion
                #region 基于设备选择: 查询设备的所有组
                case "DeviceGroup": //by device
                    // Unlike "DeviceAndChannel", this returns every group row of the device, in
                    // ascending ID order.
                    sql = "select * from Grouptable where Device=@Device order by ID asc";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                    };
                    break;
                #endregion
                #region 基于设备选择：查询主命令
                case "DeviceAndmaincmd": //by device and maincmd
                    sql = "select * from DeviceCommandtable where Device=@Device and maincmd=@maincmd";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@maincmd", value[1]),            
                    };
                    break;
                #endregion
                #region 基于设备选择: 查询组表
                case "DeviceAndScene1":  //by device and sence1
                    sql = "select * from Grouptable where Device=@Device and scene1=@scene1";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("scene1", value[1]),            
                    };
                    break;
                #endregion
                #region 基于设备选择: 查询组表
                case "DeviceAndScene0"://by device and sence0
                    sql = "select * from Grouptable where Device=@Device and scene0=@scene0";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@scene0", value[1]),          
                    };
                    break;
                #endregion
                #region 基于设备选择：查询命令表
                case "DeviceSelectCommandT":
                    // Rows come back ordered by maincmd rather than by ID.
                    sql = "select * from DeviceCommandtable where Device=@Device order by maincmd asc";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                    };
                    break;
                #endregion
                #region 基于ID值选择：查询命令表
                case "IDSelectCommandT":
                    sql = "select * from DeviceCommandtable where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ID", value[0]),
                    };
                    break;
                #endregion
                #region 基于设备、通道和功能选择：查询组表
                case "DevChanGroup":  //by device,channle and function
                    sql = "select * from Grouptable where Device=@Device and channel=@channel and function=@function";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@channel", value[1]), 
                        new SQLiteParameter("@function", value[2]),
                    };
                    break;
                #endregion
                #region 基于设备选择：查询包含附加码的命令编码
                case "DeviceAndAttached":
                    // Only command rows with attachcmdcount above zero are returned; a null
                    // attachcmdcount fails the test, so those rows are left out too.
                    sql = "select * from DeviceCommandtable where Device=@Device and attachcmdcount>0";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                    };
                    break;
                #endregion

                default:
                    MessageBoxClass.Show("不存在该命令，如需要请在代码中添加");
                    break;
            }

            // An unknown key shows the unknown-key message and then still passes the empty
            // statement to InquireDataTable.
            return InquireDataTable(sql, parameter);
        }

        /// <summary>
        ///  查询ID
        /// </summary>
        public long ExecuteInquireID(string item, object[] value)
        {
            // Runs the item query and returns the ID of its first row, or -1 when the query fails
            // or finds nothing. Example: ExecuteInquireID("Device", new object[]{"TV"}) returns
            // that device's IRDevicestable ID. When several rows match, only the first one counts,
            // and the "Device" key has no ORDER BY.
            try
            {
                DataTable dt = null;
                long queryID = -1;

                // The object[] binds to ExecuteInquire's params parameter as the argument list
                // itself, so its entries are the query values in order.
                dt = ExecuteInquire(item, value);
                // A null table, which InquireDataTable returns after its own message, and an empty
                // table both leave queryID at -1.
                if (dt != null && dt.Rows.Count > 0)
                    queryID = Convert.ToInt32(dt.Rows[0]["ID"]);

                return queryID;
            }
            catch
            {
                // Exceptions raised while reading or converting the ID column end here and return
                // -1 after the query-error message.
                MessageBoxClass.Show(MainWindow.Language_flag, "在查询数据时出现错误，请检查文件路径是否被更改！", "An error occurred while querying the data,Please check the file path whether is being changed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
        }

        #region **** 删除表数据 ****
        /// <summary>
        /// Maps a key to one delete statement and runs it through Delete, returning the rows
        /// removed. There is no try here: a value array too short for the chosen key throws
        /// IndexOutOfRangeException to the caller, while a database error is caught inside Delete
        /// and returns 0.
        /// </summary>
        public int ExecuteDelete(string item, object[] value)
        {
            string sql = string.Empty;
            SQLiteParameter[] parameter = null;
            switch (item)
            {
                #region 删除组Telegram格式中的某个命令
                case "GroupTelegramTableData":
                    // value[0] is OPCmd and value[1] ListIndex; every telegram row with both
                    // values is removed.
                    sql = "delete from GroupTelegramTable where OPCmd=@OPCmd and ListIndex=@ListIndex";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@OPCmd", value[0]),  
                        new SQLiteParameter("@ListIndex", value[1]),  
            
                    };
                    break;
                #endregion
                #region 选择ID删除设备在IRDevicestable中的数据
                case "DeviceFromIRDevicestable":
                    // Deleting the IRDevicestable row leaves its Grouptable and DeviceCommandtable
                    // rows in place, since no foreign key is declared; the next two keys remove
                    // those by DeviceID.
                    sql = "delete from IRDevicestable where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ID", value[0]),  
                    };
                    break;
                #endregion
                #region 选择DeviceID删除设备在Grouptable中的数据
                case "DeviceFromGrouptable":
                    sql = "delete from Grouptable where DeviceID=@DeviceID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@DeviceID", value[0]),  
                    };
                    break;
                #endregion
                #region 选择DeviceID删除设备在DeviceCommandtable中的数据
                case "DeviceFromDeviceCommandtable":
                    sql = "delete from DeviceCommandtable where DeviceID=@DeviceID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@DeviceID", value[0]),  
                    };
                    break;
                #endregion
                #region 选择电器设备名称删除设备在ElectronicEquipmenttable中的数据
                case "EEFromElectronicEquipmenttable":
                    // Only the equipment row goes; the code rows of that equipment are removed
                    // with "EEFromCommandtable", which matches by name rather than by EEID.
                    sql = "delete from ElectronicEquipmenttable where ElectronicEquipment=@ElectronicEquipment";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ElectronicEquipment", value[0]),  
                    };
                    break;
                #endregion
                #region 选择电器设备名称删除设备在Commandtable中的数据
                case "EEFromCommandtable":
                    sql = "delete from Commandtable where ElectronicEquipment=@ElectronicEquipment";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ElectronicEquipment", value[0]),  
                    };
                    break;
                #endregion
                #region 删除电气设备及中的功能
                case "EEFFromCommandtable":
                    sql = "delete from Commandtable where ElectronicEquipment=@ElectronicEquipment and function=@function";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ElectronicEquipment", value[0]),  
                        new SQLiteParameter("@function", value[1]),  
                    };
                    break;
                #endregion
                #region 通过ID选择删除命令编码表中的数据
                case "IDFromDeviceCommandtable":
                    sql = "delete from DeviceCommandtable where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ID", value[0]),  
                    };
                    break;
                #endregion
                #region 通过ID选择删除组表中的数据
                case "FunctionFromGrouptable":
                    // "FunctionFromGrouptable" and "IDdeleteGroupConfig" run the same statement,
                    // deleting one group row by its ID.
                    sql = "delete from Grouptable where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ID", value[0]),  
                    };
                    break;
                #endregion
                #region 通过ID删除Group中的数据
                case "IDdeleteGroupConfig":
                    sql = "delete from Grouptable where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ID", value[0]),  
                    };
                    break;
                #endregion
                default:
                    MessageBoxClass.Show("不存在该命令，如需要请在代码中添加");
                    break;
            }
            // An unknown key shows the unknown-key message and then passes the empty statement
            // with null parameters to Delete.
            return Delete(sql, parameter);
        }
        #endregion

        #region **** 更新表数据 ****
        /// <summary>
        /// Maps a key to an update statement and runs it through Update, returning the rows
        /// changed. value entries are bound positionally as each case lists them, with the match
        /// key last. A short value array throws to the caller, while database errors return 0. By
        /// C# overload resolution, passing a string[] and an object[] after the key selects the
        /// column-list overload instead.
        /// </summary>
        public int ExecuteUpdate(string item, params object[] value)
        {
            string sql = string.Empty;
            SQLiteParameter[] parameter = null;
            switch (item)
            {
                #region 更新设备修改的日期数据
                case "DevModificationDate":
                    sql = "update IRDevicestable set ModificationDate=@ModificationDate where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ModificationDate", value[0]), 
                        new SQLiteParameter("@ID", value[1]), 
                    };
                    break;
                #endregion
                #region 通过ID值更改名称
                case "Device":
                    // Renames a device and stamps ModificationDate in one statement; the copies of
                    // the name in Grouptable and DeviceCommandtable change through the
                    // "DeviceGroupT" and "DeviceCommandT" keys, matched by DeviceID.
                    sql = "update IRDevicestable set Device=@Device,ModificationDate=@ModificationDate where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@ModificationDate", value[1]), 
                        new SQLiteParameter("@ID", value[2]), 
                    };
                    break;
                #endregion
                #region 更改组中相应的设备名称
                case "DeviceGroupT":
                    sql = "update Grouptable set Device=@Device where DeviceID=@DeviceID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@DeviceID", value[1]),
                    };
                    break;
                #endregion
                #region 更改命令表中相应的设备名称
                case "DeviceCommandT":
                    sql = "update DeviceCommandtable set Device=@Device where DeviceID=@DeviceID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@DeviceID", value[1]),
                    };
                    break;
                #endregion
                #region 更新物理地址
                case "Phyaddress":
                    sql = "update IRDevicestable set Phyaddress=@Phyaddress,ModificationDate=@ModificationDate where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Phyaddress", value[0]), 
                        new SQLiteParameter("@ModificationDate", value[1]), 
                        new SQLiteParameter("@ID", value[2]), 
                    };
                    break;
                #endregion
                #region 通过ID值更改名称
                case "DeviceAandPhyaddress":
                    sql = "update IRDevicestable set Device=@Device,Phyaddress=@Phyaddress,ModificationDate=@ModificationDate where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@Phyaddress", value[1]), 
                        new SQLiteParameter("@ModificationDate", value[2]), 
                        new SQLiteParameter("@ID", value[3]), 
                    };
                    break;
                #endregion
                #region 更改电器设备表中的电器设备名称
                case "EENameUpdate1":
                    // Renames equipment by ID; "EENameUpdate2" then copies the new name into the
                    // code rows whose EEID is that same ID.
                    sql = "update ElectronicEquipmenttable set ElectronicEquipment=@ElectronicEquipment where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ElectronicEquipment", value[0]),
                        new SQLiteParameter("@ID", value[1]),
                    };
                    break;
                #endregion
                #region 更改编码表中相应的电器设备名称
                case "EENameUpdate2":
                    sql = "update Commandtable set ElectronicEquipment=@ElectronicEquipment where EEID=@EEID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@ElectronicEquipment", value[0]),
                        new SQLiteParameter("@EEID", value[1]),
                    };
                    break;
                #endregion
                #region 更改电器设备中设备功能名称
                case "EEFNameUpdate":
                    sql = "update Commandtable set function=@function where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@function", value[0]),
                        new SQLiteParameter("@ID", value[1]),
                    };
                    break;
                #endregion
                #region 通过设备和主命令更新设备命令编码表
                case "DeviceAandmaincmd":
                    // Keyed by device name and main command (value[16] and value[17]) rather than
                    // ID, so every row of the device with that maincmd receives all sixteen set
                    // values; Device and maincmd themselves stay unchanged.
                    sql = "update DeviceCommandtable set sendtime=@sendtime,frequency=@frequency,CommpressAvaildLen=@CommpressAvaildLen,AvaildCount=@AvaildCount,frequencystm=@frequencystm, pulsecount=@pulsecount,function=@function,availabledata=@availabledata,attachcmdcount=@attachcmdcount,attachcmd=@attachcmd,compresscontrol=@compresscontrol,compressperiod=@compressperiod,compressdata=@compressdata,senddelaytime=@senddelaytime,ElectronicEquipment=@ElectronicEquipment,CmdFunction=@CmdFunction where Device=@Device and maincmd=@maincmd";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@sendtime", value[0]),
                        new SQLiteParameter("@frequency", value[1]),
                        new SQLiteParameter("@CommpressAvaildLen", value[2]),
                        new SQLiteParameter("@AvaildCount", value[3]),
                        new SQLiteParameter("@frequencystm", value[4]),
                        new SQLiteParameter("@pulsecount", value[5]),
                        new SQLiteParameter("@function", value[6]),
                        new SQLiteParameter("@availabledata", value[7]),
                        new SQLiteParameter("@attachcmdcount", value[8]),
                        new SQLiteParameter("@attachcmd", value[9]),
                        new SQLiteParameter("@compresscontrol", value[10]),
                        new SQLiteParameter("@compressperiod", value[11]),
                        new SQLiteParameter("@compressdata", value[12]),
                        new SQLiteParameter("@senddelaytime", value[13]),
                        new SQLiteParameter("@ElectronicEquipment", value[14]),
                        new SQLiteParameter("@CmdFunction", value[15]),
                        new SQLiteParameter("@Device", value[16]),
                        new SQLiteParameter("@maincmd", value[17]),
                    };
                    break;
                #endregion
                #region 通过ID选择更新设备命令编码表
                case "IDupdateDeviceCommandScene":
                    // Changes main command, timing, attached-code and CmdFunction fields of one
                    // row by ID, leaving the code data columns as they are; value[7] is the ID.
                    sql = "update DeviceCommandtable set maincmd=@maincmd,sendtime=@sendtime,attachcmdcount=@attachcmdcount,attachcmd=@attachcmd,compresscontrol=@compresscontrol,senddelaytime=@senddelaytime,CmdFunction=@CmdFunction where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@maincmd", value[0]),
                        new SQLiteParameter("@sendtime", value[1]),
                        new SQLiteParameter("@attachcmdcount", value[2]),
                        new SQLiteParameter("@attachcmd", value[3]),
                        new SQLiteParameter("@compresscontrol", value[4]),
                        new SQLiteParameter("@senddelaytime", value[5]),
                        new SQLiteParameter("@CmdFunction", value[6]),
                        new SQLiteParameter("@ID", value[7]),
                    };
                    break;
                #endregion
                #region 通过ID选择更新设备命令编码表
                case "IDupdateDeviceCommandAll":
                    // Unlike "DeviceAandmaincmd", this key also rewrites maincmd and matches one
                    // row by ID in value[17]; value[15] is the new maincmd and value[16] the
                    // CmdFunction, so the order differs from that key from index 15 on.
                    sql = "update DeviceCommandtable set sendtime=@sendtime,frequency=@frequency,CommpressAvaildLen=@CommpressAvaildLen,AvaildCount=@AvaildCount,frequencystm=@frequencystm, pulsecount=@pulsecount,function=@function,availabledata=@availabledata,attachcmdcount=@attachcmdcount,attachcmd=@attachcmd,compresscontrol=@compresscontrol,compressperiod=@compressperiod,compressdata=@compressdata,senddelaytime=@senddelaytime,ElectronicEquipment=@ElectronicEquipment,maincmd=@maincmd,CmdFunction=@CmdFunction where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@sendtime", value[0]),
                        new SQLiteParameter("@frequency", value[1]),
                        new SQLiteParameter("@CommpressAvaildLen", value[2]),
                        new SQLiteParameter("@AvaildCount", value[3]),
                        new SQLiteParameter("@frequencystm", value[4]),
                        new SQLiteParameter("@pulsecount", value[5]),
                        new SQLiteParameter("@function", value[6]),
                        new SQLiteParameter("@availabledata", value[7]),
                        new SQLiteParameter("@attachcmdcount", value[8]),
                        new SQLiteParameter("@attachcmd", value[9]),
                        new SQLiteParameter("@compresscontrol", value[10]),
                        new SQLiteParameter("@compressperiod", value[11]),
                        new SQLiteParameter("@compressdata", value[12]),
                        new SQLiteParameter("@senddelaytime", value[13]),
                        new SQLiteParameter("@ElectronicEquipment", value[14]),
                        new SQLiteParameter("@maincmd", value[15]),
                        new SQLiteParameter("@CmdFunction", value[16]),
                        new SQLiteParameter("@ID", value[17]),
                    };
                    break;
                #endregion
                #region 更新组
                case "GroupConfig":
                    // Channel, Device and DeviceID are not in the set list, so a group row keeps
                    // its channel and device under this key.
                    sql = "update Grouptable set function=@function,groupaddress=@groupaddress,mode=@mode,scene1=@scene1,scene0=@scene0, Description=@Description where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@function", value[0]),
                        new SQLiteParameter("@groupaddress", value[1]),
                        new SQLiteParameter("@mode", value[2]),
                        new SQLiteParameter("@scene1", value[3]),
                        new SQLiteParameter("@scene0", value[4]),
                        new SQLiteParameter("@Description", value[5]),
                        new SQLiteParameter("@ID", value[6]),
                    };
                    break;
                #endregion
                #region 通过ID选择更新编码表
                case "IDupdateCommandtable":
                    // ElectronicEquipment and EEID are not set, so a code row stays with its
                    // equipment.
                    sql = "update Commandtable set frequency=@frequency,CommpressAvaildLen=@CommpressAvaildLen,AvaildCount=@AvaildCount,frequencystm=@frequencystm,pulsecount=@pulsecount,function=@function,availabledata=@availabledata,compressperiod=@compressperiod,compressdata=@compressdata where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@frequency", value[0]),
                        new SQLiteParameter("@CommpressAvaildLen", value[1]),
                        new SQLiteParameter("@AvaildCount", value[2]),
                        new SQLiteParameter("@frequencystm", value[3]),
                        new SQLiteParameter("@pulsecount", value[4]),
                        new SQLiteParameter("@function", value[5]),
                        new SQLiteParameter("@availabledata", value[6]),
                        new SQLiteParameter("@compressperiod", value[7]),
                        new SQLiteParameter("@compressdata", value[8]),
                        new SQLiteParameter("@ID", value[9]),
                    };
                    break;
                #endregion
                #region 更新最近配置
                case "UpdateCongig":
                    // After CreateApplicationConfigFile only ID 1 exists, so a value[2] other than
                    // 1 changes no row and returns 0.
                    sql = "update LastConfigtable set Files=@Files,Language=@Language where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Files", value[0]),  
                        new SQLiteParameter("@Language", value[1]),  
                        new SQLiteParameter("@ID", value[2]),  
                    };
                    break;
                #endregion
                #region 更新语言
                case "UpdateLanguageCongig":
                    sql = "update LastConfigtable set Language=@Language where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Language", value[0]),  
                        new SQLiteParameter("@ID", value[1]),  
                    };
                    break;
                #endregion
                #region 更新最近文件
                case "UpdateRecentFiles":
                    // value[2] picks one of the ten slots 0 to 9 seeded at creation; an ID outside
                    // that range changes nothing and returns 0.
                    sql = "update RecentFilestable set Files=@Files,LoadDate=@LoadDate where ID=@ID";
                    parameter = new SQLiteParameter[] {
                        new SQLiteParameter("@Files", value[0]),
                        new SQLiteParameter("@LoadDate", value[1]),
                        new SQLiteParameter("@ID", value[2]),
                    };
                    break;
                #endregion
                default:
                    MessageBoxClass.Show("不存在该命令，如需要请在代码中添加");
                    break;
            }
            // An unknown key shows the unknown-key message and then passes the empty statement to
            // Update.
            return Update(sql, parameter);
        }
        #endregion

        #region **** 增加表数据 ****
        /// <summary>
        /// Every failure, including a short value array or a missing table, is shown in a message,
        /// as a failed update or delete is.
        /// </summary>
        public void ExecuteInsert(string tableName, object[] value)
        {
            // Picks the INSERT for a table name and runs it on a helper opened from FullPath. ID
            // columns are left to AUTOINCREMENT, so value starts with the first data column. The
            // method returns nothing, so a caller needing the new ID has to query for it, for
            // instance with ExecuteInquireID.
            try
            {
                string sql = string.Empty;
                SQLiteParameter[] parameter = null;
                // The helper is opened before the switch, so a failure to open it is reported by
                // the same catch as a failed insert.
                SQLiteDBHelper dbh = new SQLiteDBHelper(FullPath);
                switch (tableName)
                {
                    #region 添加设备命令编码
                    case "DeviceCommandtable":
                        // Nineteen values; value[18] is the DeviceID of the owning IRDevicestable
                        // row, which the delete and rename keys match on.
                        sql = "INSERT INTO DeviceCommandtable(maincmd,sendtime,frequency,CommpressAvaildLen,AvaildCount,frequencystm,pulsecount,function,availabledata,attachcmdcount,attachcmd,compresscontrol,compressperiod,compressdata,senddelaytime,ElectronicEquipment,Device,CmdFunction,DeviceID)values(@maincmd,@sendtime,@frequency,@CommpressAvaildLen,@AvaildCount,@frequencystm,@pulsecount,@function,@availabledata,@attachcmdcount,@attachcmd,@compresscontrol,@compressperiod,@compressdata,@senddelaytime,@ElectronicEquipment,@Device,@CmdFunction,@DeviceID)";
                        parameter = new SQLiteParameter[] 
                    {
                        new SQLiteParameter("@maincmd", value[0]),  
                        new SQLiteParameter("@sendtime", value[1]),
                        new SQLiteParameter("@frequency", value[2]), 
                        new SQLiteParameter("@CommpressAvaildLen", value[3]),
                        new SQLiteParameter("@AvaildCount", value[4]), 
                        new SQLiteParameter("@frequencystm", value[5]),
                        new SQLiteParameter("@pulsecount", value[6]),
                        new SQLiteParameter("@function", value[7]),
                        new SQLiteParameter("@availabledata", value[8]),
                        new SQLiteParameter("@attachcmdcount", value[9]), 
                        new SQLiteParameter("@attachcmd", value[10]),
                        new SQLiteParameter("@compresscontrol", value[11]),
                        new SQLiteParameter("@compressperiod", value[12]),
                        new SQLiteParameter("@compressdata", value[13]), 
                        new SQLiteParameter("@senddelaytime", value[14]), 
                        new SQLiteParameter("@ElectronicEquipment", value[15]), 
                        new SQLiteParameter("@Device", value[16]), 
                        new SQLiteParameter("@CmdFunction", value[17]), 
                        new SQLiteParameter("@DeviceID", value[18]), 
             
                    };
                        break;
                    #endregion
                    #region 添加组配置
                    case "Grouptable":
                        // Nine values in the order channel, group address, mode, scene1, scene0,
                        // function, device, description, DeviceID.
                        sql = "INSERT INTO Grouptable(channel,groupaddress,mode,scene1,scene0,function,Device,Description,DeviceID)values(@channel,@groupaddress,@mode,@scene1,@scene0,@function,@Device,@Description,@DeviceID)";
                        parameter = new SQLiteParameter[] 
                    {
                        new SQLiteParameter("@channel", value[0]),
                        new SQLiteParameter("@groupaddress", value[1]), 
                        new SQLiteParameter("@mode", value[2]), 
                        new SQLiteParameter("@scene1", value[3]),
                        new SQLiteParameter("@scene0", value[4]), 
                        new SQLiteParameter("@function", value[5]),
                        new SQLiteParameter("@Device", value[6]), 
                        new SQLiteParameter("@Description", value[7]), 
                        new SQLiteParameter("@DeviceID", value[8]), 
                    };
                        break;
                    #endregion
                    #region 添加设备
                    case "IRDevicestable":
                        // Four values; both dates come from the caller rather than from the
                        // database.
                        sql = "INSERT INTO IRDevicestable(Device,Phyaddress,CreationDate,ModificationDate)values(@Device,@Phyaddress,@CreationDate,@ModificationDate)";
                        parameter = new SQLiteParameter[] 
                    {
                        new SQLiteParameter("@Device", value[0]),
                        new SQLiteParameter("@Phyaddress", value[1]),
                        new SQLiteParameter("@CreationDate", value[2]),
                        new SQLiteParameter("@ModificationDate", value[3]),
                     
                    };
                        break;
                    #endregion
                    #region 添加编码类型
                    case "Commandtable":
                        // Eleven values; value[10] is the EEID that "EENameUpdate2" matches when
                        // the equipment is renamed.
                        sql = "INSERT INTO Commandtable(frequency,CommpressAvaildLen,AvaildCount,frequencystm,pulsecount,function,availabledata,compressperiod,compressdata,ElectronicEquipment,EEID)values(@frequency,@CommpressAvaildLen,@AvaildCount,@frequencystm,@pulsecount,@function,@availabledata,@compressperiod,@compressdata,@ElectronicEquipment,@EEID)";
                        parameter = new SQLiteParameter[] 
                    {
                        new SQLiteParameter("@frequency", value[0]),  
                        new SQLiteParameter("@CommpressAvaildLen", value[1]),
                        new SQLiteParameter("@AvaildCount", value[2]), 
                        new SQLiteParameter("@frequencystm", value[3]), 
                        new SQLiteParameter("@pulsecount", value[4]), 
                        new SQLiteParameter("@function", value[5]),
                        new SQLiteParameter("@availabledata", value[6]), 
                        new SQLiteParameter("@compressperiod", value[7]),
                        new SQLiteParameter("@compressdata", value[8]), 
                        new SQLiteParameter("@ElectronicEquipment", value[9]), 
                        new SQLiteParameter("@EEID", value[10]),                       
                    };
                        break;
                    #endregion
                    #region 添加电器设备
                    case "ElectronicEquipmenttable":
                        // Three values: the equipment name, then the creation and modification
                        // dates.
                        sql = "INSERT INTO ElectronicEquipmenttable(ElectronicEquipment,CreationDate,ModificationDate)values(@ElectronicEquipment,@CreationDate,@ModificationDate)";
                        parameter = new SQLiteParameter[] 
                    {
                        new SQLiteParameter("@ElectronicEquipment", value[0]),
                        new SQLiteParameter("@CreationDate", value[1]),
                        new SQLiteParameter("@ModificationDate", value[2]),
                     
                    };
                        break;
                    #endregion
                    #region 添加Telegram格式
                    case "GroupTelegramTable":
                        // Seven values including Delay.
                        sql = "INSERT INTO GroupTelegramTable(OPCmd,ListIndex,GroupAddress,Priority,DataFormat,Value,Delay)values(@OPCmd,@ListIndex,@GroupAddress,@Priority,@DataFormat,@Value,@Delay)";
                        parameter = new SQLiteParameter[] 
                    {
                        new SQLiteParameter("@OPCmd", value[0]),  
                        new SQLiteParameter("@ListIndex", value[1]), 
                        new SQLiteParameter("@GroupAddress", value[2]), 
                        new SQLiteParameter("@Priority", value[3]),
                        new SQLiteParameter("@DataFormat", value[4]),
                        new SQLiteParameter("@Value", value[5]),
                        new SQLiteParameter("@Delay", value[6])
                     
                    };
                        break;
                    #endregion
                    default:
                        // An unknown table shows the unknown-key message, after which the empty
                        // statement still reaches ExecuteNonQuery below.
                        MessageBoxClass.Show("不存在该命令，如需要请在代码中添加");
                        break;
                }
                dbh.ExecuteNonQuery(sql, parameter);
            }
            catch
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "在添加数据时出现错误，请检查文件路径是否被更改！", "An error occurred while adding the data,Please check the file path whether is being changed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion
    }
}
