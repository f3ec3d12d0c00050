using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UTILITY;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Appointment.Tests
{
    /// <summary>
    /// Sets up, behind the licence check, the state a successful login leaves, and answers the
    /// modal windows a screen opens so that no test waits on one.
    /// </summary>
    static class TestSupport
    {
        /// <summary>
        /// GlobalVar as the login fills it from the activation file and the settings, and a fresh
        /// database file holding the user admin.
        /// </summary>
        public static void LoggedIn(int lanGuage = 0)
        {
            GlobalVar.utility = new Utility { usbKey = "1234567", KEY = "7654321", CDGEXTENSION = ".khy" };
            GlobalVar.EncryptPssword = "test-aes-password";
            GlobalVar.utility.cELROREN.EncryptPssword = GlobalVar.EncryptPssword;
            GlobalVar.lanGuage = lanGuage;
            GlobalVar.login_name = "admin";
            GlobalVar.units = "pcs,set,kg".Split(',');
            GlobalVar.tempFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "appt-tests-temp")).FullName;
            string db = Path.Combine(Path.GetTempPath(), "appt-test-" + Guid.NewGuid().ToString("N") + ".db");
            sqlite_utility.strSqliteSource = "Data Source=" + db;
            GlobalVar.user_id = sqlite_utility.InsertUser("admin", "");
        }

        /// <summary>
        /// Runs action; each window it opens modally meanwhile goes to handle, or, for a message
        /// box, is answered with answer. Returns the texts of the message boxes shown.
        /// </summary>
        public static List<string> Run(Action action, Action<Form> handle = null, DialogResult answer = DialogResult.OK)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || seen.Contains(f)) continue;
                    seen.Add(f);
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.DialogResult = answer;
                    }
                    // Posted, so the tick ends first: a message box the handle's steps open is
                    // then answered by a later tick (Mono's timer does not tick inside its own).
                    else if (handle != null) f.BeginInvoke((MethodInvoker)(() => handle(f)));
                    else f.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return messages;
        }

        /// <summary>
        /// A form shown without blocking, its Load handler run.
        /// </summary>
        public static T Shown<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Calls a form's private handler, e.g. a button's Click.
        /// </summary>
        public static void Call(object o, string method)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });
        }
    }
}
