/*
 * A dialog that builds two citations of one book row at construction time and shows them in
 * read-only boxes. The copy buttons place either citation on the clipboard, and the e-mail button
 * starts a mailto link whose body comes from BookDataFormatter.CreateReference. CreateCitation
 * adds each part only when its field is not blank and always ends with a period.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TELSAVEL.Bibliophil.Data;
using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Erstellt die Quellenangabe einer Publikation in den Zitierweisen "WOLF" und "Salzburg" zum Kopieren
	/// und bietet die Angaben per E-Mail an.
	/// </summary>
	public class FormCreateSourceReference : FormWhiteFixed
	{
		private BookData.BooksRow mBook;

		private Label lblWolf, lblSalzburg;
		private TextBox txtWolf, txtSalzburg;
		private Button btnCopyWolf, btnCopySalzburg, btnEMail, btnClose;

		public FormCreateSourceReference(BookData.BooksRow book)
		{
			mBook = book;
			InitializeComponent();
			txtWolf.Text = CreateCitation(book, "WOLF");
			txtSalzburg.Text = CreateCitation(book, "Salzburg");
		}

		/// <summary>
		/// Autoren: Titel. Untertitel. Band. Ort: Verlag Jahr; bei Artikeln mit "In:" und dem Buch, bei Internetquellen mit Adresse und Abrufdatum.
		/// </summary>
		private static string CreateCitation(BookData.BooksRow book, string style)
		{
			// Content type 2 is handled as an article: article title, subtitle, authors and pages
			// come first, followed by "In:" with the book's authors and title.
			bool article = book.ContentTypeID == 2;
			string title = article ? book.TitleArticle : book.Title;
			string subTitle = article ? book.SubTitleArticle : book.SubTitle;
			string citation = BookDataFormatter.CreateAuthorList(book, article ? eAuthorType.PrimaryAuthorArticle : eAuthorType.PrimaryAuthorBook, style) + ": " + title;
			if (!string.IsNullOrWhiteSpace(subTitle))
				citation += ". " + subTitle;
			if (article)
			{
				citation += ". In: " + BookDataFormatter.CreateAuthorList(book, eAuthorType.PrimaryAuthorBook, style)
					+ (book.AuthorIsEditor ? " (Hrsg.)" : "") + ": " + book.Title;
				if (!string.IsNullOrWhiteSpace(book.SubTitle))
					citation += ". " + book.SubTitle;
			}
			if (!string.IsNullOrWhiteSpace(book.Volume))
				citation += ". Band " + book.Volume;
			// Spaces and colons are trimmed so a missing part leaves no stray colon: an empty
			// place with publisher "X" gives ": X", which becomes "X". If both are empty, the
			// result is "" and it is skipped.
			string place = (book.PublishingPlace + ": " + book.Publisher).Trim(' ', ':');
			if (!string.IsNullOrWhiteSpace(place))
				citation += ". " + place;
			// The year follows the place after a space, not after a period.
			if (!string.IsNullOrWhiteSpace(book.PublishingYear))
				citation += " " + book.PublishingYear;
			string pages = article ? book.PagesArticle : book.Pages;
			if (!string.IsNullOrWhiteSpace(pages))
				citation += ", S. " + pages;
			// The retrieval date is added only when WebLastQuery is later than DateTime.MinValue,
			// and it is formatted as dd.MM.yyyy.
			if (book.WebSource && !string.IsNullOrWhiteSpace(book.WebURI))
				citation += ". URL: " + book.WebURI + (book.WebLastQuery > DateTime.MinValue ? " (abgerufen am " + book.WebLastQuery.ToString("dd.MM.yyyy") + ")" : "");
			return citation + ".";
		}

		private void btnCopyWolf_Click(object sender, EventArgs e)
		{
			Clipboard.SetText(txtWolf.Text);
		}

		private void btnCopySalzburg_Click(object sender, EventArgs e)
		{
			Clipboard.SetText(txtSalzburg.Text);
		}

		private void btnEMail_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("mailto:?subject=Quellenangabe&body=" + BookDataFormatter.CreateReference(mBook, "EMail"));
			}
			catch (Exception ex)
			{
				// If no mail program starts, the error is logged and shown to the user, not
				// rethrown.
				BibEnvironment.Logger.Log("Fehler beim Öffnen des E-Mail-Programms.", ex);
				MessageBox.Show("Das E-Mail-Programm konnte nicht geöffnet werden.", "Bibliophil - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void InitializeComponent()
		{
			lblWolf = new Label { Text = "Zitierweise WOLF:", Location = new Point(12, 12), AutoSize = true };
			txtWolf = new TextBox { Name = "txtWolf", Location = new Point(12, 32), Size = new Size(460, 60), Multiline = true, ReadOnly = true, BackColor = Color.White };
			btnCopyWolf = new Button { Name = "btnCopyWolf", Text = "Kopieren", Location = new Point(482, 32) };
			lblSalzburg = new Label { Text = "Zitierweise Salzburg:", Location = new Point(12, 102), AutoSize = true };
			txtSalzburg = new TextBox { Name = "txtSalzburg", Location = new Point(12, 122), Size = new Size(460, 60), Multiline = true, ReadOnly = true, BackColor = Color.White };
			btnCopySalzburg = new Button { Name = "btnCopySalzburg", Text = "Kopieren", Location = new Point(482, 122) };
			btnEMail = new Button { Name = "btnEMail", Text = "Per E-Mail senden", Location = new Point(12, 195), Size = new Size(120, 23) };
			btnClose = new Button { Name = "btnClose", Text = "Schließen", DialogResult = DialogResult.OK, Location = new Point(482, 195) };
			btnCopyWolf.Click += new EventHandler(this.btnCopyWolf_Click);
			btnCopySalzburg.Click += new EventHandler(this.btnCopySalzburg_Click);
			btnEMail.Click += new EventHandler(this.btnEMail_Click);

			ClientSize = new Size(569, 230);
			Controls.AddRange(new Control[] { lblWolf, txtWolf, btnCopyWolf, lblSalzburg, txtSalzburg, btnCopySalzburg, btnEMail, btnClose });
			AcceptButton = btnClose;
			CancelButton = btnClose;
			Name = "FormCreateSourceReference";
			Text = "Quellenangabe";
		}
	}
}
