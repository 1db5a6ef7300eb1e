namespace IPviaEmail
{
    partial class FrmAbout
    {
        private System.Windows.Forms.Label lblNome;
        private System.Windows.Forms.PictureBox pctLogo;

        private void InitializeComponent()
        {
            this.lblNome = new System.Windows.Forms.Label();
            this.pctLogo = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pctLogo
            // 
            this.pctLogo.Image = global::IPviaEmail.Properties.Resources.Cavalluccio_Stella_transp256;
            this.pctLogo.Location = new System.Drawing.Point(12, 12);
            this.pctLogo.Name = "pctLogo";
            this.pctLogo.Size = new System.Drawing.Size(120, 120);
            this.pctLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lblNome
            // 
            this.lblNome.Location = new System.Drawing.Point(144, 40);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(200, 60);
            // 
            // FrmAbout
            // 
            this.ClientSize = new System.Drawing.Size(360, 150);
            this.Controls.Add(this.pctLogo);
            this.Controls.Add(this.lblNome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.VisibleChanged += new System.EventHandler(this.FrmAbout_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
