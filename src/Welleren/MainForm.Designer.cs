namespace Welleren {
    partial class MainForm {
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
            this.components = new System.ComponentModel.Container();
            this.HostListView = new System.Windows.Forms.ListView();
            this.HostColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.StatusColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.IPColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.IPLabel = new System.Windows.Forms.Label();
            this.UpdateButton = new System.Windows.Forms.Button();
            this.UpdateListBox = new System.Windows.Forms.ListBox();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // HostListView
            // 
            this.HostListView.CheckBoxes = true;
            this.HostListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.HostColumnHeader,
            this.StatusColumnHeader,
            this.IPColumnHeader});
            this.HostListView.FullRowSelect = true;
            this.HostListView.Location = new System.Drawing.Point(12, 12);
            this.HostListView.Name = "HostListView";
            this.HostListView.Size = new System.Drawing.Size(416, 150);
            this.HostListView.TabIndex = 0;
            this.HostListView.UseCompatibleStateImageBehavior = false;
            this.HostListView.View = System.Windows.Forms.View.Details;
            // 
            // HostColumnHeader
            // 
            this.HostColumnHeader.Text = "호스트";
            this.HostColumnHeader.Width = 200;
            // 
            // StatusColumnHeader
            // 
            this.StatusColumnHeader.Text = "상태";
            this.StatusColumnHeader.Width = 70;
            // 
            // IPColumnHeader
            // 
            this.IPColumnHeader.Text = "IP";
            this.IPColumnHeader.Width = 120;
            // 
            // IPLabel
            // 
            this.IPLabel.AutoSize = true;
            this.IPLabel.Location = new System.Drawing.Point(12, 178);
            this.IPLabel.Name = "IPLabel";
            this.IPLabel.Size = new System.Drawing.Size(53, 12);
            this.IPLabel.TabIndex = 1;
            this.IPLabel.Text = "현재 IP : ";
            // 
            // UpdateButton
            // 
            this.UpdateButton.Location = new System.Drawing.Point(353, 172);
            this.UpdateButton.Name = "UpdateButton";
            this.UpdateButton.Size = new System.Drawing.Size(75, 23);
            this.UpdateButton.TabIndex = 2;
            this.UpdateButton.Text = "업데이트";
            this.UpdateButton.UseVisualStyleBackColor = true;
            this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            // 
            // UpdateListBox
            // 
            this.UpdateListBox.FormattingEnabled = true;
            this.UpdateListBox.ItemHeight = 12;
            this.UpdateListBox.Location = new System.Drawing.Point(12, 205);
            this.UpdateListBox.Name = "UpdateListBox";
            this.UpdateListBox.Size = new System.Drawing.Size(416, 160);
            this.UpdateListBox.TabIndex = 3;
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Enabled = true;
            this.UpdateTimer.Interval = 60000;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 382);
            this.Controls.Add(this.UpdateListBox);
            this.Controls.Add(this.UpdateButton);
            this.Controls.Add(this.IPLabel);
            this.Controls.Add(this.HostListView);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DDNS Client - LorvoRix";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView HostListView;
        private System.Windows.Forms.ColumnHeader HostColumnHeader;
        private System.Windows.Forms.ColumnHeader StatusColumnHeader;
        private System.Windows.Forms.ColumnHeader IPColumnHeader;
        private System.Windows.Forms.Label IPLabel;
        private System.Windows.Forms.Button UpdateButton;
        private System.Windows.Forms.ListBox UpdateListBox;
        private System.Windows.Forms.Timer UpdateTimer;
    }
}
