using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share one display, one module stand-in and the current folder: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UWBTestSolution.Tests
{
    /// <summary>
    /// Runs each test in a fresh current folder, where the program keeps UWBRf.xml and Logs/.
    /// </summary>
    public abstract class InTempFolder : IDisposable
    {
        private readonly string previous = Environment.CurrentDirectory;
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "uwbtest-" + Guid.NewGuid().ToString("N"));

        protected InTempFolder()
        {
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
        }

        /// <summary>
        /// The file that ILog writes this hour, in the current folder.
        /// </summary>
        protected static string HourFile()
        {
            return Path.Combine("Logs", DateTime.Now.ToString("yyyyMMdd-HH") + ".log");
        }

        public virtual void Dispose()
        {
            // A failed test may leave its window open: close it, so that the next test starts alone.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                open.Close();
            Environment.CurrentDirectory = previous;
            Directory.Delete(Folder, true);
        }
    }

    static class Ui
    {
        public static MainForm Open()
        {
            MainForm form = new MainForm(false);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(this Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static string TextOf(this Form form, string name)
        {
            return form.Get<Control>(name).Text;
        }

        public static void Press(this Form form, string name)
        {
            Control control = form.Get<Control>(name);
            if (control is RadioButton)
                ((RadioButton)control).PerformClick();
            else
                ((Button)control).PerformClick();
            Application.DoEvents();
        }

        public static void Menu(this Form form, string name)
        {
            form.Get<MenuStrip>("menuStrip1").Items[name].PerformClick();
        }

        /// <summary>
        /// Raises a key press on a box, through the handlers it has registered; true when refused.
        /// </summary>
        public static bool Refuses(this TextBox box, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
            return e.Handled;
        }

        /// <summary>
        /// Pumps the UI, so that the workers' Invoke calls go through, until done() or the time is up.
        /// </summary>
        public static bool WaitFor(Func<bool> done, double seconds = 15)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > until)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }
    }
}
