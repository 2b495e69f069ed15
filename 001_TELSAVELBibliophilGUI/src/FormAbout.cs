/*
 * A fixed white dialog that shows the program name with Program.Version and a motto, closed by a
 * single button that serves as both Accept and Cancel button.
 */
using System.Drawing;
using System.Windows.Forms;

using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Zeigt Programmname und Version
	/// </summary>
	public class FormAbout : FormWhiteFixed
	{
		private Label lblProgram;
		private Button btnClose;

		public FormAbout()
		{
			InitializeComponent();
			lblProgram.Text = "Bibliophil " + Program.Version + "\nWir lieben Bücher";
		}

		private void InitializeComponent()
		{
			lblProgram = new Label { Name = "lblProgram", Location = new Point(12, 12), Size = new Size(280, 50), Font = new Font(Font.FontFamily, 11f) };
			btnClose = new Button { Name = "btnClose", Text = "Schließen", DialogResult = DialogResult.OK, Location = new Point(217, 70) };
			ClientSize = new Size(304, 105);
			Controls.AddRange(new Control[] { lblProgram, btnClose });
			AcceptButton = btnClose;
			CancelButton = btnClose;
			Name = "FormAbout";
			Text = "Über Bibliophil";
		}
	}
}
