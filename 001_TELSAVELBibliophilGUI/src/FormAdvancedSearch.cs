/*
 * A dialog that turns five text fields and seven drop-downs into a DataView row-filter string for
 * the book list. Each time the form becomes visible, its lists are reloaded and the earlier
 * selection is kept where its text still exists. GetSearchPattern joins only the criteria that are
 * set, with AND. Text criteria become LIKE tests with wildcards on both sides, list IDs become
 * equality tests, and owner and lent status are compared as quoted text and as a boolean.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using TELSAVEL.BaseLib;
using TELSAVEL.Bibliophil.Data;
using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Erweiterte Suche: verknüpft die ausgefüllten Kriterien mit UND zu einem Filter für die Bücherliste.
	/// Die Auswahllisten werden bei jedem Anzeigen neu geladen, da das Hauptfenster den Dialog wiederverwendet.
	/// </summary>
	public class FormAdvancedSearch : FormWhiteFixed
	{
		private BookDataController mBookDataController;

		private TextBox txtTitle, txtAuthor, txtPublisher, txtYear, txtISBN;
		private ComboBox cmbKeyword, cmbLanguage, cmbCategory, cmbContentType, cmbMediaType, cmbOwner, cmbLent;
		private Button btnOK, btnCancel;

		public FormAdvancedSearch(BookDataController controller)
		{
			mBookDataController = controller;
			InitializeComponent();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			// Reloading happens only when the form is shown; hiding it leaves the lists unchanged.
			if (Visible)
				LoadLists();
			base.OnVisibleChanged(e);
		}

		/// <summary>
		/// Füllt die Auswahllisten; ein leerer erster Eintrag (beim Besitzer "Alle") schränkt nicht ein.
		/// Die bisherige Auswahl bleibt erhalten, wenn es den Eintrag noch gibt.
		/// </summary>
		private void LoadLists()
		{
			// ID 0 marks the "any" entry, and SelectedID returning 0 adds no condition. The owner
			// list gets no added entry, so it is filtered only when the controller's item has a
			// non-zero ID.
			ValueItem<int> any = new ValueItem<int>(string.Empty, 0);
			Fill(cmbKeyword, new[] { any }.Concat(mBookDataController.GetKeywordList()));
			Fill(cmbLanguage, new[] { any }.Concat(mBookDataController.GetLanguageList()));
			Fill(cmbCategory, new[] { any }.Concat(mBookDataController.GetCategoriesList()));
			Fill(cmbContentType, new[] { any }.Concat(mBookDataController.GetContentTypeList()));
			Fill(cmbMediaType, new[] { any }.Concat(mBookDataController.GetMediaTypesList()));
			Fill(cmbOwner, mBookDataController.GetOwnerList(true));
		}

		private static void Fill(ComboBox comboBox, IEnumerable<ValueItem<int>> items)
		{
			// The text is saved before rebinding because a new DataSource changes the selection.
			// FindStringExact returns -1 when the text is gone, and Math.Max then selects the
			// first entry.
			string selected = comboBox.Text;
			comboBox.DataSource = items.ToList();
			comboBox.DisplayMember = "Item";
			comboBox.SelectedIndex = Math.Max(0, comboBox.FindStringExact(selected));
		}

		private static int SelectedID(ComboBox comboBox)
		{
			return comboBox.SelectedItem == null ? 0 : ((ValueItem<int>)comboBox.SelectedItem).ID;
		}

		private static string Quote(string text)
		{
			// Trims the text and doubles single quotes for the filter syntax: O'Neil becomes
			// 'O''Neil'.
			return "'" + text.Trim().Replace("'", "''") + "'";
		}

		private static string Like(string text)
		{
			// Brackets, asterisks and percent signs are wrapped in brackets so they match
			// literally. For example, "50%" becomes "50[%]", and Quote gives '%50[%]%'.
			return Quote("%" + Regex.Replace(text.Trim(), @"[\[\]*%]", "[$0]") + "%");
		}

		/// <summary>
		/// Der Filter (DataView.RowFilter) über den Spalten der Bücherliste; leer, wenn kein Kriterium gesetzt ist.
		/// </summary>
		public string GetSearchPattern()
		{
			List<string> conditions = new List<string>();
			if (!string.IsNullOrWhiteSpace(txtTitle.Text))
				conditions.Add("(Title LIKE " + Like(txtTitle.Text) + " OR Subtitle LIKE " + Like(txtTitle.Text) + ")");
			if (!string.IsNullOrWhiteSpace(txtAuthor.Text))
				conditions.Add("AllAuthors LIKE " + Like(txtAuthor.Text));
			if (!string.IsNullOrWhiteSpace(txtPublisher.Text))
				conditions.Add("Publisher LIKE " + Like(txtPublisher.Text));
			if (!string.IsNullOrWhiteSpace(txtYear.Text))
				conditions.Add("PublishingYear LIKE " + Like(txtYear.Text));
			if (!string.IsNullOrWhiteSpace(txtISBN.Text))
				conditions.Add("ISBN LIKE " + Like(txtISBN.Text));
			// Keyword and language are matched by display text with LIKE against the Keywords and
			// Languages columns, so a partial match also passes.
			if (SelectedID(cmbKeyword) != 0)
				conditions.Add("Keywords LIKE " + Like(cmbKeyword.Text));
			if (SelectedID(cmbLanguage) != 0)
				conditions.Add("Languages LIKE " + Like(cmbLanguage.Text));
			if (SelectedID(cmbCategory) != 0)
				conditions.Add("CategoryID = " + SelectedID(cmbCategory));
			if (SelectedID(cmbContentType) != 0)
				conditions.Add("ContentTypeID = " + SelectedID(cmbContentType));
			if (SelectedID(cmbMediaType) != 0)
				conditions.Add("MediaTypeID = " + SelectedID(cmbMediaType));
			if (SelectedID(cmbOwner) != 0)
				conditions.Add("Owner = " + Quote(cmbOwner.Text));
			// Index 0 is the blank entry with no condition, 1 ("ja") tests for true and 2 ("nein")
			// tests for false.
			if (cmbLent.SelectedIndex > 0)
				conditions.Add("IsLent = " + (cmbLent.SelectedIndex == 1 ? "true" : "false"));
			// With no criteria set this returns an empty string, which applies no filter.
			return string.Join(" AND ", conditions);
		}

		private void InitializeComponent()
		{
			int y = 12;
			List<Control> controls = new List<Control>();
			Func<string, string, TextBox> textBox = (text, name) =>
			{
				controls.Add(new Label { Text = text, Location = new Point(12, y + 3), AutoSize = true });
				TextBox box = new TextBox { Name = name, Location = new Point(160, y), Size = new Size(252, 20) };
				controls.Add(box);
				y += 28;
				return box;
			};
			Func<string, string, ComboBox> comboBox = (text, name) =>
			{
				controls.Add(new Label { Text = text, Location = new Point(12, y + 3), AutoSize = true });
				ComboBox box = new ComboBox { Name = name, Location = new Point(160, y), Size = new Size(252, 21), DropDownStyle = ComboBoxStyle.DropDownList };
				controls.Add(box);
				y += 28;
				return box;
			};

			txtTitle = textBox("Titel oder Untertitel:", "txtTitle");
			txtAuthor = textBox("Autor:", "txtAuthor");
			txtPublisher = textBox("Verlag:", "txtPublisher");
			txtYear = textBox("Erscheinungsjahr:", "txtYear");
			txtISBN = textBox("ISBN/ISSN:", "txtISBN");
			cmbKeyword = comboBox("Schlagwort:", "cmbKeyword");
			cmbLanguage = comboBox("Sprache:", "cmbLanguage");
			cmbCategory = comboBox("Kategorie:", "cmbCategory");
			cmbContentType = comboBox("Umfang:", "cmbContentType");
			cmbMediaType = comboBox("Medium:", "cmbMediaType");
			cmbOwner = comboBox("Besitzer:", "cmbOwner");
			cmbLent = comboBox("Verliehen:", "cmbLent");
			cmbLent.Items.AddRange(new object[] { "", "ja", "nein" });
			cmbLent.SelectedIndex = 0;

			btnOK = new Button { Name = "btnOK", Text = "Suchen", DialogResult = DialogResult.OK, Location = new Point(256, y + 10) };
			btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(337, y + 10) };
			controls.Add(btnOK);
			controls.Add(btnCancel);

			ClientSize = new Size(424, y + 45);
			Controls.AddRange(controls.ToArray());
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Name = "FormAdvancedSearch";
			Text = "Erweiterte Suche";
		}
	}
}
