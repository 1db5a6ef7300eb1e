namespace IPviaEmail
{
    partial class FrmOpzioni
    {
        public System.Windows.Forms.CheckBox chkIPClient;
        public System.Windows.Forms.CheckBox chkAudioAlert;

        private void InitializeComponent()
        {
            this.chkIPClient = new System.Windows.Forms.CheckBox();
            this.chkAudioAlert = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkIPClient
            // 
            this.chkIPClient.Location = new System.Drawing.Point(12, 12);
            this.chkIPClient.Name = "chkIPClient";
            this.chkIPClient.Size = new System.Drawing.Size(396, 24);
            // 
            // chkAudioAlert
            // 
            this.chkAudioAlert.Location = new System.Drawing.Point(12, 48);
            this.chkAudioAlert.Name = "chkAudioAlert";
            this.chkAudioAlert.Size = new System.Drawing.Size(396, 24);
            // 
            // FrmOpzioni
            // 
            this.ClientSize = new System.Drawing.Size(420, 90);
            this.Controls.Add(this.chkIPClient);
            this.Controls.Add(this.chkAudioAlert);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpzioni";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.VisibleChanged += new System.EventHandler(this.FrmOpzioni_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmOpzioni_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
