/*
 * Lets the user pick a delimited text file, reads it into memory and passes its lines to a
 * BookImporter in two passes. CheckData runs first, and each finding is shown as a message box.
 * ImportData runs next unless the first finding asks to cancel. During the import, CompleteData
 * opens a reused editing dialog that can cancel a book or supply a default content type and owner,
 * and BookImported moves the progress bar and labels. Both handlers move onto the UI thread
 * through Invoke. GetAuthor and GetKeywords match a name against a typed DataTable and add a row
 * when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TELSAVEL.Bibliophil.Data;

namespace TELSAVEL.Bibliophil.GUI
{
	public class FormImportData : TELSAVEL.WinForms.FormWhiteFixed
	{
		/// <summary>
		/// Passed both to the BookImporter and to the editing dialog; the parameterless constructor
		/// leaves this and mUserController null.
		/// </summary>
		private BookDataController mBookDataController;
		private UserController mUserController;

		/// <summary>
		/// Created on the first CompleteData event and then reused for every later book on this
		/// form, so Dispose must release it because it is not part of components.
		/// </summary>
		private FormEditImportData mFormEditImportData = null;

    private Button btnOK;
    private Button btnSearchFile;
    private Button btnStartImport;
    private TextBox txtFileName;
    private OpenFileDialog ofdImportFile;
    private Label lblInfo1;
    private Label lblFieldDelimiter;
    private Label lblFieldDelimiterInfo;
    private TextBox txtFieldDelimiter;
    private ProgressBar pbImportProgress;
    private Label lblProgressImport;
    private Label lblCurrentImport;
    private System.ComponentModel.IContainer components = null;

			public FormImportData()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Chains to this() so that all controls exist before the controllers are stored.
		/// </summary>
		public FormImportData(BookDataController bookDataController, UserController userController):
			this()
		{
			mBookDataController = bookDataController;
			mUserController = userController;
		}

		/// <summary>
		/// Only an OK result replaces the path in the read-only text box and re-enables the start
		/// button; cancelling keeps the previous choice.
		/// </summary>
		private void butSearchFile_Click(object sender, EventArgs e)
		{
			DialogResult res =	ofdImportFile.ShowDialog(this);
			if ((res == DialogResult.OK))
			{
				this.txtFileName.Text = ofdImportFile.FileName;
				this.SetButtonStates();
			}
		}

		/// <summary>
		/// Shows one modal box per result, in list order, with an error or warning icon by kind; a
		/// Result value with no case here shows nothing. Whether the import goes on is decided by
		/// the caller, not here.
		/// </summary>
		private void ShowResult(List<ImportResult> results)
		{
			foreach(ImportResult result in results)
			{
				switch (result.Result)
				{
					case eImpoirtResult.ColHeaderUnknown:
						MessageBox.Show("Die Kopfzeile enthält einen unbekannten Spaltennamen: "+ result.Text + ".\n\nDer Import kann nicht durchgeführt werden. Prüfen Sie die zu importierende Datei auf Fehler.",
							"Fehler in der Datentabelle",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;

					case eImpoirtResult.ColTitleBookMissing:
						MessageBox.Show("Die Datei enthält keine Spalte 'title book' Eine Spalte mit diesem Namen ist für den Import aber notwendig.\n\nDer Import kann nicht durchgeführt werden. Prüfen Sie die zu importierende Datei auf Fehler.",
							"Fehler in der Datentabelle",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;

					case eImpoirtResult.WrongNumberOfFields:
						// LineNr is zero-based and is shown plus one, so LineNr 4 with
						// FoundFieldCount 7 and ExpectedFieldCount 9 reads "Zeile 5 ... 7 statt
						// 9".
						MessageBox.Show("Zeile " + (result.LineNr+1).ToString() + " enthält die falsche Anzahl Felder, " + result.FoundFieldCount.ToString() + " statt " + result.ExpectedFieldCount.ToString() +
							".\n\nDer Import kann nicht durchgeführt werden. Prüfen Sie die zu importierende Datei auf Fehler.",
							"Fehler in der Datentabelle",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;

					case eImpoirtResult.TitleMissing:
						MessageBox.Show("Zeile " + (result.LineNr + 1).ToString() + ": Für die Publikation ist kein Titel angegeben. Der Titel ist ein Pflichtfeld.\n\nDer Import kann nicht durchgeführt werden. Prüfen Sie die zu importierende Datei auf Fehler.",
							"Fehler in der Datentabelle",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;

					case eImpoirtResult.BooleanValueWrong:
						MessageBox.Show("Zeile " + (result.LineNr + 1).ToString() + ": Für die Spalte '" + result.Text + "' ist kein gültiger boolscher Wert eingetragen.\nErlaubt sind 'false', 'true', '0' oder '1'.\n\nDer Import kann nicht durchgeführt werden. Prüfen Sie die zu importierende Datei auf Fehler.",
							"Fehler in der Datentabelle",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;

					case eImpoirtResult.FieldsMissing:
						MessageBox.Show(result.Text + "\n\nSie müssen die fehlenden Daten während des Imports von Hand eintragen.",
							"Fehlender Umfang der Publikation für den Import",
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
						break;

					case eImpoirtResult.LanguagesMissing:
						MessageBox.Show(result.Text + "\n\nDer Import kann nicht durchgeführt werden. Ergänzen Sie die fehlenden Sprachen in der Datenbank.",
							"Fehlende Sprachen für den Import",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;

					case eImpoirtResult.KeywordsMissing:
						MessageBox.Show(result.Text + "\n\nSie müssen die fehlenden Schlagworte während des Imports von Hand zuweisen.",
							"Fehlende Schlagworte für den Import",
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
						break;

					case eImpoirtResult.AuthorsMissing:
						MessageBox.Show(result.Text + "\n\nSie sollten die fehlenden Autoren in der Datei eintragen, bevor Sie diese importieren.",
							"Fehlende Autoren für den Import",
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
						break;

					case eImpoirtResult.AuthorsNotFoundNewGenerated:
						MessageBox.Show(result.Text + "\n\nDie fehlenden Autoren werden während des Imports automatisch angelegt.",
							"Fehlende Autoren für den Import",
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
						break;

					case eImpoirtResult.OwnerMissing:
						MessageBox.Show(result.Text + "\n\nSie müssen die fehlenden Besitzer während des Imports von Hand zuweisen.",
							"Fehlende Besitzer für den Import",
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
						break;
				}
			}
		}

		/// <summary>
		/// Runs the whole import on the calling thread, in this order: guard the inputs, read the
		/// file, reset progress, check, show findings, then import.
		/// </summary>
		private void butStartImport_Click(object sender, EventArgs e)
		{
			// Both guards return silently; the start button is only enabled once a file is chosen,
			// and the delimiter box may still be empty.
			if (string.IsNullOrWhiteSpace(this.txtFileName.Text)) return;
			if (string.IsNullOrEmpty(this.txtFieldDelimiter.Text)) return;

			// Only the first character counts; the text box is limited to one character anyway.
			char delimiter = this.txtFieldDelimiter.Text[0];
			// Fixed separator for several entries within one field; it is passed unchanged to both
			// CheckData and ImportData.
			char entryDelimiter = '|';

			// Datei in Speicher lesen
			string[] lines = this.ReadDataFromFile(this.txtFileName.Text);
			// A null result means ReadDataFromFile has already told the user what went wrong; an
			// empty file just ends here.
			if (lines == null || lines.Length == 0) return;
			this.pbImportProgress.Minimum = 0;
			// The range is one less than the line count, so a file of 11 lines sets the bar to 0
			// to 10 and the label reads "0 von 10".
			this.pbImportProgress.Maximum = lines.Length - 1;
			this.pbImportProgress.Value = 0;
			this.lblProgressImport.Text = "0 von " + (lines.Length - 1).ToString() + " Publikationen importiert.";
			this.lblCurrentImport.Text = "Prüfe Importdaten.";

			// Fehlerprüfung durchführen
			List<ImportResult> foundErrors;
			BookImporter importer = new BookImporter(mBookDataController);
			// Subscribed before CheckData and removed again on both return paths, so that a later
			// click registers each handler only once.
			importer.CompleteData += this.Importer_CompleteData;
			importer.BookImported += this.Importer_BookImported;

			foundErrors = importer.CheckData(lines, delimiter, entryDelimiter);
			this.ShowResult(foundErrors);
			// An empty list means the file has no problems. Otherwise only the first entry's
			// CancelImport decides whether the import runs, after every message has been shown.
			if (foundErrors.Count > 0 && foundErrors[0].CancelImport)
			{
				importer.CompleteData -= this.Importer_CompleteData;
				importer.BookImported -= this.Importer_BookImported;
				return;
			}

			foundErrors = importer.ImportData(lines, delimiter, entryDelimiter);
			importer.CompleteData -= this.Importer_CompleteData;
			importer.BookImported -= this.Importer_BookImported;
		}

		/// <summary>
		/// Invoke blocks until the UI thread has run this handler, so the importer waits until the
		/// dialog closes and the values in e are set.
		/// </summary>
		private void Importer_CompleteData(object sender, CompleteDataEventArgs e)
		{
			if (this.InvokeRequired)
			{
				Invoke(new EventHandler<CompleteDataEventArgs>(Importer_CompleteData), new object[] { sender, e });
				return;
			}

			if (mFormEditImportData == null)
				mFormEditImportData = new FormEditImportData(mBookDataController, mUserController);

			// Loads the current book row, its authors and its found and missing keywords into the
			// dialog before it is shown modally.
			mFormEditImportData.SetData(e.BookRow, e.authors, e.FoundKeywordIDs, e.MissingKeywords);
			mFormEditImportData.ShowDialog(this);
			// Any close other than OK cancels the book and leaves the default IDs in e untouched.
			if (mFormEditImportData.DialogResult != DialogResult.OK)
			{
				e.Cancel = true;
				return;
			}

			e.DefaultContentTypeID = mFormEditImportData.DefaultContentTypeID;
			e.DefaultOwnerID = mFormEditImportData.DefaultOwnerID;
		}

		private void Importer_BookImported(object sender, BookImportedEventArgs e)
		{
			if (this.InvokeRequired)
			{
				Invoke(new EventHandler<BookImportedEventArgs>(Importer_BookImported), new object[] {sender, e});
				return;
			}

			// Minimum and Maximum are set on every event from the importer's own count, replacing
			// the line-based range set before the check.
			this.pbImportProgress.Minimum = 0;
			this.pbImportProgress.Maximum = e.NrOfBooks;
			this.pbImportProgress.Value = e.ImportedBooks;
			this.lblProgressImport.Text = e.ImportedBooks.ToString() + " von " + e.NrOfBooks.ToString() + " Publikationen importiert.";
			// Three states: 0 means just started, below NrOfBooks shows the next title, and
			// reaching NrOfBooks shows completion. For example, 3 of 10 shows "3 von 10" and the
			// next title.
			if (e.ImportedBooks == 0)
				this.lblCurrentImport.Text = "Import gestartet";
			else
			{
				if (e.ImportedBooks < e.NrOfBooks)
					this.lblCurrentImport.Text = "Importiere '" + e.NextTitle + "'";
				else
					this.lblCurrentImport.Text = "Import abgeschlossen";
			}
		}

    /// <summary>
    /// Passt die Enabled-Eigenschaft der Schaltflächen an. 
    /// Der Import kann erst gestartet werden, wenn eine Datei ausgewählt ist.
    /// </summary>
    private void SetButtonStates()
    {
      // A name made only of whitespace counts as no file.
      bool notEmptyFound = !string.IsNullOrWhiteSpace(this.txtFileName.Text);
      this.btnStartImport.Enabled=notEmptyFound;
    }

    /// <summary>
    /// Liest die durch vollen Dateinamen gegebene Datei ein. Holt die date komplett in den Speicher.
    /// </summary>
    /// <param name="fullFileName">Vollständiger Dateiname.</param>
    /// <returns>In den Speicher eingelesene Datei als Zeilenvector.</returns>
    private string[] ReadDataFromFile(string fullFileName)
    {
      // Stays null when either catch runs, so the caller receives null after the message has been
      // shown and logged.
      string[] lines = null;
      try
      {
        // A missing file gets its own message and returns before ReadAllLines is reached.
        if (!File.Exists(fullFileName))
        {
          MessageBox.Show("Die angegebene Datei existiert nicht.", "Datei nicht vorhanden", 
            MessageBoxButtons.OK, MessageBoxIcon.Error);
          return null;
        }

        lines = File.ReadAllLines(fullFileName);
      }
      catch (IOException ex)
      {
				// The IOException catch must stay ahead of the general Exception catch, because
				// the general one would otherwise take every error first.
				TELSAVEL.WinForms.Messages.ShowAndLogMsg("Bibliophil - Fehler beim Datenimport", "Beim Importieren der Daten ist ein Fehler aufgetreten. Die Datei konnte nicht nicht werden.\nDie Datei konnte nicht geöffnet werden. Vermutlich besitzen Sie keine Leserechte für diese Datei.", "", ex, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (Exception ex)
      {
        TELSAVEL.WinForms.Messages.ShowAndLogMsg("Bibliophil - Fehler beim Datenimport", "Beim Importieren der Daten ist ein Fehler aufgetreten. Die Datei konnte nicht gelesen werden.", "Bitte informieren Sie die Datenbank-Administratoren und geben Ihnen die folgenden Informatioen:\n" + ex.GetType().ToString() + "\n" + ex.Message, ex, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return lines;
    }

		/// <summary>
		/// Bestimmt einen Autor. Ist der Autor nicht vorhanden, wird er in die Autorentabelle eingetragen und dessen ID zurückgegeben.
		/// </summary>
		/// <param name="authors">Autorentabelle.</param>
		/// <param name="names">Namenskomponenten des Autors. Reihenfolge [Nachname Vorname]</param>
		/// <param name="lineNr">Zeilennummer für Fehlermeldung.</param>
		/// <returns>ID des Autors.</returns>
		private int GetAuthor(BookData.AuthorsDataTable authors, string[] names, string lineNr)
		{
			if (names.Length > 2)
			{
				MessageBox.Show("Zeile " + lineNr +
					" enthält für den ersten Autor ein falsches Datenformat.",
					"Fehler in der Datentabelle",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return -1;
			}

			string firstname;
			string name;
			if (names.Length == 2)
			{
				firstname = names[1].Trim();
				name = names[0].Trim();
			}
			else
			{
				firstname = "";
				name = names[0].Trim();
			}

			// Prüfen, ob der Name + Vorname einmal vorhanden ist.
			BookData.AuthorsRow[] findedAuthors = authors.FindAuthorbyName(firstname, name);
			if (findedAuthors.Length > 1)
			{
				MessageBox.Show("Zeile " + lineNr +
					": Der Name " + firstname + " " + name +
					" ist in der Autorentabelle mehrmals vorhanden.",
					"Fehler in der Tabelle 'Authors' des DataSets",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return -1;
			}

			int authorID;
			if (findedAuthors.Length == 1)
			{
				authorID = findedAuthors[0].ID;
			}
			else
			{
				// The new author's ID is read from the last row of the table, which is the row
				// that was just appended.
				authors.AddAuthorsRow(false, firstname, name, "", DateTime.Now, 1, DateTime.Now, 1, new DateTime(2000, 1, 1), 0);
				authorID = authors[authors.Count - 1].ID;
			}

			return authorID;
		}

		/// <summary>
		/// Bestimmt das Schlagwort. Ist das Schlagwort nicht vorhanden, wird es in die Schlagworttabelle eingetragen und dessen ID zurückgegeben.
		/// </summary>
		/// <param name="keywords">Schlagworttabelle.</param>
		/// <param name="item">Schlagwort.</param>
		/// <param name="lineNr">Zeilennummer für Fehlermeldung.</param>
		/// <returns>ID des Schlagworts.</returns>
		private int GetKeywords(BookData.KeywordsDataTable keywords, string item, string lineNr)
		{
			item = item.Trim();
			List<BookData.KeywordsRow> findedKeywords = new List<BookData.KeywordsRow>();
			foreach (BookData.KeywordsRow keywordRow in keywords)
			{
				if (item.ToLower() == keywordRow.Keyword.ToLower())
					findedKeywords.Add(keywordRow);
			}

			// Prüfen, ob das Schlagwort mehrmals vorhanden ist.
			if (findedKeywords.Count > 1)
			{
				MessageBox.Show("Zeile " + lineNr +
					": Das Schlagwort " + item +
					" ist in der Schlagworttabelle mehrmals vorhanden.",
					"Fehler in der Tabelle 'Keywords' des DataSets",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return -1;
			}

			int keywordID;
			if (findedKeywords.Count == 1)
			{
				keywordID = findedKeywords[0].ID;
			}
			else
			{
				// As in GetAuthor, the ID comes from the last row, which is the one that was just
				// added.
				keywords.AddKeywordsRow(false, item, DateTime.Now, 1, DateTime.Now, 1, new DateTime(2000, 1, 1), 0);
				keywordID = keywords[keywords.Count - 1].ID;
			}

			return keywordID;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			if(disposing && mFormEditImportData != null)
				mFormEditImportData.Dispose();
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnSearchFile = new System.Windows.Forms.Button();
			this.btnStartImport = new System.Windows.Forms.Button();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.ofdImportFile = new System.Windows.Forms.OpenFileDialog();
			this.lblInfo1 = new System.Windows.Forms.Label();
			this.lblFieldDelimiter = new System.Windows.Forms.Label();
			this.lblFieldDelimiterInfo = new System.Windows.Forms.Label();
			this.txtFieldDelimiter = new System.Windows.Forms.TextBox();
			this.pbImportProgress = new System.Windows.Forms.ProgressBar();
			this.lblProgressImport = new System.Windows.Forms.Label();
			this.lblCurrentImport = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOK.Location = new System.Drawing.Point(573, 231);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(114, 30);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "Schließen";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnSearchFile
			// 
			this.btnSearchFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSearchFile.Location = new System.Drawing.Point(438, 121);
			this.btnSearchFile.Name = "btnSearchFile";
			this.btnSearchFile.Size = new System.Drawing.Size(114, 28);
			this.btnSearchFile.TabIndex = 9;
			this.btnSearchFile.Text = "Datei auswählen";
			this.btnSearchFile.UseVisualStyleBackColor = true;
			this.btnSearchFile.Click += new System.EventHandler(this.butSearchFile_Click);
			// 
			// btnStartImport
			// 
			this.btnStartImport.Enabled = false;
			this.btnStartImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnStartImport.Location = new System.Drawing.Point(573, 121);
			this.btnStartImport.Name = "btnStartImport";
			this.btnStartImport.Size = new System.Drawing.Size(114, 28);
			this.btnStartImport.TabIndex = 10;
			this.btnStartImport.Text = "Import starten";
			this.btnStartImport.UseVisualStyleBackColor = true;
			this.btnStartImport.Click += new System.EventHandler(this.butStartImport_Click);
			// 
			// txtFileName
			// 
			this.txtFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtFileName.Location = new System.Drawing.Point(15, 125);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.ReadOnly = true;
			this.txtFileName.Size = new System.Drawing.Size(402, 21);
			this.txtFileName.TabIndex = 11;
			// 
			// ofdImportFile
			// 
			this.ofdImportFile.Filter = "CSV-Dateien|*.csv|Alle Dateien|*.*";
			// 
			// lblInfo1
			// 
			this.lblInfo1.AutoSize = true;
			this.lblInfo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInfo1.Location = new System.Drawing.Point(9, 9);
			this.lblInfo1.Name = "lblInfo1";
			this.lblInfo1.Size = new System.Drawing.Size(648, 34);
			this.lblInfo1.TabIndex = 13;
			this.lblInfo1.Text = "In diesem Fenster importieren Sie CSV-Dateien, die Sie zuvor aus einer anderen Bib" +
    "liophil-Datenbank\r\nexportiert oder von Hand erzeugt haben.";
			// 
			// lblFieldDelimiter
			// 
			this.lblFieldDelimiter.AutoSize = true;
			this.lblFieldDelimiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFieldDelimiter.Location = new System.Drawing.Point(12, 55);
			this.lblFieldDelimiter.Name = "lblFieldDelimiter";
			this.lblFieldDelimiter.Size = new System.Drawing.Size(99, 17);
			this.lblFieldDelimiter.TabIndex = 14;
			this.lblFieldDelimiter.Text = "Trennzeichen:";
			// 
			// lblFieldDelimiterInfo
			// 
			this.lblFieldDelimiterInfo.AutoSize = true;
			this.lblFieldDelimiterInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFieldDelimiterInfo.Location = new System.Drawing.Point(52, 80);
			this.lblFieldDelimiterInfo.Name = "lblFieldDelimiterInfo";
			this.lblFieldDelimiterInfo.Size = new System.Drawing.Size(380, 15);
			this.lblFieldDelimiterInfo.TabIndex = 15;
			this.lblFieldDelimiterInfo.Text = "(Deutscher Standard: Semikolon, internationaler Standard: Komma.)";
			// 
			// txtFieldDelimiter
			// 
			this.txtFieldDelimiter.Location = new System.Drawing.Point(15, 79);
			this.txtFieldDelimiter.MaxLength = 1;
			this.txtFieldDelimiter.Name = "txtFieldDelimiter";
			this.txtFieldDelimiter.Size = new System.Drawing.Size(31, 20);
			this.txtFieldDelimiter.TabIndex = 16;
			this.txtFieldDelimiter.Text = ";";
			this.txtFieldDelimiter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// pbImportProgress
			// 
			this.pbImportProgress.Location = new System.Drawing.Point(15, 162);
			this.pbImportProgress.Name = "pbImportProgress";
			this.pbImportProgress.Size = new System.Drawing.Size(402, 23);
			this.pbImportProgress.TabIndex = 17;
			// 
			// lblProgressImport
			// 
			this.lblProgressImport.AutoSize = true;
			this.lblProgressImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProgressImport.Location = new System.Drawing.Point(437, 166);
			this.lblProgressImport.Name = "lblProgressImport";
			this.lblProgressImport.Size = new System.Drawing.Size(153, 17);
			this.lblProgressImport.TabIndex = 18;
			this.lblProgressImport.Text = "Keine Daten importiert.";
			// 
			// lblCurrentImport
			// 
			this.lblCurrentImport.AutoSize = true;
			this.lblCurrentImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCurrentImport.Location = new System.Drawing.Point(12, 188);
			this.lblCurrentImport.Name = "lblCurrentImport";
			this.lblCurrentImport.Size = new System.Drawing.Size(12, 17);
			this.lblCurrentImport.TabIndex = 19;
			this.lblCurrentImport.Text = " ";
			// 
			// FormImportData
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(710, 273);
			this.Controls.Add(this.lblCurrentImport);
			this.Controls.Add(this.lblProgressImport);
			this.Controls.Add(this.pbImportProgress);
			this.Controls.Add(this.txtFieldDelimiter);
			this.Controls.Add(this.lblFieldDelimiterInfo);
			this.Controls.Add(this.lblFieldDelimiter);
			this.Controls.Add(this.lblInfo1);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.btnStartImport);
			this.Controls.Add(this.btnSearchFile);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Name = "FormImportData";
			this.Text = "Daten importieren";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
