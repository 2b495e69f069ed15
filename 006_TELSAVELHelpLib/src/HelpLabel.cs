using System;
using System.Windows.Forms;

namespace TELSAVEL.HelpLib
{
    /// <summary>
    /// Ein "?" neben einem Steuerelement; ein Klick öffnet die Hilfe zu Formular und HelpID.
    /// </summary>
    public class HelpLabel : Label
    {
        public HelpLabel()
        {
            Text = "?";
        }

        public string HelpID { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Form form = FindForm();
            using (FormHelpDialog helpForm = new FormHelpDialog(form.Name, HelpID))
                helpForm.ShowDialog(form);
        }
    }
}
