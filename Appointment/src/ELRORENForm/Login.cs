/*
 * Runs the program's start-up checks and then acts as the sign-in dialog. The constructor loads
 * parameters.xml and the language, decrypts the ckd1 file into comma-separated fields, checks
 * field 0 against the serial number of the drive the program runs from, and copies the fields into
 * UTILITY.GlobalVar. It then calls DoLoad to settle the data folder, reads SQLite settings, makes
 * sure an admin user exists and loads the unit list. The form's handlers check a user against
 * SQLite, switch language through fresh, or open registration, support and password tools. Most
 * start-up failures end the process with Environment.Exit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;

namespace ELRORENForm
{
    public partial class login : Form
    {
        TextBox txtUsr;
        TextBox txtPwd;
        Label label1;
        Label label2;
        Button OK;
        Button button2;
        FolderBrowserDialog folderBrowserDialog1;
        OpenFileDialog openFileDialog1;
        Label label3;
        ToolStrip toolStrip1;
        ToolStripButton toolStripButton2;
        ToolStripButton support;
        ToolStripButton toolStripButton1;
        Button btn_manual;
        ToolStripButton register;

        public string LastLoginName { get; set; }

        public int RadioIndex { get; set; }
        string[] H_folder = new string[3];

        /// <summary>
        /// Shared message-text slots that every method reuses. Each method fills them for the
        /// current language just before its dialogs, so what they hold depends on which method ran
        /// last.
        /// </summary>
        string e1 = null, e2 = null, e3 = null, e4 = null, e5 = null, e6 = null;
        public login()
        {
            // Must run before the constructor's last steps, which write into txtUsr.
            InitializeComponent();

            // These global helper instances are created first because every later step (drive
            // serial lookup, ckd1 saving, settings) goes through them.
            UTILITY.GlobalVar.utility = new UTILITY.Utility { };
            UTILITY.GlobalVar.usb = new UTILITY.USB(Application.StartupPath);
            Boolean b = true;
            UTILITY.GlobalVar.rootFolder = new string[3];
            string[] configStr = new string[3];
            configStr[0] = Application.StartupPath+"\\ckd1";
            string[] ea;

            // Takes the parent of the program folder. A parent that already ends in a backslash,
            // such as a drive root, gets the name appended directly. Example: startup "E:\App"
            // gives parent "E:\" and "E:\Restore". Startup "D:\Tools\App" gives parent "D:\Tools",
            // so a separator is added for "D:\Tools\Restore".
            string s = System.IO.Directory.GetParent(Application.StartupPath).FullName;
            if (s.Substring(s.Length-1,1)=="\\")
            {
                UTILITY.GlobalVar.restoreFolder = s + ("Restore");
                UTILITY.GlobalVar.tempFolder = s + ("tempFolder");
            }
            else
            { 
                UTILITY.GlobalVar.restoreFolder = s + ("\\Restore");
                UTILITY.GlobalVar.tempFolder = s + ("\\tempFolder");
            }

            // Both folders are created up front, so code that runs later can rely on them
            // existing.
            if (!System.IO.Directory.Exists(UTILITY.GlobalVar.restoreFolder))
                System.IO.Directory.CreateDirectory(UTILITY.GlobalVar.restoreFolder);
            if (!System.IO.Directory.Exists(UTILITY.GlobalVar.tempFolder))
                System.IO.Directory.CreateDirectory(UTILITY.GlobalVar.tempFolder);

            // The path is handed to xmlUtility before any xmlUtility call in this class. A missing
            // file is created first, so the load below only fails on content XElement cannot
            // parse.
            string configFile = AppDomain.CurrentDomain.BaseDirectory + "parameters.xml";
            xmlUtility.xmlfileFullName = configFile;
            if (!File.Exists(configFile)) xmlUtility.CreateXml();
            try
            {
                // A parse failure exits at once. The message language here is whatever lanGuage
                // held before the file's "lan" value is read below.
                UTILITY.GlobalVar.xmldoc = XElement.Load(configFile);
            }
            catch (System.Xml.XmlException)
            {
                if (UTILITY.GlobalVar.lanGuage == 0)
                    MessageBox.Show("Read parameters.xml failed.", "XML file wrong");
                else
                    MessageBox.Show("读取文件 parameters.xml 失败.", "XML文件错");
                Environment.Exit(0);
                return;
            }

            // The stored login name is used at the end of the constructor to prefill the user name
            // box.
            UTILITY.GlobalVar.login_name = xmlUtility.ReadXml("parameters", "login_name");
            // Only "1" selects Chinese. "0", a missing value or anything else falls back to 0
            // (English), so lanGuage leaves the constructor as 0 or 1.
            string lan = xmlUtility.ReadXml("parameters", "lan");
            if (lan == "0")
                UTILITY.GlobalVar.lanGuage = 0;
            else if (lan == "1")
                UTILITY.GlobalVar.lanGuage = 1;
            else
                UTILITY.GlobalVar.lanGuage = 0;

            // Message texts for the drive and version checks that follow; e2 and e4 are shown at
            // the decryption and serial checks.
            switch (UTILITY.GlobalVar.lanGuage)
            {
                case 0:
                    e1 = "Check your ELROREN version. If the version is desktop, it can't used in USB driver.";
                    e2 = "Wrong verson.";
                    e3 = "Running in USB driver only.";
                    e4 = "wrong USB driver.";
                    break;
                case 1:
                    e1 = "检查CDG版本。 如果版本是desktop，不能用于U盘。";
                    e2 = "错误版本。";
                    e3 = "只能运行在 U 盘里。";
                    e4 = "错误的U盘。";
                    break;
            }

            // Asks for the serial number of the drive whose letter starts the program path. If
            // none comes back, it falls back to GetHDSn, so a copy run from a fixed disk is
            // compared against that disk's number instead.
            string diskSN = UTILITY.GlobalVar.usb.getSerialNumberFromDriveLetter(Application.StartupPath.Substring(0, 1));
            if (diskSN == null)
            {
                diskSN = UTILITY.GlobalVar.usb.GetHDSn();
            }

            // A fixed password is kept globally, and its UTF-8 bytes are the key used to decrypt
            // ckd1.
            UTILITY.GlobalVar.EncryptPssword1 = "CKD1_AES_KEY_PLACEHOLDER_32CHARS";
            byte[] key2 = UTF8Encoding.UTF8.GetBytes(UTILITY.GlobalVar.EncryptPssword1);
            var loaded = AES.AES.GetBytesFromFile<byte>(Application.StartupPath+"\\ckd1");
            byte[] encryptedBytes;
            // Any exception from decryption (wrong key, damaged file) is reported as a wrong
            // version and ends the process.
            try
            {
                encryptedBytes = AES.AES.AES_Decrypt(loaded, key2);
            }
            catch
            {
                MessageBox.Show(e2);
                Environment.Exit(0);
                return;
            }

            // The decrypted text is a comma-separated record. As read in this class, its fields
            // are: 0 drive serial, 1 usbKey, 2 KEY, 4 password, 5 label number, 6 install date, 7
            // encryption password, 8 to 10 data folders, 11 support key and 12 a flag. DoLoad
            // writes records back in this same order.
            string  s1 = UTILITY.GlobalVar.utility.GetString(encryptedBytes);
            ea = s1.Split(',');
            // The record is bound to one drive: a serial that differs from field 0 shows the
            // wrong-drive message and calls Environment.Exit.
            if (diskSN != ea[0] )
            {
                MessageBox.Show(e4);
                Environment.Exit(0);
            }

            if (ea[12] == "1") UTILITY.GlobalVar.isXP = true;
            else UTILITY.GlobalVar.isXP = false;
            // Copies the record into global state. Later code (saveCkd1, DoLoad, the support
            // handler) reads these globals rather than the array.
            UTILITY.GlobalVar.USBID = ea[0];
            UTILITY.GlobalVar.utility.usbKey = ea[1];
            UTILITY.GlobalVar.utility.KEY = ea[2];
            UTILITY.GlobalVar.EncryptPssword = ea[7];
            UTILITY.GlobalVar.utility.cELROREN.EncryptPssword = ea[7];
            UTILITY.GlobalVar.firstTwoLettersOfLabelNo = ea[5];
            UTILITY.GlobalVar.elrorenType =UTILITY.GlobalVar.firstTwoLettersOfLabelNo.Substring(0, 2);
            UTILITY.GlobalVar.installDate = ea[6];
            UTILITY.GlobalVar.elrorenType = "KM";
            // These types select one-to-one mode: SPLITNUM 3, a single data folder in H0_folder,
            // and data files with the .khy extension.
            switch (UTILITY.GlobalVar.elrorenType)
            {
                case "KM":
                case "KO":
                case "KN":
                    UTILITY.GlobalVar.SPLITNUM = 3;
                    UTILITY.GlobalVar.isOneToOne = true;
                    UTILITY.GlobalVar.utility.CDGEXTENSION = ".khy";
                    break;
                default:
                    b = false;
                    break;
            }
            // The whole record is kept so that the support handler and DoLoad can read fields 5,
            // 11 and 12 later.
            UTILITY.GlobalVar.ckd1_info = ea;

            if (!b)
            {
                MessageBox.Show("Invalid parameter");
                Environment.Exit(0);
                return;
            }
            int iDays;

            UTILITY.GlobalVar.isXP = false;

            if (UTILITY.GlobalVar.isXP)
            {

                iDays = 180;   
                DateTime d2 = Convert.ToDateTime(UTILITY.GlobalVar.installDate).AddDays(iDays);

                switch (UTILITY.GlobalVar.lanGuage)
                {
                    case 0:
                        e5 = "Trial version remailn days ";
                        e3 = "Buy Licence?";
                        e4 = "Licence";
                        e6 = "trial version is expired. ";
                        break;
                    case 1:
                        e5 = "试用期尚剩天数  ";
                        e3 = "购买许可证嗎？";
                        e4 = "许可证";
                        e6 = "试用期过期。 ";
                        break;
                }

                if (DateTime.Today> d2)
                {
                    DialogResult dr1 = MessageBox.Show(e6 + e3, e4, MessageBoxButtons.YesNo);
                    if (dr1 == DialogResult.Yes)
                    {
                        UTILITY.GlobalVar.utility.do_register("1");

                        switch (UTILITY.GlobalVar.lanGuage)
                        {
                            case 0:
                                e1 = "Do you received dallaNor email about license? If not, Pleae wait email and try again";
                                e2 = "License";
                                break;
                            case 1:
                                e1 = "你收到关于许可证的邮件吗？ 如果没有， 请等候邮件，收到后再试试。";
                                e2 = "许可证";
                                break;
                        }

                        if (MessageBox.Show(e1, e2, MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            Environment.Exit(0);
                            return;
                        }

                        if(UTILITY.GlobalVar.lanGuage==0)
                            e1 = "Please copy the license num in the email to below textbox.";
                        else
                            e1 = "请复制邮件里的许可证号到下面的输入框里。";

                        int iRetLicense = 0;
                        string sLicense = "";
                        DialogResult rs5 = ELRORENInput.inputbox.InputBox(e1, "License Num", ref sLicense, 0);
                        if (rs5 == DialogResult.OK && !String.IsNullOrWhiteSpace(sLicense))
                        {
                                string[] sArr2 = sLicense.Trim().Split(',');
                                string licence = sArr2[4];
                                       licence = licence.Substring(0, licence.Length - 1);
                                if (UTILITY.GlobalVar.utility.KEY == licence)
                                {
                                    UTILITY.GlobalVar.isXP = false;
                                    iRetLicense=UTILITY.GlobalVar.utility.saveCkd1();

                                    if (iRetLicense == -1)
                                    {
                                        if (UTILITY.GlobalVar.lanGuage == 0)
                                            MessageBox.Show("Update license failed.");
                                        else
                                            MessageBox.Show("更新许可证失败。");

                                        Environment.Exit(0);
                                        return;
                                    }
                                    else
                                    {
                                        
                                        if (UTILITY.GlobalVar.lanGuage == 0)
                                            MessageBox.Show("Get license success.");
                                        else
                                            MessageBox.Show("购买许可证完成。");
                                    }
                                     

                                }
                                else
                                {
                                    if (UTILITY.GlobalVar.lanGuage == 0)
                                        MessageBox.Show("Wrong license.");
                                    else
                                        MessageBox.Show("许可证错。");

                                    Environment.Exit(0);
                                    return;
                                }

                        }
                        else
                        {
                            if (UTILITY.GlobalVar.lanGuage == 0)
                                MessageBox.Show("license is empty.");
                            else
                                MessageBox.Show("许可证空。");

                            Environment.Exit(0);
                            return;
                        }

                    }
                    else
                    {
                        Environment.Exit(0);
                        return;
                    }
                    
                }
            }

            // Field 4 is kept as the global password. The support handler can replace it, and
            // DoLoad writes it back.
            UTILITY.GlobalVar.passWord = ea[4];

            // In one-to-one mode only field 8 is used. A non-empty path that no longer exists ends
            // the program. An empty value is left for DoLoad to replace with the default folder.
            // The second and third folders are blanked. Otherwise fields 8 to 10 are copied as
            // they are.
            if (UTILITY.GlobalVar.isOneToOne)
            {
                UTILITY.GlobalVar.utility.H0_folder = ea[8];
                if (ea[8] != "")
                {
                    if (!System.IO.Directory.Exists(ea[8]))
                    {
                        MessageBox.Show("Data is wrong. Please reinstall program.");
                        Environment.Exit(0);
                        return;
                    }
                }
                UTILITY.GlobalVar.utility.H1_folder = "";
                UTILITY.GlobalVar.utility.H2_folder = "";
            }
            else
            {
                UTILITY.GlobalVar.utility.H0_folder = ea[8];
                UTILITY.GlobalVar.utility.H1_folder = ea[9];
                UTILITY.GlobalVar.utility.H2_folder = ea[10];
            }
            // DoLoad must come after usbKey and H0_folder are set, because it derives the default
            // folder from usbKey and checks H0_folder. The settings read next fill
            // GlobalVar.dicSettings.
            DoLoad();
            Appointment.sqlite_utility.getSettingValue(UTILITY.GlobalVar.dicSettings);

            //for back up folder
            string ss;
            // Uses the "backup_folder2" setting if present, otherwise a fixed folder on C:. If
            // creating the folder throws, backupFolder is set to an empty string and start-up
            // carries on.
            if (UTILITY.GlobalVar.dicSettings.TryGetValue("backup_folder2",out ss))
                UTILITY.GlobalVar.utility.backupFolder = ss;
            else
                UTILITY.GlobalVar.utility.backupFolder = "C:\\ELROREN_BackupFolder";

                if (!System.IO.Directory.Exists(UTILITY.GlobalVar.utility.backupFolder))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(UTILITY.GlobalVar.utility.backupFolder);
                }
                catch
                {
                    UTILITY.GlobalVar.utility.backupFolder = "";
                }
            }

            // A return of -1 is fatal. Any value of 0 or more writes "admin" as the stored login
            // name in the XML file, and values below -1 leave it unchanged. GlobalVar.login_name
            // is not touched here, so the user name box still shows the name read at start-up.
            long iRet = Appointment.sqlite_utility.InsertUser("admin", "");
            if (iRet == -1)
            {
                MessageBox.Show("Insert user failed");
                Environment.Exit(0);
                return;
            }
            else
            {
                if (iRet > -1)
                {
                    xmlUtility.UpdateXml("parameters", "login_name", "admin");
                }
            }

            UTILITY.GlobalVar.utility.readSettins();

            txtUsr.Text = UTILITY.GlobalVar.login_name;

            // The relative name resolves against the process's current directory. On first run a
            // default comma list of English and Chinese unit names is written. The file is then
            // read back and split, so "pcs,set,kg" becomes three entries in GlobalVar.units.
            string fName = "units.bin";
            if(!File.Exists(fName))
            {
                string Scontent = "pcs,set,kg,g,pound,ounce,m,cm,feet,inch,件,套,公斤,克,磅,盎司,米,厘米,英尺,英寸";
                byte[] arr = UTF8Encoding.UTF8.GetBytes(Scontent);
                File.WriteAllBytes(fName, arr);
            }
            var loaded2 = File.ReadAllBytes(fName);
            string strarr = UTF8Encoding.UTF8.GetString(loaded2);
            UTILITY.GlobalVar.units = strarr.Split(',');
        }

        /// <summary>
        /// Ends the application instead of closing the dialog with a result.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// OK handler. It checks the trimmed name and password against SQLite, remembers the user,
        /// and closes with DialogResult.OK. An empty name or a failed check keeps the dialog open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            switch (UTILITY.GlobalVar.lanGuage)
            {
                case 0:
                    e1 = "User Name empy.";
                    e2 = "Wrong user name or password.";
                    break;
                case 1:
                    e1 = "用户名不能空。";
                    e2 = "用户名或者密码错。";
                    break;
            }

            long s2 = 0;
            string s1 = txtUsr.Text.Trim();
            if (s1 == "")
            {
                MessageBox.Show(e1);
                return;
            }
            else
            {
                // Recovery path: when the name is "admin" and the password equals usbKey, the
                // admin's stored password is first reset to usbKey. The ValidUserPass check below
                // then succeeds with that value. A negative update result ends the process.
                if (s1 == "admin")
                {
                    if (txtPwd.Text.Trim() == UTILITY.GlobalVar.utility.usbKey)
                    {
                         s2 = Appointment.sqlite_utility.GetUserIdFromName("admin");
                        int iRet = Appointment.sqlite_utility.UpdataUserPasswd(s2, UTILITY.GlobalVar.utility.usbKey);
                        if (iRet < 0)
                        {
                            MessageBox.Show("sqlite problem.");
                            Environment.Exit(0);
                            return;
                        }
                    }
                }

                  
                   // A null result means the name and password pair did not match; the error is
                   // shown and the dialog stays open.
                   Appointment.users users = Appointment.sqlite_utility.ValidUserPass(s1, txtPwd.Text.Trim());
                   if (users == null)
                   {
                       MessageBox.Show(e2);
                       return;
                   }
                
            }
            // The XML file is rewritten only when the name changed, so the next start prefills the
            // last successful user.
            if (UTILITY.GlobalVar.login_name != s1)
                xmlUtility.UpdateXml("parameters", "login_name", s1);
            UTILITY.GlobalVar.login_name = s1;

            s2 = Appointment.sqlite_utility.GetUserIdFromName(s1);
            UTILITY.GlobalVar.user_id = s2;

            // Setting DialogResult before Close is what tells the caller of ShowDialog that
            // sign-in succeeded.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Captions are applied on Load, after the constructor has settled lanGuage.
        /// </summary>
        private void login_Load(object sender, EventArgs e)
        {
            toolStrip1.Refresh();
            fresh();
        }

        /// <summary>
        /// Sets every caption for the current language. toolStripButton1 always shows the name of
        /// the other language, because clicking it switches to that language.
        /// </summary>
        void fresh()
        {

            switch (UTILITY.GlobalVar.lanGuage)
            {
                case 0:
                    Text = UTILITY.GlobalVar.COMPANYNAME;
                    toolStripButton1.Text = "中文";
                    this.Text = UTILITY.GlobalVar.COMPANYNAME;
                    label1.Text = "User Name";
                    label2.Text = "Password";
                    label3.Text = "Login";
                    OK.Text = "OK";
                    button2.Text = "Exit";
                    toolStripButton2.Text = "Password";
                    support.Text = "Support";
                    btn_manual.Text= "Online Manual";
                    register.Text = "Register";
                    break;
                case 1:
                    Text = UTILITY.GlobalVar.COMPANYNAME;
                    label1.Text = "用户名";
                    label2.Text = "密码";
                    label3.Text = "登录";
                    OK.Text = "进入";
                    button2.Text = "退出";
                    toolStripButton2.Text = "密码";
                    register.Text = "注册";
                    support.Text = "技术支持";
                    toolStripButton1.Text="English";
                    btn_manual.Text = "在线说明书";
                    break;
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            UTILITY.GlobalVar.utility.do_register("1");
        }

        /// <summary>
        /// Starts registration with argument "0".
        /// </summary>
        private void register_Click(object sender, EventArgs e)
        {
            UTILITY.GlobalVar.utility.do_register("0");
        }

        /// <summary>
        /// Flips lanGuage between 0 and 1 and stores it as "lan" in parameters.xml, so the next
        /// start uses it. Then fresh relabels the open form.
        /// </summary>
        private void toolStripButton1_Click_2(object sender, EventArgs e)
        {
            if (UTILITY.GlobalVar.lanGuage == 1)
            {
                xmlUtility.UpdateXml("parameters", "lan", "0");
                UTILITY.GlobalVar.lanGuage = 0;
            }
            else
            {
                xmlUtility.UpdateXml("parameters", "lan", "1");
                UTILITY.GlobalVar.lanGuage = 1;
            }

            fresh();
        }

        /// <summary>
        /// Opens the online manual in the language-specific location through the shell's default
        /// handler.
        /// </summary>
        private void btn_manual_Click(object sender, EventArgs e)
        {
            if(UTILITY.GlobalVar.lanGuage==0)
            System.Diagnostics.Process.Start("http://vendor.example/elroren/download/quataTixInventory_manual.pdf");
            else
                System.Diagnostics.Process.Start("http://vendor.example/elroren_ch/download/quataTixInventory_manual_ch.pdf");
        }

        /// <summary>
        /// Opens the support web page with the language, label number (field 5) and field 11 as
        /// query values. It then asks the user to paste back a comma-separated reply whose field 0
        /// selects the action.
        /// </summary>
        private void suport_Click(object sender, EventArgs e)
        {

            string s1, s2,s3;
            s1 = UTILITY.GlobalVar.ckd1_info[5];

            s2 = UTILITY.GlobalVar.lanGuage.ToString();
         
            
            s3 = UTILITY.GlobalVar.ckd1_info[11];
            System.Diagnostics.Process.Start("http://vendor.example/elroren/buylicense/troubleshooting.php?language=" + s2 + "&labelno=" + s1 +"&key="+s3);

            switch (UTILITY.GlobalVar.lanGuage)
            {
                case 0:
                    e5 = "Data wrong";
                    break;
                case 1:
                    e5 = "数据错误";
                    break;
            }

            string s5;
            if (UTILITY.GlobalVar.lanGuage == 0)
                s5 = "Please copy the string to below textbox.";
            else
                s5 = "请复制字符串到下面的输入框里。";

            string s = "";
            // The dialog result is ignored; only the pasted text matters, and blank text does
            // nothing.
            DialogResult rs9 = ELRORENInput.inputbox.InputBox(s5, "", ref s, 600);
            if (!String.IsNullOrWhiteSpace(s))
            {
                string[] sArr2 = s.Split(',');
                    // A reply is accepted only when it has 9 or 4 fields and its field 3 equals
                    // KEY; anything else shows the data error.
                    if ((sArr2.Length != 9 && sArr2.Length !=4) || UTILITY.GlobalVar.utility.KEY != sArr2[3])
                        MessageBox.Show(e5);
                    else
                    {
                        // Codes "1", "2" and "4" only choose the wording of the confirmation
                        // question; "3" is handled separately below.
                        switch (sArr2[0])
                        {
                            case "1":
                                if (UTILITY.GlobalVar.lanGuage == 0)
                                {
                                    e1 = "Do you want restore the lost program? ";
                                    e2 = "Lost program";
                                    e3 = "this is not your program";
                                }
                                else
                                {
                                    e1 = "您要恢复您的丢失程序吗？";
                                    e2 = "程序丢失";
                                    e3 = "此产品不是您的。";
                                }
                                break;
                            case "2":
                                if (UTILITY.GlobalVar.lanGuage == 0)
                                {
                                    e1 = "Do you want share data between your tow programs? ";
                                    e2 = "Share data";
                                    e3 = "this is your friend label, not yours";
                                }
                                else
                                {
                                    e1 = "您要与您的另一个程序共享数据吗？";
                                    e2 = "共享数据";
                                    e3 = "此产品是您朋友的，不是您的。";
                                }
                                break;
                            case "4":
                                if (UTILITY.GlobalVar.lanGuage == 0)
                                {
                                    e1 = "Do you want share data with group? ";
                                    e2 = "Share data";
                                    e3 = "this is your friend label, not yours";
                                }
                                else
                                {
                                    e1 = "您要与团队分享数据吗？";
                                    e2 = "分享数据";
                                    e3 = "此产品是您朋友的，不是您的。";
                                }

                                break;
                        }

                        // Code "3" carries a temporary admin password in field 1. It replaces the
                        // global password and is written to ckd1 by saveCkd1, and a negative
                        // result reports failure.
                        if (sArr2[0] == "3")
                        {
                            string password = sArr2[1];
                            if (UTILITY.GlobalVar.lanGuage == 0)
                            {
                                e1 = "User admin temporary password is " + password;
                                e2 = "login password";
                                e3 = "this is your friend label, not yours";
                                e4 = "Update password failed";
                            }
                            else
                            {
                                e1 = "用户 admin 的临时登录密码是： " + password;
                                e2 = "登录密码";
                                e3 = "此产品是您朋友的，不是您的。";
                                e4 = "更新密码失败";
                            }

                            UTILITY.GlobalVar.passWord = password;
                            int iRet = UTILITY.GlobalVar.utility.saveCkd1();
                            if (iRet < 0)
                                MessageBox.Show(e4);
                            else
                                MessageBox.Show(e1, e2);
                        }
                        else
                        {
                            // For codes 1, 2 and 4, confirming opens the upload page, passing the
                            // reply's fields 2, 4, 5 and 7, plus field 8 for code 1.
                            if (MessageBox.Show(e1, e2, MessageBoxButtons.YesNo,
                           MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                switch (sArr2[0])
                                {
                                    case "1":
                                         System.Diagnostics.Process.Start("http://vendor.example/elroren/buylicense/UpdateUsb.php?usbKey=" + sArr2[2] + "&language=" + UTILITY.GlobalVar.lanGuage.ToString() + "&labelno=" + s1 + "&parent_label_no=" + sArr2[5] + "&aes_password=" + sArr2[4] + "&AESPass1=" + sArr2[7]+ "&isxp=" + sArr2[8]);
                                        break;
                                    case "2":
                                        System.Diagnostics.Process.Start("http://vendor.example/elroren/buylicense/UpdateUsb.php?usbKey=" + sArr2[2] + "&language=" + UTILITY.GlobalVar.lanGuage.ToString() + "&labelno=" + s1 + "&parent_label_no=" + sArr2[5] + "&aes_password=" + sArr2[4] + "&AESPass1=" + sArr2[7]);
                                        break;
                                    case "4":
                                        System.Diagnostics.Process.Start("http://vendor.example/elroren/buylicense/UpdateUsb.php?usbKey=" + sArr2[2] + "&language=" + UTILITY.GlobalVar.lanGuage.ToString() + "&labelno=" + s1 + "&parent_label_no=" + sArr2[5] + "&aes_password=" + sArr2[4] + "&AESPass1=" + sArr2[7]);
                                        break;
                                }

                                if (UTILITY.GlobalVar.lanGuage == 0)
                                {
                                    e1 = "Is upload data success? ";
                                    e2 = "Upload";
                                    e3 = "Update ckd1 failed.";
                                }
                                else
                                {
                                    e1 = "上传数据成功吗？";
                                    e2 = "上传数据";
                                    e3 = "更新ckd1失败。";
                                }

                                // Only after the user confirms the upload worked are the new
                                // usbKey (field 2), encryption password (field 4) and flag (field
                                // 8) adopted.
                                if (MessageBox.Show(e1, e2, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    {
                                        UTILITY.GlobalVar.utility.usbKey = sArr2[2];
                                        UTILITY.GlobalVar.EncryptPssword = sArr2[4];
                                        UTILITY.GlobalVar.ckd1_info[12] = sArr2[8];
                                        // Recomputes the default folder name from the new usbKey
                                        // in the same way as DoLoad. If H0_folder is not that
                                        // default folder, all three folder fields are cleared, so
                                        // the next start's DoLoad creates the default folder for
                                        // the new key.
                                        string s4 = (Convert.ToInt64(UTILITY.GlobalVar.utility.usbKey) + 24423689806981633).ToString();

                                        s4 = UTILITY.GlobalVar.utility.EncodeTo64UTF8(s4) + "ELROREN";

                                        if (UTILITY.GlobalVar.utility.H0_folder != Application.StartupPath + "\\" + s4 + "1")
                                        {
                                            UTILITY.GlobalVar.utility.H0_folder = "";
                                            UTILITY.GlobalVar.utility.H1_folder = "";
                                            UTILITY.GlobalVar.utility.H2_folder = "";
                                        }

                                        // Writes the updated globals to ckd1; a negative result
                                        // shows the ckd1 error, but the program still exits below.
                                        int iRet = UTILITY.GlobalVar.utility.saveCkd1();
                                        if (iRet < 0)
                                            MessageBox.Show(e3);

                                        switch (UTILITY.GlobalVar.lanGuage)
                                        {
                                            case 0:
                                                e1 = "Exit program, run again.";
                                                e2 = "dallaNor Claoud Data Guard";
                                                break;
                                            case 1:
                                                e1 = "退出程序，重新运行。";
                                                e2 = "quataTix 云数据卫士";
                                                break;
                                        }
                                        MessageBox.Show(e1, e2, MessageBoxButtons.OK,
                                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        // The process exits so that the next run reloads every
                                        // global from the rewritten ckd1.
                                        Environment.Exit(0);

                                    }
                                }
                            }
                        }

                    }
            }
        }

        /// <summary>
        /// Decides the data folder. It stores it in GlobalVar.rootFolder[0] and, in one-to-one
        /// mode, also sets isUSBOnly.
        /// </summary>
        void DoLoad()
        {

            switch (UTILITY.GlobalVar.lanGuage)
            {
                case 0:
                    e2 = "File folders are not found.";
                    e1 = "Reinstall program. Restore data from backup.";
                    e3 = " Restore original folder setup. Using backup to restore data.";
                    e4 = "Exit program, run again.";
                    break;
                case 1:
                    e2 = "文件夹没有找到";
                    e1 = "重新安装程序。使用备份来恢复数据。";
                    e3 = "恢复文件夹原始设置。使用备份来恢复数据。";
                    e4 = "退出程序，重新运行。";
                    break;
            }

              
            // The default folder name comes from usbKey: parsed as a 64-bit integer, the fixed
            // offset added, turned back into text, passed through EncodeTo64UTF8 and given a fixed
            // suffix. usbKey must therefore be a decimal integer string, or Convert.ToInt64
            // throws.
            String s2 = (Convert.ToInt64(UTILITY.GlobalVar.utility.usbKey) + 24423689806981633).ToString();

            s2 = UTILITY.GlobalVar.utility.EncodeTo64UTF8(s2) + "ELROREN";

            if (UTILITY.GlobalVar.isOneToOne)
            {
                // An empty H0_folder means the default folder under the program folder, named with
                // a trailing "1". It is created if missing, and isUSBOnly is set before the early
                // return.
                if (UTILITY.GlobalVar.utility.H0_folder == "")
                {
                    UTILITY.GlobalVar.utility.H0_folder = Application.StartupPath + "\\"+s2+ "1";
                    if (!System.IO.Directory.Exists(UTILITY.GlobalVar.utility.H0_folder))
                        System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + s2 + "1");

                    UTILITY.GlobalVar.maxFolderNo = 0;
                    UTILITY.GlobalVar.rootFolder[0] = UTILITY.GlobalVar.utility.H0_folder;
                    UTILITY.GlobalVar.isUSBOnly = true;

                    return;
                }
                else
                    UTILITY.GlobalVar.isUSBOnly = false;

                // A configured folder that has disappeared is cleared and saved back. The user is
                // told to restore from backup and the process exits, so the next start falls back
                // to the default folder.
                if (!System.IO.Directory.Exists(UTILITY.GlobalVar.utility.H0_folder))
                {
                    UTILITY.GlobalVar.utility.H0_folder = "";
                    // The record follows the field order of ckd1: index 3 holds login_name, index
                    // 11 is left empty, and it ends with a trailing comma.
                    string strTmp = UTILITY.GlobalVar.USBID + "," + UTILITY.GlobalVar.utility.usbKey + "," + UTILITY.GlobalVar.utility.KEY + "," + UTILITY.GlobalVar.login_name + "," + UTILITY.GlobalVar.passWord;
                    strTmp = strTmp + "," + UTILITY.GlobalVar.firstTwoLettersOfLabelNo + "," + UTILITY.GlobalVar.installDate + ","+ UTILITY.GlobalVar.EncryptPssword + "," + UTILITY.GlobalVar.utility.H0_folder + "," + UTILITY.GlobalVar.utility.H1_folder + "," + UTILITY.GlobalVar.utility.H2_folder + ",," + UTILITY.GlobalVar.ckd1_info[12]+",";
                    int iTmp = UTILITY.GlobalVar.utility.SaveConfig(strTmp);
                    MessageBox.Show(e3, e2, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    MessageBox.Show(e4, "", MessageBoxButtons.OK,
                                 MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    Environment.Exit(0);
                    return;
                }

                UTILITY.GlobalVar.maxFolderNo = 0;
                UTILITY.GlobalVar.rootFolder[0] = UTILITY.GlobalVar.utility.H0_folder;
            }

            // Runs in both modes; outside one-to-one mode it is the only place rootFolder[0] is
            // set.
            UTILITY.GlobalVar.rootFolder[0] = UTILITY.GlobalVar.utility.H0_folder;

        }

        private void toolStripButton2_Click_1(object sender, EventArgs e)
        {
            // If a password-change window is already open, it is brought forward instead of
            // opening a second one.
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(changepwd))
                {
                    f.Activate();

                    return;
                }
            }

            // Shown modally, so the login form waits until the password dialog closes.
            changepwd chpwd = new changepwd();
            DialogResult rs3 = chpwd.ShowDialog();
        }

    }

}
