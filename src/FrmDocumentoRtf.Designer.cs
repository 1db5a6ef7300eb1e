namespace IPviaEmail
{
    partial class FrmDocumentoRtf
    {
        private System.Windows.Forms.RichTextBox rchTesto;

        private void InitializeComponent()
        {
            this.rchTesto = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rchTesto
            // 
            this.rchTesto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rchTesto.Name = "rchTesto";
            this.rchTesto.ReadOnly = true;
            this.rchTesto.TabIndex = 0;
            // 
            // FrmDocumentoRtf
            // 
            this.ClientSize = new System.Drawing.Size(560, 380);
            this.Controls.Add(this.rchTesto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDocumentoRtf";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.VisibleChanged += new System.EventHandler(this.FrmDocumentoRtf_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
