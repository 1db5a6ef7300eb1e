namespace IPviaEmail
{
    partial class FrmAggiornamento
    {
        public System.Windows.Forms.Label lblEsito;

        private void InitializeComponent()
        {
            this.lblEsito = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblEsito
            // 
            this.lblEsito.Location = new System.Drawing.Point(12, 12);
            this.lblEsito.Name = "lblEsito";
            this.lblEsito.Size = new System.Drawing.Size(396, 66);
            // 
            // FrmAggiornamento
            // 
            this.ClientSize = new System.Drawing.Size(420, 90);
            this.Controls.Add(this.lblEsito);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAggiornamento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.VisibleChanged += new System.EventHandler(this.FrmAggiornamento_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
