namespace IPviaEmail
{
    partial class FrmSottoscrizione
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblInfoInstallation = new System.Windows.Forms.Label();
            this.lblInfoInstallationDate = new System.Windows.Forms.Label();
            this.toolTipSottoscrizione = new System.Windows.Forms.ToolTip(this.components);
            this.lblHelpInfoDate = new System.Windows.Forms.Label();
            this.lblDataScadenzaSottoscrizione = new System.Windows.Forms.Label();
            this.lblInfoFineSottoscrizione = new System.Windows.Forms.Label();
            this.rchDescription = new System.Windows.Forms.RichTextBox();
            this.lblInfoProva = new System.Windows.Forms.Label();
            this.lblDataScadenzaProva = new System.Windows.Forms.Label();
            this.lnkPaypal = new System.Windows.Forms.LinkLabel();
            this.txtURLforPaypal = new System.Windows.Forms.TextBox();
            this.webBrowserPaypal = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // lblInfoInstallation
            // 
            this.lblInfoInstallation.AutoSize = true;
            this.lblInfoInstallation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoInstallation.ForeColor = System.Drawing.Color.Navy;
            this.lblInfoInstallation.Location = new System.Drawing.Point(39, 39);
            this.lblInfoInstallation.Name = "lblInfoInstallation";
            this.lblInfoInstallation.Size = new System.Drawing.Size(353, 20);
            this.lblInfoInstallation.TabIndex = 0;
            this.lblInfoInstallation.Text = "IP via Email è stato installato su questo sistema il";
            // 
            // lblInfoInstallationDate
            // 
            this.lblInfoInstallationDate.AutoSize = true;
            this.lblInfoInstallationDate.BackColor = System.Drawing.Color.AliceBlue;
            this.lblInfoInstallationDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoInstallationDate.ForeColor = System.Drawing.Color.Navy;
            this.lblInfoInstallationDate.Location = new System.Drawing.Point(389, 39);
            this.lblInfoInstallationDate.Name = "lblInfoInstallationDate";
            this.lblInfoInstallationDate.Size = new System.Drawing.Size(191, 20);
            this.lblInfoInstallationDate.TabIndex = 1;
            this.lblInfoInstallationDate.Text = "GG-MM-AAAA  hh.mm.ss";
            this.lblInfoInstallationDate.Click += new System.EventHandler(this.lblInfoInstallationDate_Click);
            this.lblInfoInstallationDate.MouseEnter += new System.EventHandler(this.lblInfoInstallationDate_MouseEnter);
            this.lblInfoInstallationDate.MouseLeave += new System.EventHandler(this.lblInfoInstallationDate_MouseLeave);
            this.lblInfoInstallationDate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblInfoInstallationDate_MouseMove);
            // 
            // toolTipSottoscrizione
            // 
            this.toolTipSottoscrizione.AutomaticDelay = 10;
            this.toolTipSottoscrizione.ShowAlways = true;
            // 
            // lblHelpInfoDate
            // 
            this.lblHelpInfoDate.AutoSize = true;
            this.lblHelpInfoDate.BackColor = System.Drawing.SystemColors.Info;
            this.lblHelpInfoDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelpInfoDate.ForeColor = System.Drawing.Color.Navy;
            this.lblHelpInfoDate.Location = new System.Drawing.Point(353, 23);
            this.lblHelpInfoDate.Name = "lblHelpInfoDate";
            this.lblHelpInfoDate.Size = new System.Drawing.Size(90, 16);
            this.lblHelpInfoDate.TabIndex = 2;
            this.lblHelpInfoDate.Text = "gg/MM/AAAA";
            this.lblHelpInfoDate.Visible = false;
            // 
            // lblDataScadenzaSottoscrizione
            // 
            this.lblDataScadenzaSottoscrizione.AutoSize = true;
            this.lblDataScadenzaSottoscrizione.BackColor = System.Drawing.Color.AliceBlue;
            this.lblDataScadenzaSottoscrizione.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataScadenzaSottoscrizione.ForeColor = System.Drawing.Color.Navy;
            this.lblDataScadenzaSottoscrizione.Location = new System.Drawing.Point(322, 77);
            this.lblDataScadenzaSottoscrizione.Name = "lblDataScadenzaSottoscrizione";
            this.lblDataScadenzaSottoscrizione.Size = new System.Drawing.Size(191, 20);
            this.lblDataScadenzaSottoscrizione.TabIndex = 3;
            this.lblDataScadenzaSottoscrizione.Text = "GG-MM-AAAA  hh.mm.ss";
            // 
            // lblInfoFineSottoscrizione
            // 
            this.lblInfoFineSottoscrizione.AutoSize = true;
            this.lblInfoFineSottoscrizione.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoFineSottoscrizione.ForeColor = System.Drawing.Color.Navy;
            this.lblInfoFineSottoscrizione.Location = new System.Drawing.Point(39, 77);
            this.lblInfoFineSottoscrizione.Name = "lblInfoFineSottoscrizione";
            this.lblInfoFineSottoscrizione.Size = new System.Drawing.Size(287, 20);
            this.lblInfoFineSottoscrizione.TabIndex = 4;
            this.lblInfoFineSottoscrizione.Text = "Sottoscrizione effettuata e valida fino al";
            // 
            // rchDescription
            // 
            this.rchDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.rchDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchDescription.Font = new System.Drawing.Font("Tw Cen MT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rchDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.rchDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rchDescription.Location = new System.Drawing.Point(43, 132);
            this.rchDescription.Name = "rchDescription";
            this.rchDescription.ReadOnly = true;
            this.rchDescription.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rchDescription.Size = new System.Drawing.Size(519, 191);
            this.rchDescription.TabIndex = 5;
            this.rchDescription.TabStop = false;
            this.rchDescription.Text = "";
            // 
            // lblInfoProva
            // 
            this.lblInfoProva.AutoSize = true;
            this.lblInfoProva.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoProva.ForeColor = System.Drawing.Color.Navy;
            this.lblInfoProva.Location = new System.Drawing.Point(39, 414);
            this.lblInfoProva.Name = "lblInfoProva";
            this.lblInfoProva.Size = new System.Drawing.Size(238, 16);
            this.lblInfoProva.TabIndex = 27;
            this.lblInfoProva.Text = "Sottoscrizione effettuata e valida fino al";
            // 
            // lblDataScadenzaProva
            // 
            this.lblDataScadenzaProva.AutoSize = true;
            this.lblDataScadenzaProva.BackColor = System.Drawing.Color.AliceBlue;
            this.lblDataScadenzaProva.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataScadenzaProva.ForeColor = System.Drawing.Color.Navy;
            this.lblDataScadenzaProva.Location = new System.Drawing.Point(332, 414);
            this.lblDataScadenzaProva.Name = "lblDataScadenzaProva";
            this.lblDataScadenzaProva.Size = new System.Drawing.Size(94, 16);
            this.lblDataScadenzaProva.TabIndex = 28;
            this.lblDataScadenzaProva.Text = "AAAA-MM-GG";
            this.lblDataScadenzaProva.Visible = false;
            // 
            // lnkPaypal
            // 
            this.lnkPaypal.ActiveLinkColor = System.Drawing.Color.Transparent;
            this.lnkPaypal.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.lnkPaypal.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkPaypal.ForeColor = System.Drawing.Color.Transparent;
            this.lnkPaypal.Image = global::IPviaEmail.Properties.Resources.PaypalLinkEng;
            this.lnkPaypal.LinkArea = new System.Windows.Forms.LinkArea(260, 97);
            this.lnkPaypal.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkPaypal.LinkColor = System.Drawing.Color.Transparent;
            this.lnkPaypal.Location = new System.Drawing.Point(185, 310);
            this.lnkPaypal.Name = "lnkPaypal";
            this.lnkPaypal.Size = new System.Drawing.Size(260, 97);
            this.lnkPaypal.TabIndex = 37;
            this.lnkPaypal.Tag = "E\' importante dare la giusta dimensione al testo di link per far funzionare l\'intera area del controllo (si usano spazi e si leva la sottolineatura).";
            this.lnkPaypal.Text = "               ";
            this.lnkPaypal.UseCompatibleTextRendering = true;
            this.lnkPaypal.Visible = false;
            this.lnkPaypal.VisitedLinkColor = System.Drawing.Color.Transparent;
            this.lnkPaypal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPaypal_LinkClicked);
            // 
            // txtURLforPaypal
            // 
            this.txtURLforPaypal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.txtURLforPaypal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtURLforPaypal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtURLforPaypal.ForeColor = System.Drawing.Color.DarkBlue;
            this.txtURLforPaypal.Location = new System.Drawing.Point(92, 306);
            this.txtURLforPaypal.Multiline = true;
            this.txtURLforPaypal.Name = "txtURLforPaypal";
            this.txtURLforPaypal.Size = new System.Drawing.Size(435, 89);
            this.txtURLforPaypal.TabIndex = 38;
            this.txtURLforPaypal.Visible = false;
            // 
            // webBrowserPaypal
            // 
            this.webBrowserPaypal.Location = new System.Drawing.Point(171, 294);
            this.webBrowserPaypal.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserPaypal.Name = "webBrowserPaypal";
            this.webBrowserPaypal.ScrollBarsEnabled = false;
            this.webBrowserPaypal.Size = new System.Drawing.Size(270, 104);
            this.webBrowserPaypal.TabIndex = 40;
            // 
            // FrmSottoscrizione
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(613, 462);
            this.Controls.Add(this.webBrowserPaypal);
            this.Controls.Add(this.lnkPaypal);
            this.Controls.Add(this.lblDataScadenzaProva);
            this.Controls.Add(this.lblInfoProva);
            this.Controls.Add(this.rchDescription);
            this.Controls.Add(this.lblInfoFineSottoscrizione);
            this.Controls.Add(this.lblDataScadenzaSottoscrizione);
            this.Controls.Add(this.lblHelpInfoDate);
            this.Controls.Add(this.lblInfoInstallationDate);
            this.Controls.Add(this.lblInfoInstallation);
            this.Controls.Add(this.txtURLforPaypal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSottoscrizione";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSottoscrizione";
            this.Load += new System.EventHandler(this.FrmSottoscrizione_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblInfoInstallation;
        private System.Windows.Forms.Label lblInfoInstallationDate;
        private System.Windows.Forms.ToolTip toolTipSottoscrizione;
        private System.Windows.Forms.Label lblHelpInfoDate;
        private System.Windows.Forms.Label lblDataScadenzaSottoscrizione;
        private System.Windows.Forms.Label lblInfoFineSottoscrizione;
        private System.Windows.Forms.RichTextBox rchDescription;
        private System.Windows.Forms.Label lblInfoProva;
        private System.Windows.Forms.Label lblDataScadenzaProva;
        private System.Windows.Forms.LinkLabel lnkPaypal;
        private System.Windows.Forms.TextBox txtURLforPaypal;
        private System.Windows.Forms.WebBrowser webBrowserPaypal;
    }
}
