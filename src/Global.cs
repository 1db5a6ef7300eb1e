/*
 * Static helpers for a Windows Forms app: hiding or showing the Windows taskbar through user32
 * calls, holding the current UI language and an audio on/off flag, building line-break strings,
 * placing one control next to another, generating seeded random character strings and appending
 * coloured text to a RichTextBox. The layout helpers only set the second control's Location from
 * the first control's current position and size. So the first control must already be placed and
 * sized before the call. Shared state is limited to the language field and FlagAudio.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace IPviaEmail
{
    static internal class Global
    {
        /// <summary>
        /// Holds the language exposed by Lingua; until it is set, it is Italiano, the enum's first
        /// (zero) value.
        /// </summary>
        static enLingua _Lingua;

        [DllImport("user32.dll")]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindowEx(IntPtr hwndParent,
        IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll")]
        static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        static public void ShowBar(bool blShow)
        {
            // A zero parent handle makes FindWindowEx search top-level windows, and Shell_TrayWnd
            // is the window class of the Windows taskbar. The handle is logged before it is used.
            IntPtr hWnd = FindWindowEx(IntPtr.Zero, IntPtr.Zero, "Shell_TrayWnd", null);
            General.WriteLogFileDebug(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " ... Handle Barra delle app = " + hWnd.ToString());
            // Any exception from ShowWindow is swallowed, so a failure leaves the taskbar as it
            // was, with nothing reported to the caller.
            try
            {
                if (!blShow)
                {
                    ShowWindow(hWnd, 0); //0x00 -> SW_HIDE -	Hide the window.
                }
                else
                {
                    ShowWindow(hWnd, 1); //0x01 SW_SHOWNORMAL-	Activate and display the window.
                }
            }
            catch
            {
            }
        }

        static public enLingua Lingua
        {
            get
            {
                return _Lingua;
            }
            set
            {
                _Lingua = value;
            }
        }


        /// <summary>
        /// Gates AudioInternetMissingAlert; when false, no sound is played.
        /// </summary>
        static public bool FlagAudio = true;

        /// <summary>
        /// Only an input layout whose name is exactly "Italiano" selects Italian; every other
        /// layout falls back to English.
        /// </summary>
        static public enLingua LinguaLocale()
        {
            if (Application.CurrentInputLanguage.LayoutName == "Italiano")
            {
                return enLingua.Italiano;
            }
            else
            {
                return enLingua.Inglese;
            }
        }


        /// <summary>
        /// Builds the string by concatenating i CRLF pairs, e.g. NewLines(2) gives "\r\n\r\n"; a
        /// zero or negative count returns an empty string.
        /// </summary>
        static public string NewLines(int i)
        {
            string ss = "";
            for (int x = 0; x < i; x++)
            {
                ss += "\r\n";
            }
            return ss;
        }

        static public string NewRow
        {
            get
            {
                return "\r\n";
            }
        }

        public enum enLingua
        {
            Italiano,
            Inglese
        };

        /// <summary>
        /// Puts lblB on lblA's row, starting one pixel after lblA's right edge.
        /// </summary>
        static public void PosizionaLabelContigue(ref Label lblA, ref Label lblB)
        {
            int x = 0;
            int y = 0;

            x = lblA.Location.X + lblA.Width + 1;
            y = lblA.Location.Y;

            Point p = new Point(x, y);

            lblB.Location = p;

        }

        static public void IncolonnaComboCustomChkBox(ref ComboBoxCustom combo, ref RadioButton rdBtn, Boolean DaAltoInBasso = true, Boolean FiancoSinistro = true, int DistanzaDalFianco = 0, int DistanzaY = 2)
        {
            int x = 0;
            int y = 0;

            if (DaAltoInBasso)
            {
                // When placing below, the button sits DistanzaY pixels under the combo's bottom
                // edge; when placing above, its bottom edge sits DistanzaY pixels over the combo.
                y = combo.Location.Y + combo.Size.Height + DistanzaY;

            }
            else
            {
                y = combo.Location.Y - rdBtn.Size.Height - DistanzaY;
            }

            if (FiancoSinistro)
            {
                x = combo.Location.X + DistanzaDalFianco;
            }
            else
            {
                // Right-aligns the button inside the combo's width: with combo X=10, width 100,
                // button width 20 and offset 0, x = 10 + 100 - 20 = 90.
                x = combo.Location.X + combo.Size.Width - rdBtn.Size.Width - DistanzaDalFianco;
            }



            Point p = new Point(x, y);

            rdBtn.Location = p;

        }

        static public void PosizionaRadioButtonLabelContigui(ref RadioButton rdBtnInPosizione, ref Label lblDaPosizionare, Boolean FiancoDestro = true, int DistanzaX = 8)
        {

            int x;


            if (FiancoDestro)
            {
                x = rdBtnInPosizione.Location.X + rdBtnInPosizione.Size.Width + DistanzaX;
            }
            else
            {
                x = rdBtnInPosizione.Location.X - DistanzaX - lblDaPosizionare.Size.Width;
            }

            // The label sits one pixel lower than the button's top, e.g. a button at Y=40 puts the
            // label at Y=41.
            Point p = new Point(x, rdBtnInPosizione.Location.Y + 1);

            lblDaPosizionare.Location = p;

        }


        static public void PosizionaRadioButtonContigui(ref RadioButton rdBtnInPosizione, ref RadioButton rdBtnDaPosizionare, Boolean FiancoDestro = true, int DistanzaX = 8)
        {
            int x;
            int y = rdBtnInPosizione.Location.Y;

            if (FiancoDestro)
            {
                x = rdBtnInPosizione.Location.X + rdBtnInPosizione.Size.Width + DistanzaX;
            }
            else
            {
                // Placing to the left subtracts the moving button's own width, so its right edge
                // ends DistanzaX pixels before the anchor button.
                x = rdBtnInPosizione.Location.X - DistanzaX - rdBtnDaPosizionare.Size.Width;
            }

            Point p = new Point(x, y);

            rdBtnDaPosizionare.Location = p;

        }



        static public void PosizionaChkBoxContigue(ref CheckBox chkBox, ref CheckBox chkBox2, int iSpace = 8)
        {

            int x = 0;
            int y = 0;

            x = chkBox.Size.Width + chkBox.Location.X + iSpace;
            y = chkBox.Location.Y;

            Point p = new Point(x, y);

            chkBox2.Location = p;

        }

        static public void PosizionaChkBoxLabelContigue(ref CheckBox chkBox, ref Label lbl)
        {

            int x = 0;
            int y = 0;

            // Starts the label 8 pixels inside the checkbox's right edge, so the two controls
            // overlap.
            x = chkBox.Location.X + chkBox.Width - 8;
            y = chkBox.Location.Y;

            Point p = new Point(x, y);

            lbl.Location = p;

        }

        /// <summary>
        /// Extension method on object: control1 is cast to Control, and the second control is found
        /// from its window handle. That control keeps its own Y and starts 4 pixels inside
        /// control1's right edge.
        /// </summary>
        static public void PosizionaControlliContigui(this Object control1, IntPtr handleControl2)
        {
            int x = 0;
            int y = 0;

            x = ((Control)control1).Location.X + ((Control)control1).Width - 4;
            y = Control.FromHandle(handleControl2).Location.Y;


            Point p = new Point(x, y);

            Control.FromHandle(handleControl2).Location = p;

        }



        static public void PosizionaChkBoxComboContigue(ref CheckBox chkBox, ref ComboBoxCustom cmbxCustom)
        {

            int x = 0;
            int y = 0;

            x = chkBox.Location.X + chkBox.Width + 8;
            // Shifts the combo up 4 pixels relative to the checkbox, e.g. a checkbox at Y=20 puts
            // the combo at Y=16.
            y = chkBox.Location.Y - 4;

            Point p = new Point(x, y);

            cmbxCustom.Location = p;

        }

        static public void PosizionaComboButtonContigui(ref ComboBoxCustom cmbxCustom, ref Button btn)
        {

            int x = 0;
            int y = 0;

            x = cmbxCustom.Location.X + cmbxCustom.Width + 8;
            y = cmbxCustom.Location.Y;

            Point p = new Point(x, y);

            btn.Location = p;

        }



        /// <summary>
        /// Produces iLen characters whose codes lie in [code of chrStart, that code + iRange),
        /// because Random.Next excludes its upper bound; for 'A' and 26 that gives A to Z. The same
        /// seed yields the same sequence. Codes above 127 are not ASCII and decode as '?'.
        /// </summary>
        static public String RandomString(char chrStart, int iRange, int iLen, int iRandomSeed)
        {
            Encoding enc = System.Text.Encoding.ASCII;
            string strStart = chrStart.ToString();               // Start char
            int iStart = enc.GetBytes(strStart)[0];        // Convert to ascii
            Random autoRand = new Random(iRandomSeed);  // Create a new random instance
            int iRandValue;
            byte[] baCaratteriGenerati = new byte[iLen];    // Byte array to store the generated characters
            for (int i = 0; i < iLen; i++)
            {
                iRandValue = autoRand.Next(iStart, iStart + iRange);
                baCaratteriGenerati[i] = (byte)iRandValue;
            }

            return new string(enc.GetChars(baCaratteriGenerati));           // Return byte array to string.
        }



        public static void AppendText(this RichTextBox box, string text, Color color)
        {
            // Collapsing the selection to the end makes the following SelectionColor apply only to
            // the text appended next.
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;

            box.SelectionColor = color;
            box.AppendText(text);
            // Restoring ForeColor keeps text added later from inheriting the highlight colour.
            box.SelectionColor = box.ForeColor;
        }




        public static void AudioInternetMissingAlert()
        {
            // Plays the system exclamation sound only while FlagAudio is true.
            if (FlagAudio)
                System.Media.SystemSounds.Exclamation.Play();
        }


    }


}
