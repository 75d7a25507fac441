/*
 * Shows the account's hosts with check boxes and points the checked ones at this machine's IP,
 * from the button or the timer. Each update calls LoginAuth.updateIP, logs one timestamped line
 * per reported host, then calls IsValidate to refill the host lists before redrawing with the old
 * checks kept. Closing saves the checked names and the log to per-ID files.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using Dralelor;

namespace Welleren {
    public partial class MainForm : Form {
        /// <summary>
        /// Closed from FormClosing, after the two files are saved.
        /// </summary>
        private LoginForm loginForm;
        private LoginAuth loginAuth;

        private string ID;
        private string AuthCode;

        private String myDocAddr = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

        public MainForm(LoginForm loginForm, string ID, string AuthCode, List<string> listHost, List<string> listUpdate, LoginAuth loginAuth, bool autoLogin, bool autoStart) {
            InitializeComponent();

            this.loginForm = loginForm;
            this.loginAuth = loginAuth;
            this.ID = ID;
            this.AuthCode = AuthCode;

            IPLabel.Text = "현재 IP : " + LoginAuth.Client_IP;
            UpdateListBox.Items.AddRange(listUpdate.ToArray());
            ShowHosts(listHost);
        }

        /// <summary>
        /// Rows come from the parallel lists m_Hname, m_Status and m_Ipaddr at the same index; a
        /// row is checked only when its host name is in checkedHost, so a host missing from that
        /// list shows unchecked.
        /// </summary>
        private void ShowHosts(List<string> checkedHost) {
            HostListView.Items.Clear();
            for(int i = 0; i < loginAuth.m_Hname.Count; i++) {
                ListViewItem item = new ListViewItem(new string[] { loginAuth.m_Hname[i], loginAuth.m_Status[i], loginAuth.m_Ipaddr[i] });
                item.Checked = checkedHost.Contains(loginAuth.m_Hname[i]);
                HostListView.Items.Add(item);
            }
        }

        private List<string> CheckedHosts() {
            List<string> checkedHost = new List<string>();
            foreach(ListViewItem item in HostListView.CheckedItems) {
                checkedHost.Add(item.Text);
            }
            return checkedHost;
        }

        private void UpdateHosts(List<string> targetHost, string currentIP, bool bShowMsg) {
            // Read before the update, because ShowHosts clears the rows and their checks.
            List<string> checkedHost = CheckedHosts();

            IPLabel.Text = "현재 IP : " + currentIP;
            loginAuth.updateIP(ID, AuthCode, targetHost, currentIP);
            if(loginAuth.Code != "disconnected") {
                for(int i = 0; i < loginAuth.m_Uhname.Count; i++) {
                    UpdateListBox.Items.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + loginAuth.m_Uhname[i] + " " + loginAuth.m_Uhcode[i] + " " + loginAuth.m_Uhmsg[i]);
                }
                if(bShowMsg) {
                    LoginAuth.errorMsg(Convert.ToInt32(loginAuth.m_ucode));
                }
            }
            // Called even when disconnected, to refill the host lists so the IP column shows the
            // addresses after the update.
            loginAuth.IsValidate(ID, AuthCode);
            ShowHosts(checkedHost);
        }

        private void UpdateButton_Click(object sender, EventArgs e) {
            UpdateHosts(CheckedHosts(), LoginAuth.Client_IP, true);
        }

        private void UpdateTimer_Tick(object sender, EventArgs e) {
            if(LoginAuth.InternetChecking()) {
                string currentIP = LoginAuth.Client_IP;
                List<string> targetHost = new List<string>();
                foreach(ListViewItem item in HostListView.CheckedItems) {
                    if(item.SubItems[2].Text != currentIP) {
                        targetHost.Add(item.Text);
                    }
                }
                if(targetHost.Count > 0) {
                    UpdateHosts(targetHost, currentIP, false);
                }
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            List<string> listUpdate = new List<string>();
            foreach(object line in UpdateListBox.Items) {
                listUpdate.Add(line.ToString());
            }
            // With ID abc the files are DDNS\Hostabc.txt and DDNS\Updateabc.txt under the
            // Documents folder.
            File.WriteAllLines(myDocAddr + "\\DDNS\\Host" + ID + ".txt", CheckedHosts());
            File.WriteAllLines(myDocAddr + "\\DDNS\\Update" + ID + ".txt", listUpdate);
            loginForm.Close();
        }
    }
}
