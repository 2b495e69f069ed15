/*
 * Shows a publication row imported from a BibTeX entry as read-only text and lets the user supply
 * what is still missing: the publication type, the owner and the keywords. The caller builds the
 * form with both controllers and must call SetData before showing it. The Shown handler fills the
 * controls from that data and then enables or disables OK. Closing with OK writes the chosen type
 * and owner back into the same row and refills the caller's keyword-ID list. DefaultContentTypeID
 * and DefaultOwnerID report the choices marked "use for all", or 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TELSAVEL.BaseLib;
using TELSAVEL.Bibliophil.Data;
using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI {
	/// <summary>
	/// Form zur Eingabe zusätzlicher Bucheigenschaften nach dem Importieren eines BibTex-Eintrags.
	/// </summary>
	public	class	FormEditImportData : FormWhiteFixed {
		private BookDataController												mBookDataController;
		private UserController														mUserController;
		/// <summary>
		/// Row being edited; UpdateBookData changes it in place, so the caller sees the result
		/// through its own reference.
		/// </summary>
		private BookData.BooksRow													mBooksRow;
		private List<AuthorInfo>													mAuthors;
		/// <summary>
		/// List object supplied by the caller: it is read to pre-check keywords and, on OK, cleared
		/// and refilled with the checked IDs.
		/// </summary>
		private List<int>																	mFoundKeywordIDs;
		/// <summary>
		/// Only read, to list the entries in the info label and to decide whether the keyword panel
		/// is enabled.
		/// </summary>
		private List<string>															mMissingKeyxwords;

		private System.Windows.Forms.Button				btnOK;
		private System.Windows.Forms.Button				btnCancel;
		private System.Windows.Forms.Panel				pnlBookDescription;
		private System.Windows.Forms.TextBox			txtVolume;
		private System.Windows.Forms.Label				lblVolume;
		private System.Windows.Forms.Label				lblAuthorsBook;
		private System.Windows.Forms.TextBox			txtAuthorsBook;
		private System.Windows.Forms.TextBox			txtSubTitleBook;
		private System.Windows.Forms.TextBox			txtTitleBook;
		private System.Windows.Forms.Label				lblSubTitleBook;
		private System.Windows.Forms.Label				lblTitleBook;
		private System.Windows.Forms.Panel				pnlArea2Chapter;
		private System.Windows.Forms.Label				lblChapter;
		private System.Windows.Forms.TextBox			txtChapter;
		private System.Windows.Forms.Panel				pnlArea2Article;
		private System.Windows.Forms.Label				lblAuthorsArticle;
		private System.Windows.Forms.TextBox			txtAuthorsArticle;
		private System.Windows.Forms.TextBox			txtSubTitleArticle;
		private System.Windows.Forms.Label				lblSubTitleArticle;
		private System.Windows.Forms.Label				lblTitleArticle;
		private System.Windows.Forms.TextBox			txtTitleArticle;
		private System.Windows.Forms.Panel				pnlPublication;
		private System.Windows.Forms.CheckBox			chbDocumentTypeUseForAll;
		private System.Windows.Forms.GroupBox			grpDocumentType;
		private System.Windows.Forms.RadioButton		rbutChapter;
		private System.Windows.Forms.RadioButton		rbutArticle;
		private System.Windows.Forms.RadioButton		rbutBook;
		private System.Windows.Forms.Panel				pnlOwner;
		private System.Windows.Forms.CheckBox			chbOwnerUseForAll;
		private System.Windows.Forms.Label				lblOwner;
		private System.Windows.Forms.ComboBox			cmbOwner;
		private System.Windows.Forms.Panel				pnlKeywords;
		private System.Windows.Forms.Label				lblKeywords;
		private System.Windows.Forms.CheckedListBox	clbKeywords;
		private System.Windows.Forms.Panel				pnlMissingDataInfo;
		private System.Windows.Forms.Label				lblMissingDataInfoDetail;
		private System.Windows.Forms.Label				lblMissingDataInfo;
		private System.Windows.Forms.Panel				pnlMissingDataInfoBG;
		/// <summary>
    /// Benötigt
		/// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public FormEditImportData() {
      // Für WIN-Designer erforderlich
      InitializeComponent();
    }

    /// <summary>
    /// Konstruktor
    /// </summary>
		public FormEditImportData(BookDataController bookDataController, UserController userController) : this() {
			// The chained this() has already run InitializeComponent, so the controls exist before
			// they are bound here.
			mBookDataController	= bookDataController;
			mUserController			= userController;

			// Combobox Keywords initialisieren
			clbKeywords.DataSource = mBookDataController.GetKeywordList();
			clbKeywords.DisplayMember = "Item";
			clbKeywords.ValueMember = "ID";
			// Only the selection is cleared here; the check marks are set later in
			// PopulateControls.
			clbKeywords.SelectedIndex = -1;

      // Combobox Owner initialisieren
      cmbOwner.DataSource = mUserController.GetAssignedOwnerList(BibEnvironment.CurrentUser);
      // SelectedValue is later read as the owner ID; UpdateControls treats index 0 as no valid
      // owner.
      cmbOwner.DisplayMember = "Item";
      cmbOwner.ValueMember = "ID";
		}

		/// <summary>
    /// Startet den Dialog durch Setzen der Publikationsdaten.
		/// </summary>
		public void SetData(BookData.BooksRow bRow, List<AuthorInfo> authors, List<int> foundKeywordIDs, List<string> missingKeywords) {
			// Must run before the form is shown, because PopulateControls dereferences all four
			// values without null checks.
			mBooksRow						= bRow;
			mAuthors						= authors;
			mFoundKeywordIDs		= foundKeywordIDs;
			mMissingKeyxwords		= missingKeywords;
    }

    /// <summary>
    /// Populating first lets UpdateControls judge the loaded row rather than the designer defaults.
    /// </summary>
    private void FormEditImportData_Shown(object sender, EventArgs e) {
      PopulateControls();
      UpdateControls();
    }

    /// <summary>
    /// Data is written back only for OK; Cancel leaves the row and the keyword list unchanged.
    /// </summary>
    protected override void OnClosed(EventArgs e) {
      if (DialogResult == DialogResult.OK) {
        // alle Daten übernehmen
        UpdateBookData();
      }

      base.OnClosed(e);
    }

    private void cmbOwner_SelectedIndexChanged(object sender, EventArgs e) {
      UpdateControls();
    }

    private void ContentTypeRadioButton_CheckedChanged(object sender, EventArgs e) {
      UpdateControls();
    }

    private void PopulateControls() {
      BookData.BooksRow bRow = mBooksRow;
			// Messages are appended below; if nothing is missing the label stays empty instead of
			// showing the designer text.
			lblMissingDataInfoDetail.Text = "";


      // Dokumenttyp
      switch (bRow.ContentTypeID) {
        case (Int32)ContentTypes.Book:
          rbutBook.Checked = true;
          pnlPublication.Enabled = false;
          break;
        case (Int32)ContentTypes.Article:
          rbutArticle.Checked = true;
          pnlPublication.Enabled = false;
          break;
        case (Int32)ContentTypes.BookPart:
          rbutChapter.Checked = true;
          pnlPublication.Enabled = false;
          break;
        default:
          rbutBook.Checked =
            rbutArticle.Checked =
            rbutChapter.Checked = false;
          pnlPublication.Enabled = true;
					lblMissingDataInfoDetail.Text += "Der Umfang der Publikation muss\nfestgelegt werden.\n";
					chbDocumentTypeUseForAll.Checked = false;
          break;
      }

      // Titel, Autoren, etc.
      txtTitleBook.Text							= bRow.Title;
      txtSubTitleBook.Text					= bRow.SubTitle;
      txtVolume.Text								= bRow.Volume;
      txtTitleArticle.Text					= bRow.TitleArticle;
      txtSubTitleArticle.Text				= bRow.SubTitleArticle;
      txtChapter.Text								= bRow.Chapter;

      txtAuthorsBook.Text						= string.Empty;
      txtAuthorsArticle.Text				= string.Empty;
      // Authors are prepended and editors appended. For the input A (author), E (editor), B
      // (author), the text goes A → A,E → B,A,E, so authors appear in reverse order above the
      // editors.
      foreach (AuthorInfo authorInfo in mAuthors) {
        switch (authorInfo.AuthorType) {
          case eAuthorType.BookAuthor:
            if (!string.IsNullOrWhiteSpace(txtAuthorsBook.Text))
              txtAuthorsBook.Text = authorInfo.FullName + Environment.NewLine + txtAuthorsBook.Text;
            else
              txtAuthorsBook.Text = authorInfo.FullName;
            break;
          case eAuthorType.BookEditor:
            if (!string.IsNullOrWhiteSpace(txtAuthorsBook.Text))
              txtAuthorsBook.Text += Environment.NewLine + authorInfo.FullName;
            else
              txtAuthorsBook.Text = authorInfo.FullName;
            break;
          case eAuthorType.ArticleAuthor:
            if (!string.IsNullOrWhiteSpace(txtAuthorsArticle.Text))
              txtAuthorsArticle.Text = authorInfo.FullName + Environment.NewLine + txtAuthorsArticle.Text;
            else
              txtAuthorsArticle.Text = authorInfo.FullName;
            break;
          case eAuthorType.ArticleEditor:
            if (!string.IsNullOrWhiteSpace(txtAuthorsArticle.Text))
              txtAuthorsArticle.Text += Environment.NewLine + authorInfo.FullName;
            else
              txtAuthorsArticle.Text = authorInfo.FullName;
            break;
          // An unknown author type only produces a message; the loop continues with the next
          // entry.
          default:
            MessageBox.Show("Ungültiger Wert für Autorentyp: " + authorInfo.AuthorType.ToString(), "Fehler in der Datenbank", 
              MessageBoxButtons.OK, MessageBoxIcon.Error);
            break;
        }
      }

      // Schlagworte
      // erst einmal alle Keywords löschen
			for (int i = 0; i < clbKeywords.Items.Count; i++)
				clbKeywords.SetItemChecked(i, false);

			// dann bereits angezeigte Keywords anzeigen
			if (mFoundKeywordIDs.Count > 0) {
				// Linear search for each ID. An ID with no matching item stays unchecked without
				// any notice.
				foreach (int keywordID in mFoundKeywordIDs) {
					// alle Keywords im CheckedListBox durchgehen
					for (int i = 0; i < clbKeywords.Items.Count; i++) {
						// Assumes every bound item is a ValueItem<int>; any other item type would
						// throw here.
						if (((ValueItem<int>)clbKeywords.Items[i]).ID == keywordID) {
							clbKeywords.SetItemChecked(i, true);
							break;
						}
					}
				}
			}

			// Information über fehlende Schlagworte
			if (mMissingKeyxwords.Count > 0) {
				lblMissingDataInfoDetail.Text += "Für folgende Schlagworte müssen Ersatz-\nbegriffe festgelegt werden:\n";
				foreach (string missingKeyword in mMissingKeyxwords) {
					lblMissingDataInfoDetail.Text += "*  " + missingKeyword + "\n";
				}
				pnlKeywords.Enabled = true;
			} else
				pnlKeywords.Enabled = false;

			// Owner Combobox initialisieren
			cmbOwner.SelectedValue = bRow.OwnerID;

			// wenn noch kein Besitzer festgelegt ist, muss das auch in der Fehlerliste eingetragen werden
			if (bRow.OwnerID == 0) {
				lblMissingDataInfoDetail.Text += "Der Besitzer muss festgelegt werden.\n";
				pnlOwner.Enabled = true;
				chbOwnerUseForAll.Checked = false;
			} else
				pnlOwner.Enabled = false;
    }

    private void UpdateControls() {
      // OK needs both an owner other than index 0 and one checked type button; both handlers and
      // the Shown handler re-evaluate this.
      if (cmbOwner.SelectedIndex == 0)	// nein, bitte auswählen
        btnOK.Enabled = false;
      else if (!rbutBook.Checked && !rbutArticle.Checked && !rbutChapter.Checked)
        btnOK.Enabled = false;
      else
        btnOK.Enabled = true;
    }

    private void UpdateBookData() {
			object obj;

			BookData.BooksRow bRow = mBooksRow;

			// Dokumenttyp
      if (rbutBook.Checked)
				bRow.ContentTypeID = (Int32)ContentTypes.Book;
      else if (rbutArticle.Checked)
				bRow.ContentTypeID = (int)ContentTypes.Article;
      else if (rbutChapter.Checked)
				bRow.ContentTypeID = (int)ContentTypes.BookPart;

			// Schlagworte
			mFoundKeywordIDs.Clear();
			for (int i = 0; i < clbKeywords.CheckedItems.Count; i++) {
				obj = clbKeywords.CheckedItems[i];
				mFoundKeywordIDs.Add(((ValueItem<int>)obj).ID);
			}


			// Owner
			bRow.OwnerID = Convert.ToInt32(cmbOwner.SelectedValue);
    }

    /// <summary>
    /// Rückgabe des DocumentType, den der Benutzer als Default-Wert für alle folgenden markiert hat.
    /// </summary>
    public int DefaultContentTypeID {
      get {
        // Returns 0 when the box is unchecked or no type is selected, so callers can treat 0 as no
        // default.
        if (chbDocumentTypeUseForAll.Checked) {
          if (rbutBook.Checked)
            return (int)ContentTypes.Book;
          else if (rbutArticle.Checked)
            return (int)ContentTypes.Article;
          else if (rbutChapter.Checked)
            return (int)ContentTypes.BookPart;
          else
            return 0;
        }
        else
          return 0;
      }
    }

    /// <summary>
    /// Rückgabe des Owners, den der Benutzer als Default-Wert für alle folgenden markiert hat.
    /// </summary>
    public int DefaultOwnerID {
      get {
        if (chbOwnerUseForAll.Checked) {
					// Read at the time of the call, so it reflects the combo box even after the
					// dialog was cancelled.
					return Convert.ToInt32(cmbOwner.SelectedValue);
        }
        else
          return 0;
      }
    }

	  protected override void Dispose(bool disposing) {
		  // Releases the designer component container before the base form disposes its controls.
		  if (disposing && (components != null)) {
			  components.Dispose();
		  }
		  base.Dispose(disposing);
	  }


#region Vom Designer generierter Code
		/// <summary>
		/// btnOK starts disabled, and both buttons carry a DialogResult, so clicking either one
		/// closes the dialog. The designer's checked rbutBook is overridden by PopulateControls.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnlBookDescription = new System.Windows.Forms.Panel();
			this.txtVolume = new System.Windows.Forms.TextBox();
			this.lblVolume = new System.Windows.Forms.Label();
			this.lblAuthorsBook = new System.Windows.Forms.Label();
			this.txtAuthorsBook = new System.Windows.Forms.TextBox();
			this.txtSubTitleBook = new System.Windows.Forms.TextBox();
			this.txtTitleBook = new System.Windows.Forms.TextBox();
			this.lblSubTitleBook = new System.Windows.Forms.Label();
			this.lblTitleBook = new System.Windows.Forms.Label();
			this.pnlArea2Chapter = new System.Windows.Forms.Panel();
			this.lblChapter = new System.Windows.Forms.Label();
			this.txtChapter = new System.Windows.Forms.TextBox();
			this.pnlArea2Article = new System.Windows.Forms.Panel();
			this.lblAuthorsArticle = new System.Windows.Forms.Label();
			this.txtAuthorsArticle = new System.Windows.Forms.TextBox();
			this.txtSubTitleArticle = new System.Windows.Forms.TextBox();
			this.lblSubTitleArticle = new System.Windows.Forms.Label();
			this.lblTitleArticle = new System.Windows.Forms.Label();
			this.txtTitleArticle = new System.Windows.Forms.TextBox();
			this.pnlPublication = new System.Windows.Forms.Panel();
			this.chbDocumentTypeUseForAll = new System.Windows.Forms.CheckBox();
			this.grpDocumentType = new System.Windows.Forms.GroupBox();
			this.rbutChapter = new System.Windows.Forms.RadioButton();
			this.rbutArticle = new System.Windows.Forms.RadioButton();
			this.rbutBook = new System.Windows.Forms.RadioButton();
			this.pnlOwner = new System.Windows.Forms.Panel();
			this.lblOwner = new System.Windows.Forms.Label();
			this.cmbOwner = new System.Windows.Forms.ComboBox();
			this.chbOwnerUseForAll = new System.Windows.Forms.CheckBox();
			this.pnlKeywords = new System.Windows.Forms.Panel();
			this.clbKeywords = new System.Windows.Forms.CheckedListBox();
			this.lblKeywords = new System.Windows.Forms.Label();
			this.pnlMissingDataInfo = new System.Windows.Forms.Panel();
			this.lblMissingDataInfoDetail = new System.Windows.Forms.Label();
			this.lblMissingDataInfo = new System.Windows.Forms.Label();
			this.pnlMissingDataInfoBG = new System.Windows.Forms.Panel();
			this.pnlBookDescription.SuspendLayout();
			this.pnlArea2Chapter.SuspendLayout();
			this.pnlArea2Article.SuspendLayout();
			this.pnlPublication.SuspendLayout();
			this.grpDocumentType.SuspendLayout();
			this.pnlOwner.SuspendLayout();
			this.pnlKeywords.SuspendLayout();
			this.pnlMissingDataInfo.SuspendLayout();
			this.pnlMissingDataInfoBG.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOK.Location = new System.Drawing.Point(772, 417);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(178, 30);
			this.btnOK.TabIndex = 10;
			this.btnOK.Text = "Speichern und Schließen";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Location = new System.Drawing.Point(591, 417);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(113, 30);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Abbrechen";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// pnlBookDescription
			// 
			this.pnlBookDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(235)))), ((int)(((byte)(242)))));
			this.pnlBookDescription.Controls.Add(this.txtVolume);
			this.pnlBookDescription.Controls.Add(this.lblVolume);
			this.pnlBookDescription.Controls.Add(this.lblAuthorsBook);
			this.pnlBookDescription.Controls.Add(this.txtAuthorsBook);
			this.pnlBookDescription.Controls.Add(this.txtSubTitleBook);
			this.pnlBookDescription.Controls.Add(this.txtTitleBook);
			this.pnlBookDescription.Controls.Add(this.lblSubTitleBook);
			this.pnlBookDescription.Controls.Add(this.lblTitleBook);
			this.pnlBookDescription.Controls.Add(this.pnlArea2Chapter);
			this.pnlBookDescription.Controls.Add(this.pnlArea2Article);
			this.pnlBookDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlBookDescription.Location = new System.Drawing.Point(12, 12);
			this.pnlBookDescription.Name = "pnlBookDescription";
			this.pnlBookDescription.Size = new System.Drawing.Size(717, 242);
			this.pnlBookDescription.TabIndex = 11;
			// 
			// txtVolume
			// 
			this.txtVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtVolume.Location = new System.Drawing.Point(312, 70);
			this.txtVolume.MaxLength = 24;
			this.txtVolume.Name = "txtVolume";
			this.txtVolume.ReadOnly = true;
			this.txtVolume.Size = new System.Drawing.Size(97, 21);
			this.txtVolume.TabIndex = 6;
			// 
			// lblVolume
			// 
			this.lblVolume.AutoSize = true;
			this.lblVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVolume.Location = new System.Drawing.Point(309, 52);
			this.lblVolume.Name = "lblVolume";
			this.lblVolume.Size = new System.Drawing.Size(36, 15);
			this.lblVolume.TabIndex = 5;
			this.lblVolume.Text = "Band";
			// 
			// lblAuthorsBook
			// 
			this.lblAuthorsBook.AutoSize = true;
			this.lblAuthorsBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAuthorsBook.Location = new System.Drawing.Point(427, 7);
			this.lblAuthorsBook.Name = "lblAuthorsBook";
			this.lblAuthorsBook.Size = new System.Drawing.Size(177, 15);
			this.lblAuthorsBook.TabIndex = 7;
			this.lblAuthorsBook.Text = "Autoren (Nachname, Vorname)";
			// 
			// txtAuthorsBook
			// 
			this.txtAuthorsBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtAuthorsBook.Location = new System.Drawing.Point(430, 25);
			this.txtAuthorsBook.Multiline = true;
			this.txtAuthorsBook.Name = "txtAuthorsBook";
			this.txtAuthorsBook.ReadOnly = true;
			this.txtAuthorsBook.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtAuthorsBook.Size = new System.Drawing.Size(276, 51);
			this.txtAuthorsBook.TabIndex = 8;
			// 
			// txtSubTitleBook
			// 
			this.txtSubTitleBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSubTitleBook.Location = new System.Drawing.Point(17, 70);
			this.txtSubTitleBook.MaxLength = 128;
			this.txtSubTitleBook.Name = "txtSubTitleBook";
			this.txtSubTitleBook.ReadOnly = true;
			this.txtSubTitleBook.Size = new System.Drawing.Size(280, 21);
			this.txtSubTitleBook.TabIndex = 4;
			// 
			// txtTitleBook
			// 
			this.txtTitleBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTitleBook.Location = new System.Drawing.Point(17, 25);
			this.txtTitleBook.MaxLength = 128;
			this.txtTitleBook.Name = "txtTitleBook";
			this.txtTitleBook.ReadOnly = true;
			this.txtTitleBook.Size = new System.Drawing.Size(392, 21);
			this.txtTitleBook.TabIndex = 2;
			// 
			// lblSubTitleBook
			// 
			this.lblSubTitleBook.AutoSize = true;
			this.lblSubTitleBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSubTitleBook.Location = new System.Drawing.Point(14, 52);
			this.lblSubTitleBook.Name = "lblSubTitleBook";
			this.lblSubTitleBook.Size = new System.Drawing.Size(56, 15);
			this.lblSubTitleBook.TabIndex = 3;
			this.lblSubTitleBook.Text = "Untertitel";
			// 
			// lblTitleBook
			// 
			this.lblTitleBook.AutoSize = true;
			this.lblTitleBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitleBook.Location = new System.Drawing.Point(14, 7);
			this.lblTitleBook.Name = "lblTitleBook";
			this.lblTitleBook.Size = new System.Drawing.Size(215, 15);
			this.lblTitleBook.TabIndex = 1;
			this.lblTitleBook.Text = "Titel des Buchs / der Zeitschrift *";
			// 
			// pnlArea2Chapter
			// 
			this.pnlArea2Chapter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlArea2Chapter.Controls.Add(this.lblChapter);
			this.pnlArea2Chapter.Controls.Add(this.txtChapter);
			this.pnlArea2Chapter.Location = new System.Drawing.Point(0, 193);
			this.pnlArea2Chapter.Name = "pnlArea2Chapter";
			this.pnlArea2Chapter.Size = new System.Drawing.Size(717, 45);
			this.pnlArea2Chapter.TabIndex = 10;
			// 
			// lblChapter
			// 
			this.lblChapter.AutoSize = true;
			this.lblChapter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblChapter.Location = new System.Drawing.Point(14, 2);
			this.lblChapter.Name = "lblChapter";
			this.lblChapter.Size = new System.Drawing.Size(273, 15);
			this.lblChapter.TabIndex = 0;
			this.lblChapter.Text = "Vorhandener Auszug (Seitenzahlen, Kapitel, etc.)";
			// 
			// txtChapter
			// 
			this.txtChapter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtChapter.Location = new System.Drawing.Point(17, 20);
			this.txtChapter.MaxLength = 64;
			this.txtChapter.Name = "txtChapter";
			this.txtChapter.ReadOnly = true;
			this.txtChapter.Size = new System.Drawing.Size(392, 21);
			this.txtChapter.TabIndex = 1;
			// 
			// pnlArea2Article
			// 
			this.pnlArea2Article.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlArea2Article.Controls.Add(this.lblAuthorsArticle);
			this.pnlArea2Article.Controls.Add(this.txtAuthorsArticle);
			this.pnlArea2Article.Controls.Add(this.txtSubTitleArticle);
			this.pnlArea2Article.Controls.Add(this.lblSubTitleArticle);
			this.pnlArea2Article.Controls.Add(this.lblTitleArticle);
			this.pnlArea2Article.Controls.Add(this.txtTitleArticle);
			this.pnlArea2Article.Location = new System.Drawing.Point(0, 97);
			this.pnlArea2Article.Name = "pnlArea2Article";
			this.pnlArea2Article.Size = new System.Drawing.Size(717, 90);
			this.pnlArea2Article.TabIndex = 10;
			// 
			// lblAuthorsArticle
			// 
			this.lblAuthorsArticle.AutoSize = true;
			this.lblAuthorsArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAuthorsArticle.Location = new System.Drawing.Point(427, 0);
			this.lblAuthorsArticle.Name = "lblAuthorsArticle";
			this.lblAuthorsArticle.Size = new System.Drawing.Size(177, 15);
			this.lblAuthorsArticle.TabIndex = 4;
			this.lblAuthorsArticle.Text = "Autoren (Nachname, Vorname)";
			// 
			// txtAuthorsArticle
			// 
			this.txtAuthorsArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtAuthorsArticle.Location = new System.Drawing.Point(430, 20);
			this.txtAuthorsArticle.Multiline = true;
			this.txtAuthorsArticle.Name = "txtAuthorsArticle";
			this.txtAuthorsArticle.ReadOnly = true;
			this.txtAuthorsArticle.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtAuthorsArticle.Size = new System.Drawing.Size(276, 51);
			this.txtAuthorsArticle.TabIndex = 5;
			// 
			// txtSubTitleArticle
			// 
			this.txtSubTitleArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSubTitleArticle.Location = new System.Drawing.Point(17, 65);
			this.txtSubTitleArticle.MaxLength = 128;
			this.txtSubTitleArticle.Name = "txtSubTitleArticle";
			this.txtSubTitleArticle.ReadOnly = true;
			this.txtSubTitleArticle.Size = new System.Drawing.Size(392, 21);
			this.txtSubTitleArticle.TabIndex = 3;
			// 
			// lblSubTitleArticle
			// 
			this.lblSubTitleArticle.AutoSize = true;
			this.lblSubTitleArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSubTitleArticle.Location = new System.Drawing.Point(14, 47);
			this.lblSubTitleArticle.Name = "lblSubTitleArticle";
			this.lblSubTitleArticle.Size = new System.Drawing.Size(56, 15);
			this.lblSubTitleArticle.TabIndex = 2;
			this.lblSubTitleArticle.Text = "Untertitel";
			// 
			// lblTitleArticle
			// 
			this.lblTitleArticle.AutoSize = true;
			this.lblTitleArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitleArticle.Location = new System.Drawing.Point(14, 0);
			this.lblTitleArticle.Name = "lblTitleArticle";
			this.lblTitleArticle.Size = new System.Drawing.Size(95, 15);
			this.lblTitleArticle.TabIndex = 0;
			this.lblTitleArticle.Text = "Titel des Artikels";
			// 
			// txtTitleArticle
			// 
			this.txtTitleArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTitleArticle.Location = new System.Drawing.Point(17, 20);
			this.txtTitleArticle.MaxLength = 128;
			this.txtTitleArticle.Name = "txtTitleArticle";
			this.txtTitleArticle.ReadOnly = true;
			this.txtTitleArticle.Size = new System.Drawing.Size(392, 21);
			this.txtTitleArticle.TabIndex = 1;
			// 
			// pnlPublication
			// 
			this.pnlPublication.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(235)))), ((int)(((byte)(242)))));
			this.pnlPublication.Controls.Add(this.chbDocumentTypeUseForAll);
			this.pnlPublication.Controls.Add(this.grpDocumentType);
			this.pnlPublication.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlPublication.Location = new System.Drawing.Point(12, 260);
			this.pnlPublication.Name = "pnlPublication";
			this.pnlPublication.Size = new System.Drawing.Size(210, 144);
			this.pnlPublication.TabIndex = 12;
			// 
			// chbDocumentTypeUseForAll
			// 
			this.chbDocumentTypeUseForAll.AutoSize = true;
			this.chbDocumentTypeUseForAll.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chbDocumentTypeUseForAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chbDocumentTypeUseForAll.Location = new System.Drawing.Point(16, 104);
			this.chbDocumentTypeUseForAll.Name = "chbDocumentTypeUseForAll";
			this.chbDocumentTypeUseForAll.Size = new System.Drawing.Size(164, 34);
			this.chbDocumentTypeUseForAll.TabIndex = 2;
			this.chbDocumentTypeUseForAll.Text = "Auswahl für alle weiteren\r\nPublikationen verwenden";
			this.chbDocumentTypeUseForAll.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.chbDocumentTypeUseForAll.UseVisualStyleBackColor = true;
			// 
			// grpDocumentType
			// 
			this.grpDocumentType.Controls.Add(this.rbutChapter);
			this.grpDocumentType.Controls.Add(this.rbutArticle);
			this.grpDocumentType.Controls.Add(this.rbutBook);
			this.grpDocumentType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpDocumentType.Location = new System.Drawing.Point(17, 8);
			this.grpDocumentType.Name = "grpDocumentType";
			this.grpDocumentType.Size = new System.Drawing.Size(177, 90);
			this.grpDocumentType.TabIndex = 1;
			this.grpDocumentType.TabStop = false;
			this.grpDocumentType.Text = "Publikation *";
			// 
			// rbutChapter
			// 
			this.rbutChapter.AutoSize = true;
			this.rbutChapter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbutChapter.Location = new System.Drawing.Point(6, 64);
			this.rbutChapter.Name = "rbutChapter";
			this.rbutChapter.Size = new System.Drawing.Size(65, 19);
			this.rbutChapter.TabIndex = 2;
			this.rbutChapter.Text = "Auszug";
			this.rbutChapter.UseVisualStyleBackColor = true;
			this.rbutChapter.CheckedChanged += new System.EventHandler(this.ContentTypeRadioButton_CheckedChanged);
			// 
			// rbutArticle
			// 
			this.rbutArticle.AutoSize = true;
			this.rbutArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbutArticle.Location = new System.Drawing.Point(6, 42);
			this.rbutArticle.Name = "rbutArticle";
			this.rbutArticle.Size = new System.Drawing.Size(58, 19);
			this.rbutArticle.TabIndex = 1;
			this.rbutArticle.Text = "Artikel";
			this.rbutArticle.UseVisualStyleBackColor = true;
			this.rbutArticle.CheckedChanged += new System.EventHandler(this.ContentTypeRadioButton_CheckedChanged);
			// 
			// rbutBook
			// 
			this.rbutBook.AutoSize = true;
			this.rbutBook.Checked = true;
			this.rbutBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbutBook.Location = new System.Drawing.Point(6, 20);
			this.rbutBook.Name = "rbutBook";
			this.rbutBook.Size = new System.Drawing.Size(74, 19);
			this.rbutBook.TabIndex = 0;
			this.rbutBook.TabStop = true;
			this.rbutBook.Text = "Komplettes Buch";
			this.rbutBook.UseVisualStyleBackColor = true;
			this.rbutBook.CheckedChanged += new System.EventHandler(this.ContentTypeRadioButton_CheckedChanged);
			// 
			// pnlOwner
			// 
			this.pnlOwner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(235)))), ((int)(((byte)(242)))));
			this.pnlOwner.Controls.Add(this.lblOwner);
			this.pnlOwner.Controls.Add(this.cmbOwner);
			this.pnlOwner.Controls.Add(this.chbOwnerUseForAll);
			this.pnlOwner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlOwner.Location = new System.Drawing.Point(228, 260);
			this.pnlOwner.Name = "pnlOwner";
			this.pnlOwner.Size = new System.Drawing.Size(210, 144);
			this.pnlOwner.TabIndex = 13;
			// 
			// lblOwner
			// 
			this.lblOwner.AutoSize = true;
			this.lblOwner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOwner.Location = new System.Drawing.Point(13, 7);
			this.lblOwner.Name = "lblOwner";
			this.lblOwner.Size = new System.Drawing.Size(69, 15);
			this.lblOwner.TabIndex = 12;
			this.lblOwner.Text = "Besitzer *";
			// 
			// cmbOwner
			// 
			this.cmbOwner.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.cmbOwner.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOwner.FormattingEnabled = true;
			this.cmbOwner.Location = new System.Drawing.Point(16, 25);
			this.cmbOwner.Name = "cmbOwner";
			this.cmbOwner.Size = new System.Drawing.Size(177, 23);
			this.cmbOwner.TabIndex = 13;
			this.cmbOwner.SelectedIndexChanged += new System.EventHandler(this.cmbOwner_SelectedIndexChanged);
			// 
			// chbOwnerUseForAll
			// 
			this.chbOwnerUseForAll.AutoSize = true;
			this.chbOwnerUseForAll.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chbOwnerUseForAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chbOwnerUseForAll.Location = new System.Drawing.Point(16, 104);
			this.chbOwnerUseForAll.Name = "chbOwnerUseForAll";
			this.chbOwnerUseForAll.Size = new System.Drawing.Size(164, 34);
			this.chbOwnerUseForAll.TabIndex = 2;
			this.chbOwnerUseForAll.Text = "Auswahl für alle weiteren\r\nPublikationen verwenden";
			this.chbOwnerUseForAll.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.chbOwnerUseForAll.UseVisualStyleBackColor = true;
			// 
			// pnlKeywords
			// 
			this.pnlKeywords.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(235)))), ((int)(((byte)(242)))));
			this.pnlKeywords.Controls.Add(this.clbKeywords);
			this.pnlKeywords.Controls.Add(this.lblKeywords);
			this.pnlKeywords.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlKeywords.Location = new System.Drawing.Point(735, 12);
			this.pnlKeywords.Name = "pnlKeywords";
			this.pnlKeywords.Size = new System.Drawing.Size(216, 392);
			this.pnlKeywords.TabIndex = 14;
			// 
			// clbKeywords
			// 
			this.clbKeywords.CheckOnClick = true;
			this.clbKeywords.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clbKeywords.FormattingEnabled = true;
			this.clbKeywords.Location = new System.Drawing.Point(18, 25);
			this.clbKeywords.Name = "clbKeywords";
			this.clbKeywords.Size = new System.Drawing.Size(189, 356);
			this.clbKeywords.TabIndex = 13;
			// 
			// lblKeywords
			// 
			this.lblKeywords.AutoSize = true;
			this.lblKeywords.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblKeywords.Location = new System.Drawing.Point(13, 7);
			this.lblKeywords.Name = "lblKeywords";
			this.lblKeywords.Size = new System.Drawing.Size(75, 15);
			this.lblKeywords.TabIndex = 12;
			this.lblKeywords.Text = "Schlagworte";
			// 
			// pnlMissingDataInfo
			// 
			this.pnlMissingDataInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlMissingDataInfo.BackColor = System.Drawing.Color.White;
			this.pnlMissingDataInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlMissingDataInfo.Controls.Add(this.lblMissingDataInfoDetail);
			this.pnlMissingDataInfo.Controls.Add(this.lblMissingDataInfo);
			this.pnlMissingDataInfo.Location = new System.Drawing.Point(7, 6);
			this.pnlMissingDataInfo.Name = "pnlMissingDataInfo";
			this.pnlMissingDataInfo.Size = new System.Drawing.Size(283, 193);
			this.pnlMissingDataInfo.TabIndex = 15;
			// 
			// lblMissingDataInfoDetail
			// 
			this.lblMissingDataInfoDetail.AutoSize = true;
			this.lblMissingDataInfoDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMissingDataInfoDetail.Location = new System.Drawing.Point(9, 42);
			this.lblMissingDataInfoDetail.Name = "lblMissingDataInfoDetail";
			this.lblMissingDataInfoDetail.Size = new System.Drawing.Size(42, 15);
			this.lblMissingDataInfoDetail.TabIndex = 3;
			this.lblMissingDataInfoDetail.Text = "Keine.";
			// 
			// lblMissingDataInfo
			// 
			this.lblMissingDataInfo.AutoSize = true;
			this.lblMissingDataInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMissingDataInfo.ForeColor = System.Drawing.Color.Red;
			this.lblMissingDataInfo.Location = new System.Drawing.Point(9, 5);
			this.lblMissingDataInfo.Name = "lblMissingDataInfo";
			this.lblMissingDataInfo.Size = new System.Drawing.Size(262, 34);
			this.lblMissingDataInfo.TabIndex = 0;
			this.lblMissingDataInfo.Text = "Folgende Daten müssen bearbeitet\r\nwerden:";
			// 
			// pnlMissingDataInfoBG
			// 
			this.pnlMissingDataInfoBG.BackColor = System.Drawing.Color.White;
			this.pnlMissingDataInfoBG.Controls.Add(this.pnlMissingDataInfo);
			this.pnlMissingDataInfoBG.Location = new System.Drawing.Point(438, 204);
			this.pnlMissingDataInfoBG.Name = "pnlMissingDataInfoBG";
			this.pnlMissingDataInfoBG.Size = new System.Drawing.Size(298, 200);
			this.pnlMissingDataInfoBG.TabIndex = 16;
			// 
			// FormEditImportData
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(962, 459);
			this.Controls.Add(this.pnlKeywords);
			this.Controls.Add(this.pnlOwner);
			this.Controls.Add(this.pnlPublication);
			this.Controls.Add(this.pnlMissingDataInfoBG);
			this.Controls.Add(this.pnlBookDescription);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "FormEditImportData";
			this.Text = "Importierte daten bearbeiten";
			this.Shown += new System.EventHandler(this.FormEditImportData_Shown);
			this.pnlBookDescription.ResumeLayout(false);
			this.pnlBookDescription.PerformLayout();
			this.pnlArea2Chapter.ResumeLayout(false);
			this.pnlArea2Chapter.PerformLayout();
			this.pnlArea2Article.ResumeLayout(false);
			this.pnlArea2Article.PerformLayout();
			this.pnlPublication.ResumeLayout(false);
			this.pnlPublication.PerformLayout();
			this.grpDocumentType.ResumeLayout(false);
			this.grpDocumentType.PerformLayout();
			this.pnlOwner.ResumeLayout(false);
			this.pnlOwner.PerformLayout();
			this.pnlKeywords.ResumeLayout(false);
			this.pnlKeywords.PerformLayout();
			this.pnlMissingDataInfo.ResumeLayout(false);
			this.pnlMissingDataInfo.PerformLayout();
			this.pnlMissingDataInfoBG.ResumeLayout(false);
			this.ResumeLayout(false);
		}
#endregion
	}
}
