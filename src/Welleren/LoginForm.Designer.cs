namespace Welleren {
    partial class LoginForm {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent() {
            this.LoginGroupBox = new System.Windows.Forms.GroupBox();
            this.AuthTextBox = new System.Windows.Forms.TextBox();
            this.IDTextBox = new System.Windows.Forms.TextBox();
            this.AuthLabel = new System.Windows.Forms.Label();
            this.IDLabel = new System.Windows.Forms.Label();
            this.AutoLoginCheckBox = new System.Windows.Forms.CheckBox();
            this.AuthGroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ShowAuthButton = new System.Windows.Forms.Button();
            this.ExitButton = new System.Windows.Forms.Button();
            this.LoginButton = new System.Windows.Forms.Button();
            this.AutoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.LoginGroupBox.SuspendLayout();
            this.AuthGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // LoginGroupBox
            // 
            this.LoginGroupBox.Controls.Add(this.ExitButton);
            this.LoginGroupBox.Controls.Add(this.LoginButton);
            this.LoginGroupBox.Controls.Add(this.AutoStartCheckBox);
            this.LoginGroupBox.Controls.Add(this.AutoLoginCheckBox);
            this.LoginGroupBox.Controls.Add(this.AuthTextBox);
            this.LoginGroupBox.Controls.Add(this.IDTextBox);
            this.LoginGroupBox.Controls.Add(this.AuthLabel);
            this.LoginGroupBox.Controls.Add(this.IDLabel);
            this.LoginGroupBox.Location = new System.Drawing.Point(12, 18);
            this.LoginGroupBox.Name = "LoginGroupBox";
            this.LoginGroupBox.Size = new System.Drawing.Size(283, 167);
            this.LoginGroupBox.TabIndex = 0;
            this.LoginGroupBox.TabStop = false;
            this.LoginGroupBox.Text = "로그인";
            // 
            // AuthTextBox
            // 
            this.AuthTextBox.Location = new System.Drawing.Point(77, 51);
            this.AuthTextBox.Name = "AuthTextBox";
            this.AuthTextBox.PasswordChar = '*';
            this.AuthTextBox.Size = new System.Drawing.Size(163, 21);
            this.AuthTextBox.TabIndex = 3;
            this.AuthTextBox.UseSystemPasswordChar = true;
            this.AuthTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AuthTextBox_KeyDown);
            // 
            // IDTextBox
            // 
            this.IDTextBox.Location = new System.Drawing.Point(77, 22);
            this.IDTextBox.Name = "IDTextBox";
            this.IDTextBox.Size = new System.Drawing.Size(163, 21);
            this.IDTextBox.TabIndex = 2;
            this.IDTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IDTextBox_KeyDown);
            // 
            // AuthLabel
            // 
            this.AuthLabel.AutoSize = true;
            this.AuthLabel.Location = new System.Drawing.Point(8, 56);
            this.AuthLabel.Name = "AuthLabel";
            this.AuthLabel.Size = new System.Drawing.Size(53, 12);
            this.AuthLabel.TabIndex = 1;
            this.AuthLabel.Text = "인증코드";
            // 
            // IDLabel
            // 
            this.IDLabel.AutoSize = true;
            this.IDLabel.Location = new System.Drawing.Point(8, 28);
            this.IDLabel.Name = "IDLabel";
            this.IDLabel.Size = new System.Drawing.Size(41, 12);
            this.IDLabel.TabIndex = 0;
            this.IDLabel.Text = "아이디";
            // 
            // AutoLoginCheckBox
            // 
            this.AutoLoginCheckBox.AutoSize = true;
            this.AutoLoginCheckBox.Location = new System.Drawing.Point(53, 91);
            this.AutoLoginCheckBox.Name = "AutoLoginCheckBox";
            this.AutoLoginCheckBox.Size = new System.Drawing.Size(88, 16);
            this.AutoLoginCheckBox.TabIndex = 4;
            this.AutoLoginCheckBox.Text = "자동 로그인";
            this.AutoLoginCheckBox.UseVisualStyleBackColor = true;
            this.AutoLoginCheckBox.CheckedChanged += new System.EventHandler(this.AutoLoginCheckBox_CheckedChanged);
            // 
            // AuthGroupBox
            // 
            this.AuthGroupBox.Controls.Add(this.ShowAuthButton);
            this.AuthGroupBox.Controls.Add(this.label1);
            this.AuthGroupBox.Location = new System.Drawing.Point(13, 206);
            this.AuthGroupBox.Name = "AuthGroupBox";
            this.AuthGroupBox.Size = new System.Drawing.Size(282, 159);
            this.AuthGroupBox.TabIndex = 1;
            this.AuthGroupBox.TabStop = false;
            this.AuthGroupBox.Text = "인증코드";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 84);
            this.label1.TabIndex = 0;
            this.label1.Text = "다이나믹 DNS 인증코드는 다이나믹 DNS 업데\r\n이트시 사용하는 전용 코드로써, 로그인시 사용\r\n하는 비밀번호와는 다릅니다.\r\n\r\n다이나믹 DNS 인증코드는 DNSever.com에 \r\n로그인 한 후 \'다이나믹 DNS 관리\' -> \'다이나믹\r\n" +
    "DNS 인증코드 관리\' 메뉴에서 확인 가능합니다.";
            // 
            // ShowAuthButton
            // 
            this.ShowAuthButton.Location = new System.Drawing.Point(87, 123);
            this.ShowAuthButton.Name = "ShowAuthButton";
            this.ShowAuthButton.Size = new System.Drawing.Size(100, 23);
            this.ShowAuthButton.TabIndex = 1;
            this.ShowAuthButton.Text = "인증코드 보기";
            this.ShowAuthButton.UseVisualStyleBackColor = true;
            this.ShowAuthButton.Click += new System.EventHandler(this.ShowAuthButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Location = new System.Drawing.Point(164, 130);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 23);
            this.ExitButton.TabIndex = 8;
            this.ExitButton.Text = "종료";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // LoginButton
            // 
            this.LoginButton.Location = new System.Drawing.Point(53, 130);
            this.LoginButton.Name = "LoginButton";
            this.LoginButton.Size = new System.Drawing.Size(75, 23);
            this.LoginButton.TabIndex = 7;
            this.LoginButton.Text = "로그인";
            this.LoginButton.UseVisualStyleBackColor = true;
            this.LoginButton.Click += new System.EventHandler(this.LoginButton_Click);
            // 
            // AutoStartCheckBox
            // 
            this.AutoStartCheckBox.AutoSize = true;
            this.AutoStartCheckBox.Location = new System.Drawing.Point(164, 91);
            this.AutoStartCheckBox.Name = "AutoStartCheckBox";
            this.AutoStartCheckBox.Size = new System.Drawing.Size(76, 16);
            this.AutoStartCheckBox.TabIndex = 6;
            this.AutoStartCheckBox.Text = "자동 시작";
            this.AutoStartCheckBox.UseVisualStyleBackColor = true;
            this.AutoStartCheckBox.Visible = false;
            this.AutoStartCheckBox.CheckedChanged += new System.EventHandler(this.AutoStartCheckBox_CheckedChanged);
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 382);
            this.Controls.Add(this.AuthGroupBox);
            this.Controls.Add(this.LoginGroupBox);
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DDNS Client - LorvoRix";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LoginForm_KeyDown);
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.Shown += new System.EventHandler(this.LoginForm_Shown);
            this.LoginGroupBox.ResumeLayout(false);
            this.LoginGroupBox.PerformLayout();
            this.AuthGroupBox.ResumeLayout(false);
            this.AuthGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox LoginGroupBox;
        private System.Windows.Forms.Button LoginButton;
        private System.Windows.Forms.CheckBox AutoStartCheckBox;
        private System.Windows.Forms.CheckBox AutoLoginCheckBox;
        private System.Windows.Forms.TextBox AuthTextBox;
        private System.Windows.Forms.TextBox IDTextBox;
        private System.Windows.Forms.Label AuthLabel;
        private System.Windows.Forms.Label IDLabel;
        private System.Windows.Forms.GroupBox AuthGroupBox;
        private System.Windows.Forms.Button ShowAuthButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ExitButton;
    }
}
