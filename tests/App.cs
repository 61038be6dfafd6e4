using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using test_program_for_Falcon;

namespace test_program_for_Falcon.Tests
{
    /// <summary>
    /// One run of the program: the main window as Program.Main starts it, closed on Dispose.
    /// </summary>
    public sealed class App : IDisposable
    {
        public MainWindow Window;

        public static string ConfigFile { get { return Path.Combine(Ui.Dir, "LastConfig.SoftwareConfig"); } }

        /// <summary>Starts the program; fresh removes the software config as on a first start.</summary>
        public static App Start(bool fresh = true)
        {
            if (fresh && File.Exists(ConfigFile)) File.Delete(ConfigFile);
            // Each run of the program starts with its panes not yet shown.
            foreach (FieldInfo f in typeof(MainWindow).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
                if (f.FieldType == typeof(bool) && f.Name.StartsWith("Is")) f.SetValue(null, false);
            MainWindow.connectflag = false;
            App app = new App();
            app.Window = Ui.Run(() => { MainWindow w = new MainWindow(); w.Show(); return w; });
            Ui.WaitFor(() => MainWindow._DebugForm != null && MainWindow._DebugForm.Visible);
            return app;
        }

        /// <summary>Clicks a menu or tool strip item of the main window by its field name.</summary>
        public void Click(string item)
        {
            ToolStripItem menu = Ui.Field<ToolStripItem>(Window, item);
            Ui.Run(() => menu.PerformClick());
        }

        public void Dispose()
        {
            Ui.Run(() => Window.Close());
            Ui.Run(() => Window.Dispose());
            Ui.DisposeDialogs();
        }
    }
}
