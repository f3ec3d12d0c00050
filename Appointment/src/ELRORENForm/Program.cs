/*
 * Runs the program as a single instance, with a named mutex on the product name deciding whether
 * this process is the first. A first instance shows the login dialog, then starts either the tray
 * form or the appointment form, depending on GlobalVar.isTray. A later instance only shows a
 * message and returns.
 */
using INVEN;
using System;
using System.Windows.Forms;
using CloudDataGuard;
using Microsoft.Win32;
using System.Data.SQLite;
namespace ELRORENForm
{
    static class Program
    {
        static System.Threading.Mutex mutex;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool createdNew = false;
            // The mutex is requested as initially owned, and createdNew comes back false when
            // another process already holds this name. The static field keeps it referenced for as
            // long as Main runs.
            mutex = new System.Threading.Mutex(true, Application.ProductName, out createdNew);
            if (createdNew)
            {
                string lastLoginName;
                login lg = new login();
                DialogResult result=lg.ShowDialog();
                // Cancelling the login ends the program before any message loop starts, so no main
                // form is ever created.
                if (result == DialogResult.Cancel)
                {
                    Application.Exit();
                    return;
                }
                lastLoginName = lg.LastLoginName;
                // The login name read from the dialog goes only to the tray form; the appointment
                // form is built without it.
                if (UTILITY.GlobalVar.isTray) Application.Run( new FrmTray(lastLoginName));
                else Application.Run(new Appointment.frm_MakeAppt());
            }
            else
            {
                MessageBox.Show("Application " + Application.ProductName + " already running");
            }

        }
    }
}
