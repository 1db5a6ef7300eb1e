/*
 * Voce di una lista delle informazioni di sistema e lista che disegna ogni voce nel suo colore:
 * il colore General.colorItemSelezionato indica le voci scelte per il rapporto.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IPviaEmail
{
    public class ComboBoxItem
    {
        public string Text;
        public Color ForeColor;

        public ComboBoxItem(string sText, Color colore)
        {
            Text = sText;
            ForeColor = colore;
        }

        public override string ToString()
        {
            return Text;
        }
    }

    public class ComboBoxCustom : ComboBox
    {
        public ComboBoxCustom()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                ComboBoxItem item = (ComboBoxItem)Items[e.Index];
                using (Brush b = new SolidBrush(item.ForeColor))
                    e.Graphics.DrawString(item.Text, e.Font, b, e.Bounds);
            }
            e.DrawFocusRectangle();
        }
    }
}
