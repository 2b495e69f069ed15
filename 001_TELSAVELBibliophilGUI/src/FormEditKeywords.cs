/*
 * A dialog that edits keywords directly in the controller's dataset. The list shows each keyword's
 * Notation in the application language, or the raw keyword when there is none, sorted and
 * reselected after every change. Add and Rename write both the Keywords row and its translation
 * through SetNotation, and Delete goes through the controller. OK saves through UpdateKeywords;
 * any other close rejects all pending keyword changes in OnFormClosed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TELSAVEL.BaseLib;
using TELSAVEL.Bibliophil.Data;
using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Legt Schlagworte an, benennt sie um und löscht sie. Jedes Schlagwort trägt seine Bezeichnung in der Anwendungssprache
	/// (KeywordTranslations). OK speichert, Abbrechen verwirft alle Änderungen.
	/// </summary>
	public class FormEditKeywords : FormWhiteFixed
	{
		private BookDataController mBookDataController;
		private Configuration mConfiguration;

		private ListBox lstKeywords;
		private TextBox txtKeyword;
		private Button btnAdd, btnRename, btnDelete, btnOK, btnCancel;

		public FormEditKeywords(BookDataController controller, Configuration configuration)
		{
			mBookDataController = controller;
			mConfiguration = configuration;
			InitializeComponent();
			FillList(0);
		}

		private BookData BookData { get { return mBookDataController.BookDataSet; } }

		/// <summary>
		/// Die Bezeichnung des Schlagworts in der Anwendungssprache (ohne Übersetzung das Schlagwort selbst)
		/// </summary>
		private DataRow FindTranslation(int keywordID)
		{
			// Deleted rows are skipped because reading their fields throws
			// DeletedRowInaccessibleException.
			return BookData.KeywordTranslations.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted
				&& Convert.ToInt32(r["ItemID"]) == keywordID && r["LanguageID"].ToString() == mConfiguration.ApplicationLanguage);
		}

		private void FillList(int selectedIndex)
		{
			List<ValueItem<int>> items = new List<ValueItem<int>>();
			foreach (DataRowView keyword in mBookDataController.Keywords)
			{
				int id = Convert.ToInt32(keyword["ID"]);
				DataRow translation = FindTranslation(id);
				items.Add(new ValueItem<int>(translation != null ? translation["Notation"].ToString() : keyword["Keyword"].ToString(), id));
			}
			items.Sort();
			lstKeywords.DataSource = items;
			lstKeywords.DisplayMember = "Item";
			// The old index is clamped to the new length: index 5 with 4 items selects 3, and an
			// empty list selects -1.
			lstKeywords.SelectedIndex = items.Count == 0 ? -1 : Math.Min(selectedIndex, items.Count - 1);
			UpdateControls();
		}

		private int SelectedID { get { return lstKeywords.SelectedItem == null ? 0 : ((ValueItem<int>)lstKeywords.SelectedItem).ID; } }

		private void UpdateControls()
		{
			int id = SelectedID;
			bool newText = !string.IsNullOrWhiteSpace(txtKeyword.Text);
			btnAdd.Enabled = newText;
			// Add needs only non-blank text; Rename also needs a selected keyword.
			btnRename.Enabled = newText && id != 0;
			// Ein Schlagwort, das Bücher noch verwenden, kann nicht gelöscht werden.
			btnDelete.Enabled = id != 0 && !BookData.Rel_Book_Keyword.Rows.Cast<DataRow>()
				.Any(r => r.RowState != DataRowState.Deleted && Convert.ToInt32(r["KeywordID"]) == id);
		}

		private void lstKeywords_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The selected name is copied into the text box so that Rename starts from the current
			// text.
			if (lstKeywords.SelectedItem != null)
				txtKeyword.Text = ((ValueItem<int>)lstKeywords.SelectedItem).Item;
			UpdateControls();
		}

		private void txtKeyword_TextChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			string text = txtKeyword.Text.Trim();
			BookData.KeywordsRow keyword = BookData.Keywords.NewKeywordsRow();
			keyword.Keyword = text;
			BookData.Keywords.AddKeywordsRow(keyword);
			// The ID is read after the row is added to the table, then used for the translation
			// row and for reselecting the item.
			SetNotation(keyword.ID, text);
			FillList(0);
			// FillList(0) sorts the list again, so the new keyword's position is looked up by ID
			// and selected.
			lstKeywords.SelectedIndex = ((List<ValueItem<int>>)lstKeywords.DataSource).FindIndex(i => i.ID == keyword.ID);
		}

		private void btnRename_Click(object sender, EventArgs e)
		{
			int id = SelectedID;
			string text = txtKeyword.Text.Trim();
			BookData.Keywords.FindByID(id).Keyword = text;
			SetNotation(id, text);
			// The list is sorted again but the index is kept, so after a rename that moves the
			// keyword, another item can be selected.
			FillList(lstKeywords.SelectedIndex);
		}

		private void SetNotation(int keywordID, string text)
		{
			DataRow translation = FindTranslation(keywordID);
			if (translation == null)
			{
				translation = BookData.KeywordTranslations.NewRow();
				translation["ItemID"] = keywordID;
				translation["LanguageID"] = mConfiguration.ApplicationLanguage;
				BookData.KeywordTranslations.Rows.Add(translation);
			}
			translation["Notation"] = text;
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// The current user's ID is passed along with the keyword to delete.
			mBookDataController.DeleteKeyword(SelectedID, BibEnvironment.CurrentUser.ID);
			FillList(lstKeywords.SelectedIndex);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			mBookDataController.UpdateKeywords(BibEnvironment.CurrentUser.ID);
			DialogResult = DialogResult.OK;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Cancel, the close box and every other close without OK reject the changes.
			if (DialogResult != DialogResult.OK)
				mBookDataController.RejectKeywordChanges();
			base.OnFormClosed(e);
		}

		private void InitializeComponent()
		{
			lstKeywords = new ListBox { Name = "lstKeywords", Location = new Point(12, 12), Size = new Size(250, 260) };
			txtKeyword = new TextBox { Name = "txtKeyword", Location = new Point(272, 12), Size = new Size(180, 20), MaxLength = 64 };
			btnAdd = new Button { Name = "btnAdd", Text = "Hinzufügen", Location = new Point(272, 41), Size = new Size(180, 23) };
			btnRename = new Button { Name = "btnRename", Text = "Umbenennen", Location = new Point(272, 70), Size = new Size(180, 23) };
			btnDelete = new Button { Name = "btnDelete", Text = "Löschen", Location = new Point(272, 99), Size = new Size(180, 23) };
			btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(296, 285) };
			btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(377, 285) };
			lstKeywords.SelectedIndexChanged += new EventHandler(this.lstKeywords_SelectedIndexChanged);
			txtKeyword.TextChanged += new EventHandler(this.txtKeyword_TextChanged);
			btnAdd.Click += new EventHandler(this.btnAdd_Click);
			btnRename.Click += new EventHandler(this.btnRename_Click);
			btnDelete.Click += new EventHandler(this.btnDelete_Click);
			btnOK.Click += new EventHandler(this.btnOK_Click);

			ClientSize = new Size(464, 320);
			Controls.AddRange(new Control[] { lstKeywords, txtKeyword, btnAdd, btnRename, btnDelete, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Name = "FormEditKeywords";
			Text = "Schlagworte bearbeiten";
		}
	}
}
