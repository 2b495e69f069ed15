/*
 * Lists the dates, titles and authors of at most the first ten rows of the passed book view, and
 * exposes through HideWelcomeScreen whether the user asked not to see the dialog again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Begrüßt nach der Anmeldung mit den zuletzt erfassten Publikationen.
	/// </summary>
	public class FormWelcomeScreen : FormWhiteFixed
	{
		private const int cNewestCount = 10;

		private Label lblWelcome;
		private ListView lvNewest;
		private CheckBox chbHide;
		private Button btnClose;

		/// <param name="booksView">Die Bücherliste, die neuesten Einträge zuerst</param>
		public FormWelcomeScreen(DataView booksView)
		{
			InitializeComponent();
			// Takes the first rows in the view's own order and needs no sort of its own. A view
			// with fewer than ten rows shows all of them, and an empty view leaves the list empty.
			for (int i = 0; i < Math.Min(cNewestCount, booksView.Count); i++)
			{
				DataRowView book = booksView[i];
				lvNewest.Items.Add(new ListViewItem(new string[] {
					((DateTime)book["RegisterDate"]).ToString("dd.MM.yyyy"), book["Title"].ToString(), book["AuthorFullName"].ToString() }));
			}
		}

		/// <summary>
		/// true, wenn der Begrüßungsbildschirm nicht mehr angezeigt werden soll
		/// </summary>
		public bool HideWelcomeScreen { get { return chbHide.Checked; } }

		private void InitializeComponent()
		{
			lblWelcome = new Label { Text = "Willkommen bei Bibliophil! Zuletzt erfasst wurden:", Location = new Point(12, 12), AutoSize = true };
			lvNewest = new ListView { Name = "lvNewest", Location = new Point(12, 35), Size = new Size(560, 220), View = View.Details, FullRowSelect = true };
			lvNewest.Columns.Add("Erfasst", 80);
			lvNewest.Columns.Add("Titel", 280);
			lvNewest.Columns.Add("Autor", 180);
			chbHide = new CheckBox { Name = "chbHide", Text = "Diesen Bildschirm nicht mehr anzeigen", Location = new Point(12, 268), AutoSize = true };
			btnClose = new Button { Name = "btnClose", Text = "Schließen", DialogResult = DialogResult.OK, Location = new Point(497, 265) };
			ClientSize = new Size(584, 300);
			Controls.AddRange(new Control[] { lblWelcome, lvNewest, chbHide, btnClose });
			AcceptButton = btnClose;
			CancelButton = btnClose;
			Name = "FormWelcomeScreen";
			Text = "Bibliophil";
		}
	}
}
