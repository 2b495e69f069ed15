/*
 * Fills one label with the name and contact details of a book's owner, or with a notice when the
 * book has no owner row.
 */
using System.Drawing;
using System.Windows.Forms;

using TELSAVEL.Bibliophil.Data;
using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Zeigt, wem eine Publikation gehört und wie der Besitzer zu erreichen ist.
	/// </summary>
	public class FormOwnerInfo : FormWhiteFixed
	{
		private Label lblInfo;
		private Button btnClose;

		public FormOwnerInfo(BookData.BooksRow book)
		{
			InitializeComponent();
			BookData.OwnersRow owner = book.OwnersRow;
			// Trim removes the leading space that an empty title would leave before the full name.
			// The tabs line up the values behind their captions.
			if (owner == null)
				lblInfo.Text = "Für diese Publikation ist kein Besitzer bekannt.";
			else
				lblInfo.Text = "Besitzer:\t" + (owner.Title + " " + owner.FullName).Trim()
					+ "\nE-Mail:\t" + owner.EMail
					+ "\nTelefon:\t" + owner.Telephone
					+ "\nFacebook:\t" + owner.FacebookName
					+ "\nSkype:\t" + owner.SkypeName;
		}

		private void InitializeComponent()
		{
			lblInfo = new Label { Name = "lblInfo", Location = new Point(12, 12), Size = new Size(360, 100) };
			btnClose = new Button { Name = "btnClose", Text = "Schließen", DialogResult = DialogResult.OK, Location = new Point(297, 120) };
			ClientSize = new Size(384, 155);
			Controls.AddRange(new Control[] { lblInfo, btnClose });
			AcceptButton = btnClose;
			CancelButton = btnClose;
			Name = "FormOwnerInfo";
			Text = "Besitzer";
		}
	}
}
