using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace test_program_for_Falcon.Tests
{
    /// <summary>
    /// Configuration files made the way a user makes them, through File ▸ New ▸ IR config.
    /// </summary>
    public static class Files
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "kbus-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Fills the new-configuration dialog and presses OK.</summary>
        public static Action<Form> FillNewConfig(string folder, string name, string password, string again = null)
        {
            return f =>
            {
                Ui.Find<TextBox>(f, "DatabaseName_textBox").Text = name;
                Ui.Find<TextBox>(f, "Path_textBox").Text = folder;
                if (password != null)
                {
                    Ui.Find<CheckBox>(f, "SetPassword_checkBox").Checked = true;
                    Ui.Find<MaskedTextBox>(f, "NewPassword_maskedTextBox").Text = password;
                    Ui.Find<MaskedTextBox>(f, "NewPasswordAgain__maskedTextBox").Text = again ?? password;
                }
                Ui.Find<Button>(f, "Okbutton").PerformClick();
            };
        }

        /// <summary>Creates an IR configuration file from the File menu; it opens in the IRConfig pane.</summary>
        public static string NewConfig(App app, string password = null)
        {
            string folder = NewFolder();
            Ui.Expect(FillNewConfig(folder, "Room", password));
            app.Click("IRConfigToolStripMenuItem");
            Ui.AssertNoPendingDialogs();
            // The program joins folder and name with a backslash.
            return folder + "\\Room.IRConfig";
        }

        /// <summary>Types into a dialog's text box and presses its button.</summary>
        public static Action<Form> Type(string box, string text, string button = "Okbutton")
        {
            return f =>
            {
                Ui.Find<TextBox>(f, box).Text = text;
                Ui.Find<Button>(f, button).PerformClick();
            };
        }

        /// <summary>True when the file opens with the password and holds the table.</summary>
        public static bool Opens(string file, string password, string table = "IRDevicestable")
        {
            try
            {
                using (SQLiteConnection c = new SQLiteConnection("Data Source=" + file + ";password=" + password))
                {
                    c.Open();
                    new SQLiteCommand("select count(*) from " + table, c).ExecuteScalar();
                    return true;
                }
            }
            catch (SQLiteException)
            {
                return false;
            }
        }

        public static long Count(string file, string password, string sql)
        {
            return (long)Scalar(file, password, sql);
        }

        public static string Text(string file, string password, string sql)
        {
            return Convert.ToString(Scalar(file, password, sql));
        }

        static object Scalar(string file, string password, string sql)
        {
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + file + ";password=" + password))
            {
                c.Open();
                return new SQLiteCommand(sql, c).ExecuteScalar();
            }
        }
    }
}
