using System.Drawing;
using System.Windows.Forms;

namespace TELSAVEL.WinForms
{
    /// <summary>
    /// Basisformular der Dialoge: weißer Hintergrund, feste Größe ohne Maximieren, über dem Aufrufer zentriert.
    /// </summary>
    public class FormWhiteFixed : Form
    {
        public FormWhiteFixed()
        {
            BackColor = Color.White;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
