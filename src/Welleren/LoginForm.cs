/*
 * Program.Main runs the login window. On Load, the form reads saved settings from a per-user
 * registry key and, when auto-login is set, logs in at once; Shown then keeps the form hidden if
 * that login succeeded. A login validates through LoginAuth, reads per-ID host and update lists
 * from text files under Documents\DDNS, opens MainForm with them and hides itself. SaveReg writes
 * the ID, the Encrypt-transformed auth code and both checkbox flags after a successful login and
 * again on closing. The checkbox handlers keep auto-start tied to auto-login.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using Dralelor;

namespace Welleren {
    internal static class Program {
        [STAThread]
        private static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LoginForm());
        }
    }
    public partial class LoginForm : Form {
        /// <summary>
        /// Subkey under HKEY_CURRENT_USER where the ID, auth code and both flags are kept.
        /// </summary>
        private const string RegAddr = @"Software\LorvoRix\DDNS";

        /// <summary>
        /// Copied from the text boxes on each login attempt; SaveReg writes them only when they are
        /// non-null.
        /// </summary>
        private string ID;
        private string AuthCode;

        private List<string> listHost;
        private List<string> listUpdate;

        /// <summary>
        /// Set by LoginButton_Click. Shown runs after Load, so an auto-login in Load decides
        /// whether the form appears.
        /// </summary>
        private bool bLoginSuccess;

        private String myDocAddr = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

        public LoginForm() {
            InitializeComponent();
        }

        /// <summary>
        /// OpenSubKey returns null if the key is missing, and the resulting exception is reported
        /// by the catch. Load creates the key, so the key normally exists by the time this runs.
        /// </summary>
        private void SaveReg() {
            try {
                string _AuthCode = null;
                if(AuthCode != null) {
                    _AuthCode = Encrypt.Encryption(AuthCode);
                }
                RegistryKey regSave = Registry.CurrentUser.OpenSubKey(RegAddr, true);
                if(ID != null) {
                    regSave.SetValue("ID", ID, RegistryValueKind.String);
                }
                if(_AuthCode != null) {
                    regSave.SetValue("Auth", _AuthCode, RegistryValueKind.String);
                }
                // The flags are stored as integers 1/0, which Load reads back through
                // Convert.ToInt32.
                if(AutoLoginCheckBox.Checked) {
                    regSave.SetValue("AutoLogin", 1);
                } else {
                    regSave.SetValue("AutoLogin", 0);
                }
                if(AutoStartCheckBox.Checked) {
                    regSave.SetValue("AutoStart", 1);
                } else {
                    regSave.SetValue("AutoStart", 0);
                }
                regSave.Close();
            }catch(Exception ex) {
                MessageBox.Show("Registry 등록 실패!" + ex.Message);
            }
        }

        private void LoginForm_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Return) {
                LoginButton_Click(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
        }

        private void IDTextBox_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Return) {
                AuthTextBox.Focus();
            }
        }

        private void AuthTextBox_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Return) {
                // The MouseEventArgs only fills the EventArgs parameter; LoginButton_Click ignores
                // its arguments.
                LoginButton_Click(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
        }

        private void AutoStartCheckBox_CheckedChanged(object sender, EventArgs e) {
            if(AutoStartCheckBox.Checked) {
                // Auto-start implies auto-login. Checking auto-start also writes the executable
                // path under the per-user Run key, and unchecking removes that value. The false
                // argument keeps the delete from throwing when the value is absent.
                AutoLoginCheckBox.Checked = true;
                try {
                    RegistryKey exeKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                    exeKey.SetValue("DDNSLorvoRix", Application.ExecutablePath);
                    exeKey.Close();
                }catch(Exception ex) {
                    MessageBox.Show("시작프로그램에 등록 실패 : " + ex.Message);
                }
            } else {
                try {
                    RegistryKey exeKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                    exeKey.DeleteValue("DDNSLorvoRix", false);
                    exeKey.Close();
                }catch(Exception ex) {
                    MessageBox.Show("시작프로그램에서 삭제 실패 : " + ex.Message);
                }
            }
        }

        private void ShowAuthButton_Click(object sender, EventArgs e) {
            try {
                Process.Start("http://kr.dnsever.com/ddns/ddns_auth_pass.html?mode=client");
            } catch {
                MessageBox.Show("인증코드 확인 페이지 실패");
            }
        }

        private void LoginForm_Load(object sender, EventArgs e) {
            // When the key is missing, it is created with empty credentials and both flags set to
            // 0.
            RegistryKey regOpen = Registry.CurrentUser.OpenSubKey(RegAddr);

            if(regOpen == null) {
                regOpen = Registry.CurrentUser.CreateSubKey(RegAddr);
                regOpen.SetValue("ID", "");
                regOpen.SetValue("Auth", "");
                regOpen.SetValue("AutoLogin", 0);
                regOpen.SetValue("AutoStart", 0);
            }

            try {
                // A missing value comes back as null, and Convert.ToInt32(null) returns 0, which
                // reads as off. A missing ID or Auth value throws on ToString, and the flags after
                // it are skipped.
                if(Convert.ToInt32(regOpen.GetValue("AutoLogin")) == 1) {
                    AutoLoginCheckBox.Checked = true;
                    ID = IDTextBox.Text = regOpen.GetValue("ID").ToString();
                    string _AuthCode = regOpen.GetValue("Auth").ToString();
                    AuthCode = AuthTextBox.Text = Encrypt.Decryption(_AuthCode);
                } else {
                    AutoLoginCheckBox.Checked = false;
                }
                if(Convert.ToInt32(regOpen.GetValue("AutoStart")) == 1) {
                    // Setting this fires AutoStartCheckBox_CheckedChanged, which also checks
                    // AutoLoginCheckBox before the auto-login test below.
                    AutoStartCheckBox.Checked = true;
                } else {
                    AutoStartCheckBox.Checked = false;
                }
            } catch(Exception ex) {
                MessageBox.Show("Registry Read Fail!" + ex.Message);
            }
            regOpen.Close();

            if(AutoLoginCheckBox.Checked) {
                LoginButton_Click(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
        }

        private void ExitButton_Click(object sender, EventArgs e) {
            Close();
        }

        private void LoginButton_Click(object sender, EventArgs e) {
            
            LoginAuth loginAuth = new LoginAuth();

            ID = IDTextBox.Text;
            AuthCode = AuthTextBox.Text;

            if(loginAuth.IsValidate(ID, AuthCode)) {
                listHost = new List<string>();
                listUpdate = new List<string>();

                try {
                    // Each line is one entry; for ID "user1" the path is
                    // Documents\DDNS\Hostuser1.txt.
                    StreamReader readHostFile = new StreamReader(myDocAddr + "\\DDNS\\Host" + ID + ".txt");
                    while(readHostFile.Peek() > -1) {
                        listHost.Add(readHostFile.ReadLine());
                    }
                    readHostFile.Close();
                } catch {
                    // 파일이 없는 경우. 파일 생성.
                    if(!Directory.Exists(myDocAddr + @"\DDNS")) {
                        // Also reached when the file exists but reading fails; the StreamWriter
                        // then replaces it with an empty file, while listHost keeps any lines
                        // already read.
                        Directory.CreateDirectory(myDocAddr + @"\DDNS");
                    }
                    StreamWriter writeHostFile = new StreamWriter(myDocAddr + "\\DDNS\\Host" + ID + ".txt");
                    writeHostFile.Close();
                }

                try {
                    StreamReader readUpdateFile = new StreamReader(myDocAddr + "\\DDNS\\Update" + ID + ".txt");
                    while (readUpdateFile.Peek() > -1) {
                        listUpdate.Add(readUpdateFile.ReadLine());
                    }
                    readUpdateFile.Close();
                } catch {
                    // 파일이 없는 경우. 파일 생성.
                    if(!Directory.Exists(myDocAddr + @"\DDNS")) {
                        Directory.CreateDirectory(myDocAddr + @"\DDNS");
                    }
                    StreamWriter writeUpdateFile = new StreamWriter(myDocAddr + "\\DDNS\\Update" + ID + ".txt");
                    writeUpdateFile.Close();
                }

                MainForm main = new MainForm(this, ID, AuthCode, listHost, listUpdate, loginAuth, AutoLoginCheckBox.Checked, AutoStartCheckBox.Checked);
                main.Show();
                // The login form hides after MainForm is shown, and settings are saved only after
                // a successful login.
                Visible = false;
                SaveReg();
                bLoginSuccess = true;
            } else {
                // "disconnected" has already shown its own message. Otherwise, for example, "103"
                // shows the login-failure text, and a null Code converts to 0, which shows
                // nothing.
                if(loginAuth.Code != "disconnected") { 
                    LoginAuth.errorMsg(Convert.ToInt32(loginAuth.Code));
                }
                bLoginSuccess = false;
            }
        }

        private void LoginForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Runs even without a login, saving the checkbox states and any non-null ID and auth
            // code.
            SaveReg();
        }

        private void AutoLoginCheckBox_CheckedChanged(object sender, EventArgs e) {
            // Unchecking auto-login also unchecks auto-start, whose handler then removes the Run
            // entry.
            if(!(AutoLoginCheckBox.Checked))
                AutoStartCheckBox.Checked = false;
        }

        private void LoginForm_Shown(object sender, EventArgs e) {
            if(AutoLoginCheckBox.Checked && bLoginSuccess) {
                Visible = false;
            } else {
                Visible = true;
            }
        }
    }
}
