/*
 * Wraps System.Data.SQLite access to one password-protected database file. An instance keeps only
 * FullPath; each of the three Execute methods opens a new connection with it, runs one command and
 * disposes both before returning, so no connection outlives a call. The static methods create a
 * file with a password and change an existing file's password from the path and passwords they are
 * given, without needing an instance.
 */
using System.Data;
using System.Data.SQLite;

namespace SQLiteQueryBrowser
{
    /// <summary>
    /// SQLite 数据库的访问。FullPath 是文件的连接形式 "路径;password=密码"，
    /// 用 new SQLiteDBHelper(FullPath) 可以用同一个密码再次打开同一个文件。
    /// </summary>
    public class SQLiteDBHelper
    {
        /// <summary>
        /// Text appended after "Data Source=", so a path "a.db" with password "x" gives "Data
        /// Source=a.db;password=x"; the Execute methods open it on every call.
        /// </summary>
        public string FullPath;

        public SQLiteDBHelper(string dbPath, string password)
        {
            FullPath = dbPath + ";password=" + password;
        }

        public SQLiteDBHelper(string fullPath)
        {
            FullPath = fullPath;
        }

        private static SQLiteConnection Open(string fullPath)
        {
            // Each call makes and opens its own connection, and every caller here disposes it with
            // using, so the file is not held open between calls.
            SQLiteConnection connection = new SQLiteConnection("Data Source=" + fullPath);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// 创建用 password 加密的数据库文件。
        /// </summary>
        public static void CreateDB(string dbPath, string password)
        {
            // CreateFile leaves an empty file. Creating and dropping a table then makes a write
            // through the connection opened with the password, so the file gets content under that
            // password.
            SQLiteConnection.CreateFile(dbPath);
            using (SQLiteConnection connection = Open(dbPath + ";password=" + password))
            using (SQLiteCommand command = new SQLiteCommand("create table CreateDB(ID integer); drop table CreateDB;", connection))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 打开文件并读取，密码错误或文件不是数据库时抛出异常。
        /// </summary>
        public bool ConnectionSQLiteTest(string fullPath)
        {
            // A wrong password or a non-database file makes the query throw, so this never returns
            // false; true only means the read succeeded.
            using (SQLiteConnection connection = Open(fullPath))
            using (SQLiteCommand command = new SQLiteCommand("select count(*) from sqlite_master", connection))
            {
                command.ExecuteScalar();
            }
            return true;
        }

        /// <summary>
        /// 用 fullPath 中的旧密码打开文件，把密码改为 newPassword。
        /// </summary>
        public static void ModifyPassword(string fullPath, string newPassword)
        {
            using (SQLiteConnection connection = Open(fullPath))
            {
                using (SQLiteCommand command = new SQLiteCommand("select count(*) from sqlite_master", connection))
                {
                    // Reading sqlite_master first makes a wrong old password throw here, before
                    // ChangePassword runs.
                    command.ExecuteScalar();
                }
                connection.ChangePassword(newPassword);
            }
        }

        private SQLiteCommand CreateCommand(SQLiteConnection connection, string sql, SQLiteParameter[] parameters)
        {
            SQLiteCommand command = new SQLiteCommand(sql, connection);
            // A null array means the SQL runs with no parameters.
            if (parameters != null)
            {
                command.Parameters.AddRange(parameters);
            }
            return command;
        }

        public int ExecuteNonQuery(string sql, SQLiteParameter[] parameters)
        {
            using (SQLiteConnection connection = Open(FullPath))
            using (SQLiteCommand command = CreateCommand(connection, sql, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar(string sql, SQLiteParameter[] parameters)
        {
            using (SQLiteConnection connection = Open(FullPath))
            using (SQLiteCommand command = CreateCommand(connection, sql, parameters))
            {
                return command.ExecuteScalar();
            }
        }

        public DataTable ExecuteDataTable(string sql, SQLiteParameter[] parameters)
        {
            // The table is filled while the connection is open and returned after it is disposed;
            // the rows stay in memory.
            DataTable data = new DataTable();
            using (SQLiteConnection connection = Open(FullPath))
            using (SQLiteCommand command = CreateCommand(connection, sql, parameters))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
            {
                adapter.Fill(data);
            }
            return data;
        }
    }
}
