/*
 * Finestra che mostra un testo RTF delle risorse nella lingua scelta: descrizione, supporto e
 * licenza d'uso.
 */
using System;
using System.Windows.Forms;

namespace IPviaEmail
{
    public partial class FrmDocumentoRtf : Form
    {
        /// <summary>
        /// Both language versions are kept, so the window can follow a language change the next
        /// time it is shown.
        /// </summary>
        private readonly string _sTitoloIta, _sTitoloEng, _sRtfIta, _sRtfEng;

        public FrmDocumentoRtf(string sTitoloIta, string sTitoloEng, string sRtfIta, string sRtfEng)
        {
            InitializeComponent();
            _sTitoloIta = sTitoloIta;
            _sTitoloEng = sTitoloEng;
            _sRtfIta = sRtfIta;
            _sRtfEng = sRtfEng;
        }

        private void FrmDocumentoRtf_VisibleChanged(object sender, EventArgs e)
        {
            // Title and text are set again each time the form is shown, using the current
            // Global.Lingua, while hiding returns early.
            if (!Visible) return;
            bool blItaliano = Global.Lingua == Global.enLingua.Italiano;
            Text = blItaliano ? _sTitoloIta : _sTitoloEng;
            rchTesto.Rtf = blItaliano ? _sRtfIta : _sRtfEng;
        }
    }

    /// <summary>
    /// Each subclass fixes its Italian and English titles and the matching RTF resources, passed in
    /// the same order as the base constructor's parameters.
    /// </summary>
    public class FrmDescription : FrmDocumentoRtf
    {
        public FrmDescription() : base("Descrizione", "Description", Properties.Resources.descrizione, Properties.Resources.description) { }
    }

    public class FrmSupport : FrmDocumentoRtf
    {
        public FrmSupport() : base("Links di supporto", "Support links", Properties.Resources.supporto, Properties.Resources.support) { }
    }

    public class FrmLicenza : FrmDocumentoRtf
    {
        public FrmLicenza() : base("Licenza d'uso e informativa sulla privacy", "Licensing and Privacy Policy", Properties.Resources.Licenza_uso, Properties.Resources.Licensing_information) { }
    }
}
