using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Appointment;

namespace CloudDataGuard
{
    public partial class FrmTray : Form
    {
        private NotifyIcon trayIcon;
        private ContextMenu trayMenu;
        string lastLoginName;

        public FrmTray(string lastLoginName)
        {
            this.lastLoginName = lastLoginName;
            InitializeComponent();
            // Set before the handle exists: under Mono setting it in OnLoad makes a new handle and
            // runs OnLoad again, so the start-up calendar comes back once closed.
            ShowInTaskbar = false; // Remove from taskbar.
            trayMenu = new ContextMenu();
            // Only values 0 (English) and 1 (Chinese) add menu items; any other value leaves the
            // menu empty.
            switch (UTILITY.GlobalVar.lanGuage)
            {
                case 0:
                    trayMenu.MenuItems.Add("1. Open User Interface", OnLogin);
                    trayMenu.MenuItems.Add("2. Terminate ELROREN", OnExit);
                    break;
                case 1:
                    trayMenu.MenuItems.Add("1. 打开用户界面", OnLogin);
                    trayMenu.MenuItems.Add("2. 终止运行CDG", OnExit);
                    break;
            }

            trayIcon = new NotifyIcon();
            trayIcon.Text = "MyTrayApp";
            // The icon comes from the designer resources, so this must follow InitializeComponent.
            trayIcon.Icon = this.Icon;
            trayIcon.ContextMenu = trayMenu;

            switch (UTILITY.GlobalVar.lanGuage)
            {
                case 0:
                    trayIcon.Text = "quataTix Cloud Data Guard";
                    break;
                case 1:
                    trayIcon.Text = "quataTix 云数据卫士";
                    break;
            }

            trayIcon.Visible = true;
            trayIcon.MouseUp += new MouseEventHandler(trayIcon_MouseUp);
        }
        private void OnExit(Object sender, EventArgs e)
        {
            string mess;

            mess = "";

            switch (UTILITY.GlobalVar.lanGuage)
            {
                case 0:
                    mess = "Please close user form before Terminate ELROREN.";
                    break;
                case 1:
                    mess = "请先关闭用户界面，然后 终止运行CDG。";
                    break;
            }
            // While a form named "frmText" is open, termination is refused: that form gets focus
            // and the tray stays running.
            foreach (Form f1 in Application.OpenForms)
            {
                if (f1.Name == "frmText")
                {
                    f1.Focus();

                    MessageBox.Show(mess);
                    return;
                }
            }

            foreach (Form f2 in Application.OpenForms)
            {
                if (f2.Name == "frm_MakeAppt")
                {
                    f2.Hide();
                }
            }

            switch (UTILITY.GlobalVar.lanGuage)
            {
                case 0:
                    mess = "quataTix Cloud Data Guard terminated, thank you.";
                    break;
                case 1:
                    mess = "quataTix 云数据卫士运行终止，谢谢。";
                    break;
            }
            MessageBox.Show(mess);

            // Disposing the icon before exiting removes it from the notification area at once.
            trayIcon.Dispose();
            Application.Exit();
            // Under Mono, Application.Exit called inside a modal loop (the calendar's) ends only that
            // loop and the process stays.
            Environment.Exit(0);
        }


        private void OnLogin(Object sender, EventArgs e)
        {
            
            mainForm();
            
        }
        private void mainForm()
        {
            bool iLoad = false;
            foreach (Form f in Application.OpenForms)
            {
                // An open frm_MakeAppt is reused and restored from minimized instead of opening a second
                // one.
                if (f.Name == "frm_MakeAppt")
                {
                    iLoad = true;
                    if (f.WindowState == FormWindowState.Minimized) f.WindowState = FormWindowState.Normal;
                    f.Focus();
                    break;
                }
            }

            if (iLoad == false)
            {
                Appointment.frm_MakeAppt form = new Appointment.frm_MakeAppt();
                // ShowDialog blocks until frm_MakeAppt closes, so a call from OnLoad or the menu waits
                // there.
                using (form) form.ShowDialog();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Set before base.OnLoad so the tray form never shows.
            Visible = false; // Hide form window.

            base.OnLoad(e);

            // Posted: Mono shows the form on return from OnLoad, so it is hidden again before the
            // calendar opens.
            BeginInvoke((MethodInvoker)delegate { Visible = false; mainForm(); });
        }

        private void trayIcon_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Left clicks open the same context menu as right clicks by calling NotifyIcon's
                // non-public ShowContextMenu through reflection.
                System.Reflection.MethodInfo mi = typeof(NotifyIcon).GetMethod("ShowContextMenu", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                mi.Invoke(trayIcon, null);
            }
        }
    }
}
