/*
 * Provides a dialog for creating, editing or copying one bibliography entry. The constructor binds
 * the lookup lists from the controllers and picks the row, the Shown handler copies that row into
 * the controls, and UpdateDataSet writes the controls back into the dataset rows before the
 * controller saves them. Each of the three save paths (OK close, Save, Save-and-new) first runs
 * UpdateAuthors, which can ask the user to create missing authors and cancel the save. It then
 * re-reads the database, applies UpdateDataSet and calls UpdateBookData. mBooksRow is the shared
 * state: null means a new row is added on save, otherwise that row is edited in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TELSAVEL.Bibliophil.Data;
using TELSAVEL.HelpLib;
using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
    /// <summary>
    /// Form showing one book record across four numbered colour panels; SetControlStates switches
    /// these panels between an editable and a read-only look.
    /// </summary>
    public class FormEditBookData : FormWhiteFixed
    {
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // Colors for controls that are used both to edit and view book data
        private static Color sBackColorActive = Color.FromArgb(0xFF, 0xDB, 0xEB, 0xF2); // #DBEBF2
        /// <summary>
        /// The read-only pair replaces the active pair in SetControlStates whenever UserCanEditBook
        /// returns false, greying the panel backgrounds and the big area numbers.
        /// </summary>
        private static Color sBackColorReadOnly = Color.FromArgb(0xFF, 0xE5, 0xE5, 0xE5); // #E5E5E5
        private static Color sForeColorActive = Color.FromArgb(0xFF, 0x57, 0xA3, 0xC6); // #57A3C6
        private static Color sForeColorReadOnly = Color.FromArgb(0xFF, 0x8F, 0x8F, 0x8F); // #8F8F8F

        /// <summary>
        /// Raised by btnNextBook_Click after a new entry is saved and the controls are cleared, so
        /// a listener can refresh its view while the dialog stays open.
        /// </summary>
        public event EventHandler<EventArgs> BookAdded;
        /// <summary>
        /// Raised by btnSave_Click after the current entry is saved without closing the dialog.
        /// </summary>
        public event EventHandler<EventArgs> BookEdited;

        // Waits a second before hiding the "data saved" info panel
        private System.Windows.Forms.Timer mInfoWaitTimer;
        /// <summary>
        /// Source of the lookup lists and of the Books and Authors tables; all reads and saves go
        /// through it.
        /// </summary>
        private BookDataController mBookDataController;
        private UserController mUserController;
        /// <summary>
        /// IDs of the books the caller can page through with the move buttons; null hides the move
        /// panel entirely.
        /// </summary>
        private int[] mFilteredBooks;
        /// <summary>
        /// The row being edited; null means a new row is created and added by UpdateDataSet on
        /// save.
        /// </summary>
        private BookData.BooksRow mBooksRow;
        /// <summary>
        /// Filled during UpdateAuthors and read by index in UpdateDataSet to rewrite the book's
        /// author relations, so it must be refreshed before every UpdateDataSet call.
        /// </summary>
        private List<AuthorInfo> mFoundAuthors;
        /// <summary>
        /// When true the loaded row is only used as a template: Shown clears mBooksRow after
        /// populating, so saving adds a new row.
        /// </summary>
        private bool mDoCopy;

        private Button btnCancel;
        private Button btnOK;

        private GroupBox grpDocumentType;
        private RadioButton rbutChapter;
        private RadioButton rbutArticle;
        private RadioButton rbutBook;
        private CheckBox chbIsInternetResource;

        private Panel pnlArea1;
        private Label lblArea1;
        private Panel pnlArea2;

        private CheckBox chbIsEditor;
        private Label lblAuthorsBook;
        private TextBox txtAuthorsBook;
        private TextBox txtSubTitleBook;
        private TextBox txtTitleBook;
        private Label lblSubTitleBook;
        private Label lblTitleBook;
        private Label lblArea2;
        private DateTimePicker dtpInternetDate;
        private Label lblInternetDate;
        private TextBox txtInternetURL;
        private Label lblInternetURL;
        private Panel pnlArea4;
        private CheckBox chbPrimarySource;
        private ListBox lbPublicationType;
        private Label lblPublicationType;
        private ListBox lbMediaTypes;
        private CheckedListBox clbLanguages;
        private Label lblLanguage;
        private Label lblMediaTypes;
        private Label lblArea4;
        private Panel pnlArea2Internet;
        private Panel pnlArea2Chapter;
        private TextBox txtTitleArticle;
        private Label lblChapter;
        private Panel pnlArea2Article;
        private Label lblAuthorsArticle;
        private TextBox txtAuthorsArticle;
        private TextBox txtSubTitleArticle;
        private Label lblSubTitleArticle;
        private Label lblTitleArticle;
        private TextBox txtChapter;
        private Panel pnlArea2Publisher;
        private TextBox txtPublishingYear;
        private Label lblPublishingYear;
        private TextBox txtPublishingPlace;
        private Label lblPublishingPlace;
        private TextBox txtPublisher;
        private Label lblPublisher;
        private TextBox txtComments;
        private Label lblComment;
        private Label lblOwner;
        private ComboBox cmbOwner;
        private CheckedListBox clbKeywords;
        private Label lblKeywords;
        private TextBox txtISBN;
        private Label lblISBN;
        private TextBox txtLocation;
        private Label lblLocation;
        private TextBox txtLentTo;
        private CheckBox chbLentTo;
        private Button btnNextBook;
        private Label lblWebsiteName;
        private TextBox txtWebsiteName;
        private Panel pnlBookAddedInfo;
        private Label lblBookAddedInfo;
        private TextBox txtPages;
        private Label lblPages;
        private TextBox txtVolume;
        private Label lblVolume;
        private TextBox txtPagesArticle;
        private Label lblPagesArticle;
        private Panel pnlArea3;
        private Label lblArea3;
        private Panel pnlMoveButtons;
        private Button btnMoveNext;
        private Button btnMovePrev;
        private Button btnSave;
        private TextBox txtOwner;
        private HelpLabel hlbExcerpt;
        private HelpLabel hlbArticle;
        private HelpLabel hlbBook;
        private HelpLabel hlbTitleBook;
        private HelpLabel hlbVolume;
        private HelpLabel hlbSubTitleBook;
        private HelpLabel hlbAuthorsBook;
        private HelpLabel hlbIsEditor;
        private HelpLabel hlbExcerptDescription;
        private HelpLabel hlbIsInternetResource;
        private HelpLabel hlbPublisher;
        private HelpLabel hlbPublishingPlace;
        private HelpLabel hlbPublishingYear;
        private HelpLabel hlbLanguage;
        private HelpLabel hlbMediaTypes;
        private HelpLabel hlbGenre;
        private HelpLabel hlbLocation;
        private HelpLabel hlbComment;
        private HelpLabel hlbLentTo;
        private HelpLabel hlbOwner;
        private HelpLabel hlbPrimarySource;
        private HelpLabel hlbOK;
        private HelpLabel hlbNextBook;
        private HelpLabel hlbInternetURL;
        private HelpLabel hlbInternetDate;
        private HelpLabel hlbWebsiteName;
        private HelpLabel hlbKeywords;

        #region GUI & Start
        /// <summary>
        /// Builds the controls and the info timer; the overload that takes controllers chains to
        /// this one and then binds data.
        /// </summary>
        public FormEditBookData()
        {
            this.InitializeComponent();

            this.mFoundAuthors = new List<AuthorInfo>();

            // One-shot use: each save starts the timer, and the first Tick stops it and hides the
            // saved-info panel.
            this.mInfoWaitTimer = new System.Windows.Forms.Timer { Interval = 1000 };
            this.mInfoWaitTimer.Tick += InfoWaitTimer_Tick;

            // All help icons follow one global switch, so hiding them is a single setting shared
            // with other forms.
            hlbBook.Visible = HelpManagement.HelpIconsVisible;
            hlbArticle.Visible = HelpManagement.HelpIconsVisible;
            hlbExcerpt.Visible = HelpManagement.HelpIconsVisible;

            hlbTitleBook.Visible = HelpManagement.HelpIconsVisible;
            hlbVolume.Visible = HelpManagement.HelpIconsVisible;
            hlbSubTitleBook.Visible = HelpManagement.HelpIconsVisible;

            hlbAuthorsBook.Visible = HelpManagement.HelpIconsVisible;
            hlbIsEditor.Visible = HelpManagement.HelpIconsVisible;

            hlbExcerptDescription.Visible = HelpManagement.HelpIconsVisible;

            hlbIsInternetResource.Visible = HelpManagement.HelpIconsVisible;

            hlbPublisher.Visible = HelpManagement.HelpIconsVisible;
            hlbPublishingPlace.Visible = HelpManagement.HelpIconsVisible;
            hlbPublishingYear.Visible = HelpManagement.HelpIconsVisible;

            hlbInternetURL.Visible = HelpManagement.HelpIconsVisible;
            hlbInternetDate.Visible = HelpManagement.HelpIconsVisible;
            hlbWebsiteName.Visible = HelpManagement.HelpIconsVisible;

            hlbLanguage.Visible = HelpManagement.HelpIconsVisible;
            hlbMediaTypes.Visible = HelpManagement.HelpIconsVisible;
            hlbGenre.Visible = HelpManagement.HelpIconsVisible;

            hlbLocation.Visible = HelpManagement.HelpIconsVisible;
            hlbComment.Visible = HelpManagement.HelpIconsVisible;
            hlbLentTo.Visible = HelpManagement.HelpIconsVisible;
            hlbOwner.Visible = HelpManagement.HelpIconsVisible;

            hlbPrimarySource.Visible = HelpManagement.HelpIconsVisible;
            hlbKeywords.Visible = HelpManagement.HelpIconsVisible;
            hlbOK.Visible = HelpManagement.HelpIconsVisible;
            hlbNextBook.Visible = HelpManagement.HelpIconsVisible;
        }

        /// <summary>
        /// A bookID of 0 opens an empty form for a new entry; any other ID loads that row for
        /// editing, or for copying when doCopy is true.
        /// </summary>
        public FormEditBookData(BookDataController bookDataController, UserController userController, int[] filteredBooks, int bookID, bool doCopy) : this()
        {
            this.mBookDataController = bookDataController;
            this.mUserController = userController;

            // Each list is bound with DisplayMember "Item" and ValueMember "ID", which
            // PopulateControls and UpdateDataSet rely on when they cast items to ValueItem and
            // read their ID.
            this.lbMediaTypes.DataSource = this.mBookDataController.GetMediaTypesList();
            this.lbMediaTypes.DisplayMember = "Item";
            this.lbMediaTypes.ValueMember = "ID";
            this.lbPublicationType.DataSource = this.mBookDataController.GetCategoriesList();
            this.lbPublicationType.DisplayMember = "Item";
            this.lbPublicationType.ValueMember = "ID";
            this.clbLanguages.DataSource = this.mBookDataController.GetLanguageList();
            this.clbLanguages.DisplayMember = "Item";
            this.clbLanguages.ValueMember = "ID";
            // Clears the highlight that binding a DataSource puts on the first entry; only the
            // check marks carry meaning in these lists.
            this.clbLanguages.SelectedIndex = -1;
            this.clbKeywords.DataSource = this.mBookDataController.GetKeywordList();
            this.clbKeywords.DisplayMember = "Item";
            this.clbKeywords.ValueMember = "ID";
            this.clbKeywords.SelectedIndex = -1;
            // Only owners assigned to the current user can be chosen; SetControlStates treats
            // index 0 of this list as no valid choice.
            this.cmbOwner.DataSource = this.mUserController.GetAssignedOwnerList(this.mUserController.CurrentUser);
            this.cmbOwner.DisplayMember = "Item";
            this.cmbOwner.ValueMember = "ID";

            this.mDoCopy = doCopy;

            this.mFilteredBooks = filteredBooks;
            // Move buttons only make sense with a list to page through.
            this.pnlMoveButtons.Visible = (this.mFilteredBooks != null);

            if (bookID != 0)
            {
                // A copy keeps the designer title for new entries, since saving it creates a new
                // row.
                if (!doCopy) this.Text = "Eintrag bearbeiten";
                // Save-and-new is only offered for new entries, so its button and help icon are
                // hidden and Cancel is moved into the freed space.
                this.btnNextBook.Visible = false;
                this.hlbNextBook.Visible = false;
                this.btnCancel.Left = this.btnNextBook.Left + 50;
                // May return null if the ID is not in the loaded table; Shown then skips
                // PopulateControls and the form acts like a new entry.
                this.mBooksRow = this.mBookDataController.Books.FindByID(bookID);
            }
            else
            {
                this.mBooksRow = null;
                // Leaves both single-choice lists unselected so a new entry starts with no genre
                // or media type.
                lbMediaTypes.SelectedIndex = -1;
                lbPublicationType.SelectedIndex = -1;
            }

            // Positions the publisher and internet panels for the default Book selection set in
            // the designer.
            this.PlacePanels();
        }

        /// <summary>
        /// Population is deferred to Shown so the bound lists are filled before their indices and
        /// check states are set.
        /// </summary>
        private void FormEditBookData_Shown(object sender, EventArgs e)
        {
            if (this.mBooksRow != null) this.PopulateControls();
            // Clearing the row after populating turns the loaded data into a template;
            // UserCanEditBook and UpdateDataSet then treat the form as a new entry.
            if (this.mDoCopy) this.mBooksRow = null;
            this.SetControlStates();
        }
        #endregion

        #region Closing / Closed
        /// <summary>
        /// Setting e.Cancel in UpdateAuthors keeps the dialog open when the user declines to create
        /// new authors or cancels the author editor.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // Clearing first makes the list reflect only the author text currently in the
                // boxes.
                this.mFoundAuthors.Clear();
                this.UpdateAuthors(e, this.mFoundAuthors);
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// Runs only after OnClosing let the close go ahead, so the author list is already resolved
        /// when UpdateDataSet reads it.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // Re-reading before writing refreshes the dataset with other users' changes;
                // UpdateDataSet then applies this form's values on top and UpdateBookData stores
                // them under the current user's ID.
                this.mBookDataController.ReadBookDataFromDB();
                this.UpdateDataSet();
                this.mBookDataController.UpdateBookData(BibEnvironment.CurrentUser.ID);
            }

            base.OnClosed(e);
        }
        #endregion

        #region Control event handlers
        /// <summary>
        /// Shared by all three radio buttons, so it fires for both the button being unchecked and
        /// the one being checked; the final state is the same either way.
        /// </summary>
        private void rbutPublication_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlArea2Article.Visible = rbutArticle.Checked;
            this.pnlArea2Chapter.Visible = rbutChapter.Checked;
            // Page numbers of the part only apply to articles and excerpts, not to a whole book.
            this.lblPagesArticle.Visible = rbutArticle.Checked || rbutChapter.Checked;
            this.txtPagesArticle.Visible = rbutArticle.Checked || rbutChapter.Checked;
            this.PlacePanels();
        }

        private void txtTitleBook_TextChanged(object sender, EventArgs e)
        {
            // Only reacts to typing; programmatic fills from PopulateControls or ResetControls are
            // followed by an explicit SetControlStates call instead.
            if (txtTitleBook.Focused) SetControlStates();
        }

        private void cmbOwner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same focus guard as the title box, so loading a record's owner does not re-evaluate
            // states mid-population.
            if (this.cmbOwner.Focused) SetControlStates();
        }

        private void txtISBN_DoubleClick(object sender, EventArgs e)
        {
            this.CheckISBN();
        }

        /// <summary>
        /// Panel visibility always follows the box, but field values are only changed on a user
        /// toggle, so loading a record keeps its stored URL and date.
        /// </summary>
        private void chbIsInternetResource_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlArea2Internet.Visible = this.chbIsInternetResource.Checked;
            this.PlacePanels();
            if (this.chbIsInternetResource.Focused)
            {
                if (!this.chbIsInternetResource.Checked)
                {
                    this.txtInternetURL.Text = string.Empty;
                    // MinimumDateTime is the form's marker for no date; UpdateDataSet turns it
                    // into DateTime.MinValue in the row.
                    this.dtpInternetDate.Value = DateTimePicker.MinimumDateTime;
                }
                else
                {
                    this.dtpInternetDate.Value = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Unchecking clears the borrower so a stale name is never saved with IsLent false.
        /// </summary>
        private void chbLentTo_CheckedChanged(object sender, EventArgs e)
        {
            this.txtLentTo.Enabled = this.chbLentTo.Checked;
            if (!this.chbLentTo.Checked) this.txtLentTo.Text = string.Empty;
        }

        /// <summary>
        /// Finds the current book's position in the filtered list and loads the book one position
        /// earlier; SetControlStates disables this button while the current ID is the first in the
        /// list.
        /// </summary>
        private void btnMovePrev_Click(object sender, EventArgs e)
        {
            Int32 i = this.GetBookIndex();
            if (i < this.mFilteredBooks.Length) i--;

            // Reset before populating because PopulateControls builds the author boxes by adding
            // to their text and only checks list items, never unchecks them.
            this.ResetControls();
            this.mBooksRow = this.mBookDataController.Books.FindByID(this.mFilteredBooks[i]);
            if (this.mBooksRow != null) this.PopulateControls();
            this.SetControlStates();
        }

        /// <summary>
        /// Mirror of btnMovePrev_Click one position forward; disabled by SetControlStates while the
        /// current ID is the last in the list. Unsaved changes to the current book are discarded.
        /// </summary>
        private void btnMoveNext_Click(object sender, EventArgs e)
        {
            Int32 i = this.GetBookIndex();
            if (i < this.mFilteredBooks.Length) i++;

            this.ResetControls();
            this.mBooksRow = this.mBookDataController.Books.FindByID(this.mFilteredBooks[i]);
            if (this.mBooksRow != null) this.PopulateControls();
            this.SetControlStates();
        }

        /// <summary>
        /// Saves without closing: the same author check and save sequence as an OK close, followed
        /// by the one-second saved notice.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            CancelEventArgs ce = new CancelEventArgs();

            this.mFoundAuthors.Clear();
            this.UpdateAuthors(ce, this.mFoundAuthors);
            // The user declined to create new authors or cancelled the author editor; nothing is
            // written.
            if (ce.Cancel) return;

            this.Cursor = Cursors.WaitCursor;

            this.mBookDataController.ReadBookDataFromDB();
            this.UpdateDataSet();
            this.mBookDataController.UpdateBookData(BibEnvironment.CurrentUser.ID);

            pnlBookAddedInfo.Visible = true;

            if (this.BookEdited != null) this.BookEdited(this, EventArgs.Empty);

            this.Cursor = Cursors.Default;

            // Start timer to let the info panel vanish after a second
            this.mInfoWaitTimer.Start();
        }

        /// <summary>
        /// Saves the new entry and clears the form for the next one; the button is only visible for
        /// new entries, so mBooksRow is null and each click adds another row.
        /// </summary>
        private void btnNextBook_Click(object sender, EventArgs e)
        {
            CancelEventArgs ce = new CancelEventArgs();

            this.mFoundAuthors.Clear();
            this.UpdateAuthors(ce, this.mFoundAuthors);
            if (ce.Cancel) return;

            this.Cursor = Cursors.WaitCursor;

            this.mBookDataController.ReadBookDataFromDB();
            this.UpdateDataSet();
            this.mBookDataController.UpdateBookData(BibEnvironment.CurrentUser.ID);

            pnlBookAddedInfo.Visible = true;
            // Clearing after the save also empties mFoundAuthors and, because cmbOwner becomes
            // unselected, leaves the save buttons disabled until the user picks an owner again.
            this.ResetControls();

            if (this.BookAdded != null) this.BookAdded(this, EventArgs.Empty);

            this.Cursor = Cursors.Default;

            // Start timer to let the info panel vanish after a second
            this.mInfoWaitTimer.Start();
        }

        /// <summary>
        /// Stopping first makes the timer fire once per save; a later save restarts the full
        /// second.
        /// </summary>
        private void InfoWaitTimer_Tick(Object sender, EventArgs e)
        {
            this.mInfoWaitTimer.Stop();
            this.pnlBookAddedInfo.Visible = false;
        }
        #endregion

        #region Control populating & handling

        /// <summary>
        /// Copies mBooksRow into the controls; callers must have reset the controls first and must
        /// pass a non-null row.
        /// </summary>
        private void PopulateControls()
        {
            BookData.BooksRow br = this.mBooksRow;

            // ContentTypeID 1, 2 and 3 map to book, article and excerpt, the same values
            // UpdateDataSet writes back; any other value leaves all three unchecked.
            switch (br.ContentTypeID)
            {
                case 1: rbutBook.Checked = true; break;
                case 2: rbutArticle.Checked = true; break;
                case 3: rbutChapter.Checked = true; break;
                default: rbutArticle.Checked = rbutChapter.Checked = rbutBook.Checked = false; break;
            }

            chbIsInternetResource.Checked = br.WebSource;

            txtTitleBook.Text = br.Title;
            txtSubTitleBook.Text = br.SubTitle;
            txtVolume.Text = br.Volume;

            txtTitleArticle.Text = br.TitleArticle;
            txtSubTitleArticle.Text = br.SubTitleArticle;
            txtChapter.Text = br.Chapter;

            // Put author names in their box
            chbIsEditor.Checked = br.AuthorIsEditor;

            // Book and Article authors are prepended and the After types appended, in row order.
            // Example: rows Book A, Book B, BookAfter C give the lines B, A, C.
            BookData.Rel_Book_AuthorRow[] raRows = br.GetRel_Book_AuthorRows();
            foreach (BookData.Rel_Book_AuthorRow ar in raRows)
            {
                switch (ar.AuthorType)
                {
                    case (Int32)eAuthorType.Book:
                        if (!String.IsNullOrWhiteSpace(this.txtAuthorsBook.Text))
                        {
                            txtAuthorsBook.Text = ar.AuthorsRow.FullName + Environment.NewLine + txtAuthorsBook.Text;
                        }
                        else
                        {
                            this.txtAuthorsBook.Text = ar.AuthorsRow.FullName;
                        }
                        break;
                    case (Int32)eAuthorType.BookAfter:
                        if (!string.IsNullOrWhiteSpace(this.txtAuthorsBook.Text))
                        {
                            this.txtAuthorsBook.Text = this.txtAuthorsBook.Text + Environment.NewLine + ar.AuthorsRow.FullName;
                        }
                        else
                        {
                            this.txtAuthorsBook.Text = ar.AuthorsRow.FullName;
                        }
                        break;
                    case (Int32)eAuthorType.Article:
                        if (!String.IsNullOrWhiteSpace(this.txtAuthorsArticle.Text))
                        {
                            txtAuthorsArticle.Text = ar.AuthorsRow.FullName + Environment.NewLine + txtAuthorsArticle.Text;
                        }
                        else
                        {
                            this.txtAuthorsArticle.Text = ar.AuthorsRow.FullName;
                        }
                        break;
                    case (Int32)eAuthorType.ArticleAfter:
                        if (!string.IsNullOrWhiteSpace(this.txtAuthorsArticle.Text))
                        {
                            this.txtAuthorsArticle.Text = this.txtAuthorsArticle.Text + Environment.NewLine + ar.AuthorsRow.FullName;
                        }
                        else
                        {
                            this.txtAuthorsArticle.Text = ar.AuthorsRow.FullName;
                        }
                        break;
                    default:
                        // Unknown author types are reported but skipped, so the rest of the record
                        // still loads.
                        MessageBox.Show("Ungültiger Wert für Autorentyp: " + ar.AuthorType.ToString(), "Fehler in der Datenbank", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }

            txtInternetURL.Text = br.WebURI;
            txtWebsiteName.Text = br.WebsiteName;
            // Year 1 is DateTime.MinValue, which UpdateDataSet stores when there is no date; both
            // that and a non-web source show the picker's minimum as the no-date marker.
            if (br.WebLastQuery.Year == 1 || !br.WebSource)
            {
                this.dtpInternetDate.Value = DateTimePicker.MinimumDateTime;
            }
            else
            {
                this.dtpInternetDate.Value = br.WebLastQuery;
            }

            txtPublisher.Text = br.Publisher;
            txtPublishingPlace.Text = br.PublishingPlace;
            txtPublishingYear.Text = br.PublishingYear;
            txtISBN.Text = br.ISBN;
            txtPages.Text = br.Pages;
            txtPagesArticle.Text = br.PagesArticle;

            // Assumes IDs 1 to n map to list positions 0 to n-1. Example: CategoryID 3 with five
            // items selects index 2; CategoryID 0 gives index -1, meaning no selection. IDs above
            // the item count leave the selection unchanged.
            if (this.lbPublicationType.Items.Count >= br.CategoryID) lbPublicationType.SelectedIndex = br.CategoryID - 1;
            chbPrimarySource.Checked = br.PrimarySource;
            if (this.lbMediaTypes.Items.Count >= br.MediaTypeID) lbMediaTypes.SelectedIndex = br.MediaTypeID - 1;

            // Select languages (be sure to do this AFTER setting the DataSource so we know the check indices!)
            BookData.Rel_Book_LanguageRow[] rlRows = br.GetRel_Book_LanguageRows();
            if (rlRows.Length > 0)
            {
                // Each language row is matched against the bound items by ID and its first
                // matching index is checked; IDs not in the list are skipped silently.
                foreach (BookData.Rel_Book_LanguageRow rl in rlRows)
                {
                    for (Int32 i = 0; i < this.clbLanguages.Items.Count; i++)
                    {
                        if (((TELSAVEL.BaseLib.ValueItem<Int32>)this.clbLanguages.Items[i]).ID == rl.LanguageID)
                        {
                            this.clbLanguages.SetItemChecked(i, true);
                            break;
                        }
                    }
                }
            }

            // Select Keywords
            BookData.Rel_Book_KeywordRow[] rkRows = br.GetRel_Book_KeywordRows();
            if (rkRows.Length > 0)
            {
                foreach (BookData.Rel_Book_KeywordRow rk in rkRows)
                {
                    for (Int32 i = 0; i < this.clbKeywords.Items.Count; i++)
                    {
                        if (((TELSAVEL.BaseLib.ValueItem<Int32>)this.clbKeywords.Items[i]).ID == rk.KeywordID)
                        {
                            this.clbKeywords.SetItemChecked(i, true);
                            break;
                        }
                    }
                }
            }

            this.txtComments.Text = br.Comment;
            // Owner, location and lending data describe one physical copy, so a copy leaves these
            // fields at their reset values for the user to fill in.
            if (!this.mDoCopy)
            {
                this.cmbOwner.SelectedValue = br.OwnerID;
                // The read-only owner box shows the name even when the combo box is hidden for
                // users who cannot edit.
                this.txtOwner.Text = (br.OwnersRow != null) ? br.OwnersRow.FullName : string.Empty;
                this.txtLocation.Text = br.Location;
                this.chbLentTo.Checked = br.IsLent;
                this.txtLentTo.Text = br.LentTo;
            }
        }

        /// <summary>
        /// Recomputes enabling and colours from the current row, form input and user rights; it is
        /// called after every load, reset and focused title or owner change.
        /// </summary>
        private void SetControlStates()
        {
            // 0 stands for a new entry and never matches the first or last filtered ID, so both
            // move buttons stay enabled.
            Int32 id = this.mBooksRow != null ? this.mBooksRow.ID : 0;

            // A title and an owner choice are required; index 0 of the owner list does not count
            // as a choice.
            Boolean isValid = !string.IsNullOrWhiteSpace(this.txtTitleBook.Text) && this.cmbOwner.SelectedIndex > 0;
            Boolean canEdit = this.UserCanEditBook();

            if (this.mFilteredBooks != null && this.mFilteredBooks.Length > 0)
            {
                this.btnMovePrev.Enabled = (this.mFilteredBooks.First() != id);
                this.btnMoveNext.Enabled = (this.mFilteredBooks.Last() != id);
            }
            else
            {
                this.btnMovePrev.Enabled = false;
                this.btnMoveNext.Enabled = false;
            }

            this.btnSave.Enabled = isValid && canEdit;
            this.btnNextBook.Enabled = isValid && canEdit;
            this.btnOK.Enabled = isValid && canEdit;

            Color backColor = canEdit ? sBackColorActive : sBackColorReadOnly;
            Color foreColor = canEdit ? sForeColorActive : sForeColorReadOnly;

            this.pnlArea1.BackColor = backColor;
            this.lblArea1.BackColor = backColor;
            this.lblArea1.ForeColor = foreColor;
            this.grpDocumentType.Enabled = canEdit;
            this.chbIsInternetResource.Enabled = canEdit;

            this.pnlArea2.BackColor = backColor;
            this.lblArea2.BackColor = backColor;
            this.lblArea2.ForeColor = foreColor;
            // Covers TextBoxes placed directly in pnlArea2 and those one level down in its
            // sub-panels; the date picker is not a TextBox, so it is disabled separately below.
            foreach (Control c in this.pnlArea2.Controls)
            {
                TextBox tb = c as TextBox;
                if (tb != null)
                {
                    tb.ReadOnly = !canEdit;
                    continue;
                }
                foreach (Control cc in c.Controls)
                {
                    tb = cc as TextBox;
                    if (tb != null) tb.ReadOnly = !canEdit;
                }
            }
            this.dtpInternetDate.Enabled = canEdit;

            this.pnlArea3.BackColor = backColor;
            this.lblArea3.BackColor = backColor;
            this.lblArea3.ForeColor = foreColor;
            this.clbKeywords.Enabled = canEdit;

            this.pnlArea4.BackColor = backColor;
            this.lblArea4.BackColor = backColor;
            this.lblArea4.ForeColor = foreColor;
            this.lbPublicationType.Enabled = canEdit;
            this.lbMediaTypes.Enabled = canEdit;
            this.clbLanguages.Enabled = canEdit;
            this.chbPrimarySource.Enabled = canEdit;
            // Users without edit rights see the read-only txtOwner in its place, since both sit at
            // the same position.
            this.cmbOwner.Visible = canEdit;
            this.txtOwner.Enabled = canEdit;
            this.chbLentTo.Enabled = canEdit;
            this.txtLentTo.ReadOnly = !canEdit;
            this.txtComments.ReadOnly = !canEdit;
            this.txtLocation.ReadOnly = !canEdit;
        }

        /// <summary>
        /// Returns every input to its new-entry state; used before loading another book and after
        /// Save-and-new.
        /// </summary>
        private void ResetControls()
        {
            // Checking the book button fires rbutPublication_CheckedChanged, which hides the
            // article and chapter panels and repositions the lower panels.
            this.rbutBook.Checked = true;
            this.chbIsInternetResource.Checked = false;

            this.txtTitleBook.Text = String.Empty;
            this.txtSubTitleBook.Text = String.Empty;
            this.txtVolume.Text = String.Empty;
            this.txtTitleArticle.Text = String.Empty;
            this.txtSubTitleArticle.Text = String.Empty;
            this.txtChapter.Text = String.Empty;
            this.chbIsEditor.Checked = false;
            this.txtAuthorsBook.Text = String.Empty;
            this.txtAuthorsArticle.Text = String.Empty;
            // Stale author matches from a previous book must not reach the next UpdateDataSet.
            this.mFoundAuthors.Clear();

            this.txtInternetURL.Text = String.Empty;
            this.txtWebsiteName.Text = String.Empty;
            this.dtpInternetDate.Value = DateTimePicker.MinimumDateTime;

            this.txtPublisher.Text = String.Empty;
            this.txtPublishingPlace.Text = String.Empty;
            this.txtPublishingYear.Text = String.Empty;
            this.txtISBN.Text = String.Empty;
            this.txtPages.Text = String.Empty;
            this.txtPagesArticle.Text = String.Empty;
            this.lbPublicationType.SelectedIndex = -1;
            this.chbPrimarySource.Checked = false;
            this.lbMediaTypes.SelectedIndex = -1;

            this.clbKeywords.ClearSelected();
            // The checked indices are copied into a list first because unchecking an item changes
            // the collection being enumerated.
            foreach (int i in this.clbKeywords.CheckedIndices.Cast<int>().ToList()) this.clbKeywords.SetItemChecked(i, false);
            this.clbLanguages.ClearSelected();
            foreach (int i in this.clbLanguages.CheckedIndices.Cast<int>().ToList()) this.clbLanguages.SetItemChecked(i, false);
            this.txtComments.Text = String.Empty;

            this.cmbOwner.SelectedIndex = -1;
            this.txtOwner.Text = String.Empty;
            this.txtLocation.Text = String.Empty;
            this.chbLentTo.Checked = false;
            this.txtLentTo.Text = String.Empty;
        }

        /// <summary>
        /// Order matters: lacking CanEditOwnBooks denies everything, even with CanEditAllBooks;
        /// then CanEditAllBooks grants everything; a new entry is editable; a book without owner is
        /// not; otherwise the current user must be linked to the book's owner.
        /// </summary>
        private Boolean UserCanEditBook()
        {
            if (!BibEnvironment.CurrentUser.CanEditOwnBooks) return false;
            else if (BibEnvironment.CurrentUser.CanEditAllBooks) return true;
            else if (this.mBooksRow == null) return true;
            else if (this.mBooksRow.OwnersRow == null) return false;
            else
            {
                BookData.Rel_User_OwnerRow[] rRows = this.mBooksRow.OwnersRow.GetRel_User_OwnerRows();
                foreach (BookData.Rel_User_OwnerRow r in rRows)
                {
                    if (BibEnvironment.CurrentUser.IsUser(r.UsersRow)) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Writes the controls into mBooksRow, or into a new row that is added to the table at the
        /// end; relation rows are reconciled by position, updating paired rows, deleting surplus
        /// and adding missing ones.
        /// </summary>
        private void UpdateDataSet()
        {
            Int32 i;
            Int32 librssCount;

            BookData.BooksRow editedRow;
            // A new row gets its ID only once added; the relation helpers below still receive
            // editedRow.ID before AddBooksRow runs.
            if (this.mBooksRow == null) editedRow = this.mBookDataController.Books.NewBooksRow();
            else editedRow = this.mBooksRow;

            // If no radio button is checked, ContentTypeID keeps its previous value or the new
            // row's default.
            if (rbutBook.Checked) editedRow.ContentTypeID = 1;
            else if (rbutArticle.Checked) editedRow.ContentTypeID = 2;
            else if (rbutChapter.Checked) editedRow.ContentTypeID = 3;
            editedRow.WebSource = this.chbIsInternetResource.Checked;

            editedRow.Title = this.txtTitleBook.Text.Trim();
            editedRow.SubTitle = this.txtSubTitleBook.Text.Trim();
            editedRow.Volume = this.txtVolume.Text;
            editedRow.TitleArticle = this.txtTitleArticle.Text.Trim();
            editedRow.SubTitleArticle = this.txtSubTitleArticle.Text.Trim();
            editedRow.Chapter = this.txtChapter.Text.Trim();
            editedRow.AuthorIsEditor = this.chbIsEditor.Checked;

            // Authors --> authors marked as deleted are restored first
            BookData.Rel_Book_AuthorRow[] raRows = editedRow.GetRel_Book_AuthorRows();
            i = this.mFoundAuthors.Count;
            librssCount = raRows.Length;
            // Authors matched to rows flagged as deleted are revived by clearing their deletion
            // flag, deleting user and date, so the book does not link to a deleted author.
            foreach (AuthorInfo ai in this.mFoundAuthors)
            {
                if (ai.AuthorRow != null && ai.AuthorRow.Deleted)
                {
                    ai.AuthorRow.Deleted = false;
                    ai.AuthorRow.DeletedBy = 0;
                    ai.AuthorRow.DeleteDate = new DateTime(2000, 1, 1);
                }
            }
            // Pairs the j-th found author with the j-th existing relation row; when the IDs
            // differ, the row is repointed and its type and position overwritten. Example: 3 rows
            // and 2 found authors update two rows and delete the third.
            for (Int32 j = 0; j < Math.Min(i, librssCount); j++)
            {
                if (this.mFoundAuthors[j].AuthorRow.ID == raRows[j].AuthorID) continue;
                raRows[j].AuthorsRow = this.mFoundAuthors[j].AuthorRow;
                raRows[j].AuthorType = (Int32)this.mFoundAuthors[j].AuthorType;
                raRows[j].Position = this.mFoundAuthors[j].Position;
            }
            if (librssCount > i)
            {
                for (Int32 h = i; h < librssCount; h++) raRows[h].Delete();
            }
            else if (i > librssCount)
            {
                for (Int32 j = librssCount; j < i; j++)
                {
                    mBookDataController.AddAuthorToBook(editedRow.ID,
                    this.mFoundAuthors[j].AuthorRow.ID,
                    this.mFoundAuthors[j].AuthorType,
                    this.mFoundAuthors[j].Position);
                }
            }

            editedRow.WebURI = this.txtInternetURL.Text.Trim();
            editedRow.WebsiteName = this.txtWebsiteName.Text.Trim();
            // A picker at its minimum or a non-web source both store DateTime.MinValue, which
            // PopulateControls reads back as year 1 meaning no date.
            if (dtpInternetDate.Value == DateTimePicker.MinimumDateTime || !editedRow.WebSource) editedRow.WebLastQuery = DateTime.MinValue;
            else editedRow.WebLastQuery = this.dtpInternetDate.Value;

            editedRow.Publisher = this.txtPublisher.Text.Trim();
            editedRow.PublishingPlace = this.txtPublishingPlace.Text.Trim();
            editedRow.PublishingYear = this.txtPublishingYear.Text.Trim();
            editedRow.ISBN = this.txtISBN.Text.Trim();
            editedRow.Pages = this.txtPages.Text;
            editedRow.PagesArticle = this.txtPagesArticle.Text;
            // Convert.ToInt32 of a null SelectedValue gives 0, so an unselected genre or media
            // type is stored as ID 0.
            editedRow.CategoryID = Convert.ToInt32(lbPublicationType.SelectedValue);
            editedRow.MediaTypeID = Convert.ToInt32(lbMediaTypes.SelectedValue);
            editedRow.PrimarySource = chbPrimarySource.Checked;

            // Languages -> update existing, delete surplus, add missing
            BookData.Rel_Book_LanguageRow[] rlRows = editedRow.GetRel_Book_LanguageRows();
            // Checked items are taken in list order and paired by index with existing language
            // rows. Example: 2 rows and 3 checked languages compare or rewrite two rows and add
            // one through AddLanguageToBook.
            i = this.clbLanguages.CheckedItems.Count;
            librssCount = rlRows.Length;
            for (Int32 j = 0; j < Math.Min(i, librssCount); j++)
            {
                if (((TELSAVEL.BaseLib.ValueItem<Int32>)this.clbLanguages.CheckedItems[j]).ID == rlRows[j].LanguageID) continue;
                rlRows[j].LanguageID = ((TELSAVEL.BaseLib.ValueItem<Int32>)this.clbLanguages.CheckedItems[j]).ID;
            }
            if (librssCount > i)
            {
                for (Int32 j = i; j < librssCount; j++) rlRows[j].Delete();
            }
            else if (i > librssCount)
            {
                for (Int32 j = librssCount; j < i; j++)
                {
                    this.mBookDataController.AddLanguageToBook(editedRow.ID, ((TELSAVEL.BaseLib.ValueItem<Int32>)this.clbLanguages.CheckedItems[j]).ID);
                }
            }

            // Keywords -> update existing, delete surplus, add missing. This is a relation between books and keywords
            BookData.Rel_Book_KeywordRow[] rkRows = editedRow.GetRel_Book_KeywordRows();
            // Same positional pairing as languages, but an existing row is kept when its keyword
            // text equals the checked item's display text, and otherwise rewritten with the item's
            // ID.
            i = this.clbKeywords.CheckedItems.Count;
            librssCount = rkRows.Length;
            for (Int32 j = 0; j < Math.Min(i, librssCount); j++)
            {
                if (this.clbKeywords.CheckedItems[j].ToString() == rkRows[j].KeywordsRow.Keyword) continue;
                rkRows[j].KeywordID = ((TELSAVEL.BaseLib.ValueItem<Int32>)this.clbKeywords.CheckedItems[j]).ID;
            }
            if (librssCount > i)
            {
                for (Int32 j = i; j < librssCount; j++) rkRows[j].Delete();
            }
            else if (i > librssCount)
            {
                for (Int32 j = librssCount; j < i; j++)
                {
                    this.mBookDataController.AddKeywordToBook(editedRow.ID, ((TELSAVEL.BaseLib.ValueItem<Int32>)this.clbKeywords.CheckedItems[j]).ID);
                }
            }

            editedRow.Comment = this.txtComments.Text;
            // An unselected owner converts to 0, though SetControlStates keeps the save buttons
            // disabled until an owner past index 0 is chosen.
            editedRow.OwnerID = Convert.ToInt32(this.cmbOwner.SelectedValue);
            editedRow.Location = this.txtLocation.Text;
            editedRow.IsLent = this.chbLentTo.Checked;
            editedRow.LentTo = this.txtLentTo.Text;

            // Only new rows are added here; an edited row is already part of the table.
            if (this.mBooksRow == null) this.mBookDataController.Books.AddBooksRow(editedRow);
        }

        /// <summary>
        /// Resolves the author text into foundAuthors and creates any authors missing from the
        /// database, setting e.Cancel when the user declines or cancels the editor; callers must
        /// clear foundAuthors first.
        /// </summary>
        private void UpdateAuthors(CancelEventArgs e, List<AuthorInfo> foundAuthors)
        {
            // Check authors
            BindingList<AuthorInfo> newAuthors = new BindingList<AuthorInfo>(CheckAuthors(e, foundAuthors));

            // New authors must be created and stored in the database. When this happens, perform some additional data cleansing.
            if (!e.Cancel && newAuthors.Count > 0)
            {
                // Call GUI to enter author data
                EditAuthors(newAuthors, e);
                if (!e.Cancel)
                {
                    // Reloads the Authors table before adding rows so the new rows join the
                    // current database state.
                    this.mBookDataController.ReadAuthors(); // To update Authors table in dataset

                    // Add new author rows and save them to database
                    foreach (AuthorInfo nr in newAuthors)
                    {
                        BookData.AuthorsRow newAuthorRow = this.mBookDataController.Authors.NewAuthorsRow();
                        newAuthorRow.FirstName = nr.FirstName;
                        newAuthorRow.LastName = nr.LastName;
                        newAuthorRow.Title = nr.Title;
                        this.mBookDataController.Authors.AddAuthorsRow(newAuthorRow);
                        // Linking the AuthorInfo to its new row gives it an AuthorRow for
                        // UpdateDataSet to use when it rebuilds the book's author relations.
                        nr.AuthorRow = newAuthorRow;
                    }

                    // New authors are saved before the book, so the book's relations point at
                    // stored author rows.
                    this.mBookDataController.UpdateAuthors(BibEnvironment.CurrentUser.ID);
                }
            }
        }

        /// <summary>
        /// Passes both author boxes line by line to the controller and gets back the authors not
        /// yet in the database; a non-empty result triggers a yes/no prompt listing each name.
        /// </summary>
        private List<AuthorInfo> CheckAuthors(CancelEventArgs e, List<AuthorInfo> foundAuthors)
        {
            List<AuthorInfo> newAuthors;
            newAuthors = this.mBookDataController.CheckAuthors(foundAuthors, this.txtAuthorsBook.Lines, this.txtAuthorsArticle.Lines);

            if (newAuthors.Count > 0)
            {
                // Ask user if new authors should be created
                String Message = "Die folgenden Autoren sind in der Datenbank noch nicht vorhanden.\n";
                foreach (AuthorInfo a in newAuthors) Message += a.FullName + "\n";
                Message += "\nMöchten Sie diese Autoren jetzt anlegen?";
                DialogResult result = MessageBox.Show(this, Message, "Fehlende Autoren gefunden", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Any answer other than Yes cancels the save.
                if (result != DialogResult.Yes) e.Cancel = true;
            }

            return newAuthors;
        }

        /// <summary>
        /// Adds one parsed author line to the list; empty lines are skipped so blank lines in the
        /// text box produce no entries.
        /// </summary>
        private void AddAuthorInfoToList(List<AuthorInfo> foundAuthors, String line, eAuthorType type, Int32 position)
        {
            if (line.Length > 0)
            {
                AuthorInfo authorInfo = new AuthorInfo(line, type, position);
                foundAuthors.Add(authorInfo);
            }
        }

        /// <summary>
        /// Opens the author editor modally for the new authors; closing it with anything but OK
        /// cancels the save.
        /// </summary>
        private void EditAuthors(BindingList<AuthorInfo> newAuthors, CancelEventArgs e)
        {
            if (newAuthors.Count > 0)
            {
                FormManageAuthors fma = new FormManageAuthors(this.mBookDataController, newAuthors);
                fma.ShowDialog(this);
                if (fma.DialogResult != DialogResult.OK) e.Cancel = true;
            }
        }

        /// <summary>
        /// Linear search for the current book's position in the filtered list; returns -1 when it
        /// is not present or when the form shows a new entry, whose ID counts as 0.
        /// </summary>
        private Int32 GetBookIndex()
        {
            Int32 bookID = this.mBooksRow != null ? this.mBooksRow.ID : 0;
            for (Int32 i = 0; i < this.mFilteredBooks.Length; i++)
            {
                if (this.mFilteredBooks[i] == bookID) return i;
            }
            return -1;
        }

        /// <summary>
        /// Normalises the ISBN text before checking it: trims it, turns spaces into hyphens and
        /// lowercase x into X, so "12 34 x" is checked as "12-34-X". Empty input shows no message;
        /// the result message shows the trimmed text as typed.
        /// </summary>
        private void CheckISBN()
        {
            Int32 result = -1;
            String tmpISBN = this.txtISBN.Text;
            tmpISBN = tmpISBN.Trim();
            String isbnClean = tmpISBN.Replace(' ', '-');
            isbnClean = isbnClean.Replace('x', 'X');
            if (String.IsNullOrEmpty(isbnClean)) return;
            result = BookDataController.CheckISBN(isbnClean);
            HelperFunctions.ShowISBNCheckResult(result, tmpISBN);
        }

        /// <summary>
        /// Moves the publisher panel below whichever optional panel is visible: top 110 for a book,
        /// 155 below the chapter panel, 200 below the article panel, with the internet panel always
        /// 103 further down. Example: an article puts them at 200 and 303.
        /// </summary>
        private void PlacePanels()
        {
            Int32 top;
            if (this.rbutBook.Checked) top = 110;
            else if (this.rbutChapter.Checked) top = 155;
            else top = 200;
            this.pnlArea2Publisher.Top = top;
            this.pnlArea2Internet.Top = top + 103;
        }
        #endregion

        #region Windows Form Designer-Code
        // Required method for designer support - do not modify the contents with the code editor
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpDocumentType = new System.Windows.Forms.GroupBox();
            this.hlbExcerpt = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbArticle = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbBook = new TELSAVEL.HelpLib.HelpLabel();
            this.rbutChapter = new System.Windows.Forms.RadioButton();
            this.rbutArticle = new System.Windows.Forms.RadioButton();
            this.rbutBook = new System.Windows.Forms.RadioButton();
            this.chbIsInternetResource = new System.Windows.Forms.CheckBox();
            this.pnlArea1 = new System.Windows.Forms.Panel();
            this.hlbIsInternetResource = new TELSAVEL.HelpLib.HelpLabel();
            this.lblArea1 = new System.Windows.Forms.Label();
            this.pnlArea2 = new System.Windows.Forms.Panel();
            this.hlbIsEditor = new TELSAVEL.HelpLib.HelpLabel();
            this.pnlBookAddedInfo = new System.Windows.Forms.Panel();
            this.lblBookAddedInfo = new System.Windows.Forms.Label();
            this.txtVolume = new System.Windows.Forms.TextBox();
            this.lblVolume = new System.Windows.Forms.Label();
            this.pnlArea2Publisher = new System.Windows.Forms.Panel();
            this.txtPagesArticle = new System.Windows.Forms.TextBox();
            this.lblPagesArticle = new System.Windows.Forms.Label();
            this.txtPages = new System.Windows.Forms.TextBox();
            this.lblPages = new System.Windows.Forms.Label();
            this.txtISBN = new System.Windows.Forms.TextBox();
            this.lblISBN = new System.Windows.Forms.Label();
            this.txtPublishingYear = new System.Windows.Forms.TextBox();
            this.lblPublishingYear = new System.Windows.Forms.Label();
            this.txtPublishingPlace = new System.Windows.Forms.TextBox();
            this.lblPublishingPlace = new System.Windows.Forms.Label();
            this.txtPublisher = new System.Windows.Forms.TextBox();
            this.lblPublisher = new System.Windows.Forms.Label();
            this.hlbPublisher = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbPublishingPlace = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbPublishingYear = new TELSAVEL.HelpLib.HelpLabel();
            this.pnlArea2Internet = new System.Windows.Forms.Panel();
            this.lblWebsiteName = new System.Windows.Forms.Label();
            this.txtWebsiteName = new System.Windows.Forms.TextBox();
            this.lblInternetURL = new System.Windows.Forms.Label();
            this.dtpInternetDate = new System.Windows.Forms.DateTimePicker();
            this.txtInternetURL = new System.Windows.Forms.TextBox();
            this.lblInternetDate = new System.Windows.Forms.Label();
            this.hlbInternetURL = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbInternetDate = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbWebsiteName = new TELSAVEL.HelpLib.HelpLabel();
            this.chbIsEditor = new System.Windows.Forms.CheckBox();
            this.lblAuthorsBook = new System.Windows.Forms.Label();
            this.txtAuthorsBook = new System.Windows.Forms.TextBox();
            this.txtSubTitleBook = new System.Windows.Forms.TextBox();
            this.txtTitleBook = new System.Windows.Forms.TextBox();
            this.lblSubTitleBook = new System.Windows.Forms.Label();
            this.lblTitleBook = new System.Windows.Forms.Label();
            this.lblArea2 = new System.Windows.Forms.Label();
            this.pnlArea2Chapter = new System.Windows.Forms.Panel();
            this.lblChapter = new System.Windows.Forms.Label();
            this.txtChapter = new System.Windows.Forms.TextBox();
            this.hlbExcerptDescription = new TELSAVEL.HelpLib.HelpLabel();
            this.pnlArea2Article = new System.Windows.Forms.Panel();
            this.lblAuthorsArticle = new System.Windows.Forms.Label();
            this.txtAuthorsArticle = new System.Windows.Forms.TextBox();
            this.txtSubTitleArticle = new System.Windows.Forms.TextBox();
            this.lblSubTitleArticle = new System.Windows.Forms.Label();
            this.lblTitleArticle = new System.Windows.Forms.Label();
            this.txtTitleArticle = new System.Windows.Forms.TextBox();
            this.hlbTitleBook = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbVolume = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbSubTitleBook = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbAuthorsBook = new TELSAVEL.HelpLib.HelpLabel();
            this.pnlArea4 = new System.Windows.Forms.Panel();
            this.txtLentTo = new System.Windows.Forms.TextBox();
            this.chbLentTo = new System.Windows.Forms.CheckBox();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.lblOwner = new System.Windows.Forms.Label();
            this.cmbOwner = new System.Windows.Forms.ComboBox();
            this.chbPrimarySource = new System.Windows.Forms.CheckBox();
            this.lbPublicationType = new System.Windows.Forms.ListBox();
            this.lblPublicationType = new System.Windows.Forms.Label();
            this.lbMediaTypes = new System.Windows.Forms.ListBox();
            this.clbLanguages = new System.Windows.Forms.CheckedListBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lblMediaTypes = new System.Windows.Forms.Label();
            this.lblArea4 = new System.Windows.Forms.Label();
            this.txtOwner = new System.Windows.Forms.TextBox();
            this.hlbLanguage = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbMediaTypes = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbGenre = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbLocation = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbComment = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbLentTo = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbOwner = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbPrimarySource = new TELSAVEL.HelpLib.HelpLabel();
            this.clbKeywords = new System.Windows.Forms.CheckedListBox();
            this.lblKeywords = new System.Windows.Forms.Label();
            this.btnNextBook = new System.Windows.Forms.Button();
            this.pnlArea3 = new System.Windows.Forms.Panel();
            this.lblArea3 = new System.Windows.Forms.Label();
            this.hlbKeywords = new TELSAVEL.HelpLib.HelpLabel();
            this.pnlMoveButtons = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnMoveNext = new System.Windows.Forms.Button();
            this.btnMovePrev = new System.Windows.Forms.Button();
            this.hlbOK = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbNextBook = new TELSAVEL.HelpLib.HelpLabel();
            this.grpDocumentType.SuspendLayout();
            this.pnlArea1.SuspendLayout();
            this.pnlArea2.SuspendLayout();
            this.pnlBookAddedInfo.SuspendLayout();
            this.pnlArea2Publisher.SuspendLayout();
            this.pnlArea2Internet.SuspendLayout();
            this.pnlArea2Chapter.SuspendLayout();
            this.pnlArea2Article.SuspendLayout();
            this.pnlArea4.SuspendLayout();
            this.pnlArea3.SuspendLayout();
            this.pnlMoveButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnCancel.Location = new System.Drawing.Point(407, 654);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(113, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnOK.Location = new System.Drawing.Point(812, 654);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(185, 30);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "Speichern und schließen";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // grpDocumentType
            // 
            this.grpDocumentType.Controls.Add(this.hlbExcerpt);
            this.grpDocumentType.Controls.Add(this.hlbArticle);
            this.grpDocumentType.Controls.Add(this.hlbBook);
            this.grpDocumentType.Controls.Add(this.rbutChapter);
            this.grpDocumentType.Controls.Add(this.rbutArticle);
            this.grpDocumentType.Controls.Add(this.rbutBook);
            this.grpDocumentType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.grpDocumentType.Location = new System.Drawing.Point(38, 7);
            this.grpDocumentType.Name = "grpDocumentType";
            this.grpDocumentType.Size = new System.Drawing.Size(144, 90);
            this.grpDocumentType.TabIndex = 1;
            this.grpDocumentType.TabStop = false;
            this.grpDocumentType.Text = "Publikation *";
            // 
            // hlbExcerpt
            // 
            this.hlbExcerpt.AutoSize = true;
            this.hlbExcerpt.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbExcerpt.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbExcerpt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbExcerpt.HelpID = "Excerpt";
            this.hlbExcerpt.Location = new System.Drawing.Point(121, 66);
            this.hlbExcerpt.Name = "hlbExcerpt";
            this.hlbExcerpt.Size = new System.Drawing.Size(19, 19);
            this.hlbExcerpt.TabIndex = 4;
            // 
            // hlbArticle
            // 
            this.hlbArticle.AutoSize = true;
            this.hlbArticle.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbArticle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbArticle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbArticle.HelpID = "Article";
            this.hlbArticle.Location = new System.Drawing.Point(121, 44);
            this.hlbArticle.Name = "hlbArticle";
            this.hlbArticle.Size = new System.Drawing.Size(19, 19);
            this.hlbArticle.TabIndex = 3;
            // 
            // hlbBook
            // 
            this.hlbBook.AutoSize = true;
            this.hlbBook.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbBook.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbBook.HelpID = "Book";
            this.hlbBook.Location = new System.Drawing.Point(121, 22);
            this.hlbBook.Name = "hlbBook";
            this.hlbBook.Size = new System.Drawing.Size(19, 19);
            this.hlbBook.TabIndex = 2;
            // 
            // rbutChapter
            // 
            this.rbutChapter.AutoSize = true;
            this.rbutChapter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.rbutChapter.Location = new System.Drawing.Point(6, 64);
            this.rbutChapter.Name = "rbutChapter";
            this.rbutChapter.Size = new System.Drawing.Size(65, 19);
            this.rbutChapter.TabIndex = 2;
            this.rbutChapter.Text = "Auszug";
            this.rbutChapter.UseVisualStyleBackColor = true;
            this.rbutChapter.CheckedChanged += new System.EventHandler(this.rbutPublication_CheckedChanged);
            // 
            // rbutArticle
            // 
            this.rbutArticle.AutoSize = true;
            this.rbutArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.rbutArticle.Location = new System.Drawing.Point(6, 42);
            this.rbutArticle.Name = "rbutArticle";
            this.rbutArticle.Size = new System.Drawing.Size(58, 19);
            this.rbutArticle.TabIndex = 1;
            this.rbutArticle.Text = "Artikel";
            this.rbutArticle.UseVisualStyleBackColor = true;
            this.rbutArticle.CheckedChanged += new System.EventHandler(this.rbutPublication_CheckedChanged);
            // 
            // rbutBook
            // 
            this.rbutBook.AutoSize = true;
            this.rbutBook.Checked = true;
            this.rbutBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.rbutBook.Location = new System.Drawing.Point(6, 20);
            this.rbutBook.Name = "rbutBook";
            this.rbutBook.Size = new System.Drawing.Size(118, 19);
            this.rbutBook.TabIndex = 0;
            this.rbutBook.TabStop = true;
            this.rbutBook.Text = "Komplettes Buch";
            this.rbutBook.UseVisualStyleBackColor = true;
            this.rbutBook.CheckedChanged += new System.EventHandler(this.rbutPublication_CheckedChanged);
            // 
            // chbIsInternetResource
            // 
            this.chbIsInternetResource.AutoSize = true;
            this.chbIsInternetResource.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chbIsInternetResource.Location = new System.Drawing.Point(44, 104);
            this.chbIsInternetResource.Name = "chbIsInternetResource";
            this.chbIsInternetResource.Size = new System.Drawing.Size(107, 19);
            this.chbIsInternetResource.TabIndex = 2;
            this.chbIsInternetResource.Text = "Internet-Quelle";
            this.chbIsInternetResource.UseVisualStyleBackColor = true;
            this.chbIsInternetResource.CheckedChanged += new System.EventHandler(this.chbIsInternetResource_CheckedChanged);
            // 
            // pnlArea1
            // 
            this.pnlArea1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(235)))), ((int)(((byte)(242)))));
            this.pnlArea1.Controls.Add(this.hlbIsInternetResource);
            this.pnlArea1.Controls.Add(this.lblArea1);
            this.pnlArea1.Controls.Add(this.chbIsInternetResource);
            this.pnlArea1.Controls.Add(this.grpDocumentType);
            this.pnlArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pnlArea1.Location = new System.Drawing.Point(8, 8);
            this.pnlArea1.Name = "pnlArea1";
            this.pnlArea1.Size = new System.Drawing.Size(220, 142);
            this.pnlArea1.TabIndex = 0;
            // 
            // hlbIsInternetResource
            // 
            this.hlbIsInternetResource.AutoSize = true;
            this.hlbIsInternetResource.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbIsInternetResource.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbIsInternetResource.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbIsInternetResource.HelpID = "IsInternetResource";
            this.hlbIsInternetResource.Location = new System.Drawing.Point(159, 102);
            this.hlbIsInternetResource.Name = "hlbIsInternetResource";
            this.hlbIsInternetResource.Size = new System.Drawing.Size(19, 19);
            this.hlbIsInternetResource.TabIndex = 5;
            // 
            // lblArea1
            // 
            this.lblArea1.AutoSize = true;
            this.lblArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(235)))), ((int)(((byte)(242)))));
            this.lblArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold);
            this.lblArea1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(163)))), ((int)(((byte)(198)))));
            this.lblArea1.Location = new System.Drawing.Point(0, 2);
            this.lblArea1.Name = "lblArea1";
            this.lblArea1.Size = new System.Drawing.Size(43, 46);
            this.lblArea1.TabIndex = 0;
            this.lblArea1.Text = "1";
            // 
            // pnlArea2
            // 
            this.pnlArea2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlArea2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(235)))), ((int)(((byte)(242)))));
            this.pnlArea2.Controls.Add(this.hlbIsEditor);
            this.pnlArea2.Controls.Add(this.pnlBookAddedInfo);
            this.pnlArea2.Controls.Add(this.txtVolume);
            this.pnlArea2.Controls.Add(this.lblVolume);
            this.pnlArea2.Controls.Add(this.pnlArea2Publisher);
            this.pnlArea2.Controls.Add(this.pnlArea2Internet);
            this.pnlArea2.Controls.Add(this.chbIsEditor);
            this.pnlArea2.Controls.Add(this.lblAuthorsBook);
            this.pnlArea2.Controls.Add(this.txtAuthorsBook);
            this.pnlArea2.Controls.Add(this.txtSubTitleBook);
            this.pnlArea2.Controls.Add(this.txtTitleBook);
            this.pnlArea2.Controls.Add(this.lblSubTitleBook);
            this.pnlArea2.Controls.Add(this.lblTitleBook);
            this.pnlArea2.Controls.Add(this.lblArea2);
            this.pnlArea2.Controls.Add(this.pnlArea2Chapter);
            this.pnlArea2.Controls.Add(this.pnlArea2Article);
            this.pnlArea2.Controls.Add(this.hlbTitleBook);
            this.pnlArea2.Controls.Add(this.hlbVolume);
            this.pnlArea2.Controls.Add(this.hlbSubTitleBook);
            this.pnlArea2.Controls.Add(this.hlbAuthorsBook);
            this.pnlArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pnlArea2.Location = new System.Drawing.Point(239, 8);
            this.pnlArea2.Name = "pnlArea2";
            this.pnlArea2.Size = new System.Drawing.Size(759, 395);
            this.pnlArea2.TabIndex = 1;
            // 
            // hlbIsEditor
            // 
            this.hlbIsEditor.AutoSize = true;
            this.hlbIsEditor.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbIsEditor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbIsEditor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbIsEditor.HelpID = "IsEditor";
            this.hlbIsEditor.Location = new System.Drawing.Point(564, 78);
            this.hlbIsEditor.Name = "hlbIsEditor";
            this.hlbIsEditor.Size = new System.Drawing.Size(19, 19);
            this.hlbIsEditor.TabIndex = 17;
            // 
            // pnlBookAddedInfo
            // 
            this.pnlBookAddedInfo.BackColor = System.Drawing.Color.Honeydew;
            this.pnlBookAddedInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBookAddedInfo.Controls.Add(this.lblBookAddedInfo);
            this.pnlBookAddedInfo.Location = new System.Drawing.Point(140, 296);
            this.pnlBookAddedInfo.Name = "pnlBookAddedInfo";
            this.pnlBookAddedInfo.Size = new System.Drawing.Size(427, 42);
            this.pnlBookAddedInfo.TabIndex = 6;
            this.pnlBookAddedInfo.Visible = false;
            // 
            // lblBookAddedInfo
            // 
            this.lblBookAddedInfo.AutoSize = true;
            this.lblBookAddedInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblBookAddedInfo.ForeColor = System.Drawing.Color.Green;
            this.lblBookAddedInfo.Location = new System.Drawing.Point(92, 12);
            this.lblBookAddedInfo.Name = "lblBookAddedInfo";
            this.lblBookAddedInfo.Size = new System.Drawing.Size(232, 17);
            this.lblBookAddedInfo.TabIndex = 0;
            this.lblBookAddedInfo.Text = "Die Daten wurden gespeichert.";
            // 
            // txtVolume
            // 
            this.txtVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtVolume.Location = new System.Drawing.Point(342, 70);
            this.txtVolume.MaxLength = 24;
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.Size = new System.Drawing.Size(97, 21);
            this.txtVolume.TabIndex = 6;
            // 
            // lblVolume
            // 
            this.lblVolume.AutoSize = true;
            this.lblVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblVolume.Location = new System.Drawing.Point(339, 52);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(36, 15);
            this.lblVolume.TabIndex = 5;
            this.lblVolume.Text = "Band";
            // 
            // pnlArea2Publisher
            // 
            this.pnlArea2Publisher.Controls.Add(this.txtPagesArticle);
            this.pnlArea2Publisher.Controls.Add(this.lblPagesArticle);
            this.pnlArea2Publisher.Controls.Add(this.txtPages);
            this.pnlArea2Publisher.Controls.Add(this.lblPages);
            this.pnlArea2Publisher.Controls.Add(this.txtISBN);
            this.pnlArea2Publisher.Controls.Add(this.lblISBN);
            this.pnlArea2Publisher.Controls.Add(this.txtPublishingYear);
            this.pnlArea2Publisher.Controls.Add(this.lblPublishingYear);
            this.pnlArea2Publisher.Controls.Add(this.txtPublishingPlace);
            this.pnlArea2Publisher.Controls.Add(this.lblPublishingPlace);
            this.pnlArea2Publisher.Controls.Add(this.txtPublisher);
            this.pnlArea2Publisher.Controls.Add(this.lblPublisher);
            this.pnlArea2Publisher.Controls.Add(this.hlbPublisher);
            this.pnlArea2Publisher.Controls.Add(this.hlbPublishingPlace);
            this.pnlArea2Publisher.Controls.Add(this.hlbPublishingYear);
            this.pnlArea2Publisher.Location = new System.Drawing.Point(0, 200);
            this.pnlArea2Publisher.Name = "pnlArea2Publisher";
            this.pnlArea2Publisher.Size = new System.Drawing.Size(759, 90);
            this.pnlArea2Publisher.TabIndex = 11;
            // 
            // txtPagesArticle
            // 
            this.txtPagesArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtPagesArticle.Location = new System.Drawing.Point(606, 63);
            this.txtPagesArticle.MaxLength = 24;
            this.txtPagesArticle.Name = "txtPagesArticle";
            this.txtPagesArticle.Size = new System.Drawing.Size(130, 21);
            this.txtPagesArticle.TabIndex = 11;
            this.txtPagesArticle.Visible = false;
            // 
            // lblPagesArticle
            // 
            this.lblPagesArticle.AutoSize = true;
            this.lblPagesArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPagesArticle.Location = new System.Drawing.Point(603, 45);
            this.lblPagesArticle.Name = "lblPagesArticle";
            this.lblPagesArticle.Size = new System.Drawing.Size(150, 15);
            this.lblPagesArticle.TabIndex = 10;
            this.lblPagesArticle.Text = "Seitenzahl Artikel / Auszug";
            this.lblPagesArticle.Visible = false;
            // 
            // txtPages
            // 
            this.txtPages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtPages.Location = new System.Drawing.Point(606, 20);
            this.txtPages.MaxLength = 24;
            this.txtPages.Name = "txtPages";
            this.txtPages.Size = new System.Drawing.Size(130, 21);
            this.txtPages.TabIndex = 9;
            // 
            // lblPages
            // 
            this.lblPages.AutoSize = true;
            this.lblPages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPages.Location = new System.Drawing.Point(603, 2);
            this.lblPages.Name = "lblPages";
            this.lblPages.Size = new System.Drawing.Size(120, 15);
            this.lblPages.TabIndex = 8;
            this.lblPages.Text = "Umfang (Seitenzahl)";
            // 
            // txtISBN
            // 
            this.txtISBN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtISBN.Location = new System.Drawing.Point(460, 63);
            this.txtISBN.MaxLength = 18;
            this.txtISBN.Name = "txtISBN";
            this.txtISBN.Size = new System.Drawing.Size(130, 21);
            this.txtISBN.TabIndex = 7;
            this.txtISBN.DoubleClick += new System.EventHandler(this.txtISBN_DoubleClick);
            // 
            // lblISBN
            // 
            this.lblISBN.AutoSize = true;
            this.lblISBN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblISBN.Location = new System.Drawing.Point(457, 45);
            this.lblISBN.Name = "lblISBN";
            this.lblISBN.Size = new System.Drawing.Size(72, 15);
            this.lblISBN.TabIndex = 6;
            this.lblISBN.Text = "ISBN / ISSN";
            // 
            // txtPublishingYear
            // 
            this.txtPublishingYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtPublishingYear.Location = new System.Drawing.Point(460, 20);
            this.txtPublishingYear.MaxLength = 4;
            this.txtPublishingYear.Name = "txtPublishingYear";
            this.txtPublishingYear.Size = new System.Drawing.Size(130, 21);
            this.txtPublishingYear.TabIndex = 5;
            // 
            // lblPublishingYear
            // 
            this.lblPublishingYear.AutoSize = true;
            this.lblPublishingYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPublishingYear.Location = new System.Drawing.Point(457, 2);
            this.lblPublishingYear.Name = "lblPublishingYear";
            this.lblPublishingYear.Size = new System.Drawing.Size(31, 15);
            this.lblPublishingYear.TabIndex = 4;
            this.lblPublishingYear.Text = "Jahr";
            // 
            // txtPublishingPlace
            // 
            this.txtPublishingPlace.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtPublishingPlace.Location = new System.Drawing.Point(47, 63);
            this.txtPublishingPlace.MaxLength = 64;
            this.txtPublishingPlace.Name = "txtPublishingPlace";
            this.txtPublishingPlace.Size = new System.Drawing.Size(392, 21);
            this.txtPublishingPlace.TabIndex = 3;
            // 
            // lblPublishingPlace
            // 
            this.lblPublishingPlace.AutoSize = true;
            this.lblPublishingPlace.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPublishingPlace.Location = new System.Drawing.Point(44, 45);
            this.lblPublishingPlace.Name = "lblPublishingPlace";
            this.lblPublishingPlace.Size = new System.Drawing.Size(23, 15);
            this.lblPublishingPlace.TabIndex = 2;
            this.lblPublishingPlace.Text = "Ort";
            // 
            // txtPublisher
            // 
            this.txtPublisher.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtPublisher.Location = new System.Drawing.Point(47, 20);
            this.txtPublisher.MaxLength = 64;
            this.txtPublisher.Name = "txtPublisher";
            this.txtPublisher.Size = new System.Drawing.Size(392, 21);
            this.txtPublisher.TabIndex = 1;
            // 
            // lblPublisher
            // 
            this.lblPublisher.AutoSize = true;
            this.lblPublisher.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPublisher.Location = new System.Drawing.Point(44, 2);
            this.lblPublisher.Name = "lblPublisher";
            this.lblPublisher.Size = new System.Drawing.Size(42, 15);
            this.lblPublisher.TabIndex = 0;
            this.lblPublisher.Text = "Verlag";
            // 
            // hlbPublisher
            // 
            this.hlbPublisher.AutoSize = true;
            this.hlbPublisher.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbPublisher.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbPublisher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbPublisher.HelpID = "Publisher";
            this.hlbPublisher.Location = new System.Drawing.Point(420, 2);
            this.hlbPublisher.Name = "hlbPublisher";
            this.hlbPublisher.Size = new System.Drawing.Size(19, 19);
            this.hlbPublisher.TabIndex = 18;
            // 
            // hlbPublishingPlace
            // 
            this.hlbPublishingPlace.AutoSize = true;
            this.hlbPublishingPlace.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbPublishingPlace.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbPublishingPlace.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbPublishingPlace.HelpID = "PublishingPlace";
            this.hlbPublishingPlace.Location = new System.Drawing.Point(420, 45);
            this.hlbPublishingPlace.Name = "hlbPublishingPlace";
            this.hlbPublishingPlace.Size = new System.Drawing.Size(19, 19);
            this.hlbPublishingPlace.TabIndex = 19;
            // 
            // hlbPublishingYear
            // 
            this.hlbPublishingYear.AutoSize = true;
            this.hlbPublishingYear.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbPublishingYear.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbPublishingYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbPublishingYear.HelpID = "PublishingYear";
            this.hlbPublishingYear.Location = new System.Drawing.Point(571, 2);
            this.hlbPublishingYear.Name = "hlbPublishingYear";
            this.hlbPublishingYear.Size = new System.Drawing.Size(19, 19);
            this.hlbPublishingYear.TabIndex = 20;
            // 
            // pnlArea2Internet
            // 
            this.pnlArea2Internet.Controls.Add(this.lblWebsiteName);
            this.pnlArea2Internet.Controls.Add(this.txtWebsiteName);
            this.pnlArea2Internet.Controls.Add(this.lblInternetURL);
            this.pnlArea2Internet.Controls.Add(this.dtpInternetDate);
            this.pnlArea2Internet.Controls.Add(this.txtInternetURL);
            this.pnlArea2Internet.Controls.Add(this.lblInternetDate);
            this.pnlArea2Internet.Controls.Add(this.hlbInternetURL);
            this.pnlArea2Internet.Controls.Add(this.hlbInternetDate);
            this.pnlArea2Internet.Controls.Add(this.hlbWebsiteName);
            this.pnlArea2Internet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pnlArea2Internet.Location = new System.Drawing.Point(0, 303);
            this.pnlArea2Internet.Name = "pnlArea2Internet";
            this.pnlArea2Internet.Size = new System.Drawing.Size(759, 90);
            this.pnlArea2Internet.TabIndex = 12;
            this.pnlArea2Internet.Visible = false;
            // 
            // lblWebsiteName
            // 
            this.lblWebsiteName.AutoSize = true;
            this.lblWebsiteName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblWebsiteName.Location = new System.Drawing.Point(44, 45);
            this.lblWebsiteName.Name = "lblWebsiteName";
            this.lblWebsiteName.Size = new System.Drawing.Size(116, 15);
            this.lblWebsiteName.TabIndex = 2;
            this.lblWebsiteName.Text = "Name der Webseite";
            // 
            // txtWebsiteName
            // 
            this.txtWebsiteName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtWebsiteName.Location = new System.Drawing.Point(47, 63);
            this.txtWebsiteName.MaxLength = 128;
            this.txtWebsiteName.Name = "txtWebsiteName";
            this.txtWebsiteName.Size = new System.Drawing.Size(392, 21);
            this.txtWebsiteName.TabIndex = 3;
            // 
            // lblInternetURL
            // 
            this.lblInternetURL.AutoSize = true;
            this.lblInternetURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblInternetURL.Location = new System.Drawing.Point(44, 2);
            this.lblInternetURL.Name = "lblInternetURL";
            this.lblInternetURL.Size = new System.Drawing.Size(218, 15);
            this.lblInternetURL.TabIndex = 0;
            this.lblInternetURL.Text = "URL der Quelle (mit http:// bzw. https://)";
            // 
            // dtpInternetDate
            // 
            this.dtpInternetDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dtpInternetDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInternetDate.Location = new System.Drawing.Point(460, 20);
            this.dtpInternetDate.Name = "dtpInternetDate";
            this.dtpInternetDate.Size = new System.Drawing.Size(144, 21);
            this.dtpInternetDate.TabIndex = 5;
            // 
            // txtInternetURL
            // 
            this.txtInternetURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtInternetURL.Location = new System.Drawing.Point(47, 20);
            this.txtInternetURL.MaxLength = 256;
            this.txtInternetURL.Name = "txtInternetURL";
            this.txtInternetURL.Size = new System.Drawing.Size(392, 21);
            this.txtInternetURL.TabIndex = 1;
            // 
            // lblInternetDate
            // 
            this.lblInternetDate.AutoSize = true;
            this.lblInternetDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblInternetDate.Location = new System.Drawing.Point(457, 2);
            this.lblInternetDate.Name = "lblInternetDate";
            this.lblInternetDate.Size = new System.Drawing.Size(126, 15);
            this.lblInternetDate.TabIndex = 4;
            this.lblInternetDate.Text = "Zuletzt abgerufen am:";
            // 
            // hlbInternetURL
            // 
            this.hlbInternetURL.AutoSize = true;
            this.hlbInternetURL.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbInternetURL.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbInternetURL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbInternetURL.HelpID = "InternetURL";
            this.hlbInternetURL.Location = new System.Drawing.Point(420, 2);
            this.hlbInternetURL.Name = "hlbInternetURL";
            this.hlbInternetURL.Size = new System.Drawing.Size(19, 19);
            this.hlbInternetURL.TabIndex = 6;
            // 
            // hlbInternetDate
            // 
            this.hlbInternetDate.AutoSize = true;
            this.hlbInternetDate.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbInternetDate.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbInternetDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbInternetDate.HelpID = "InternetDate";
            this.hlbInternetDate.Location = new System.Drawing.Point(585, 2);
            this.hlbInternetDate.Name = "hlbInternetDate";
            this.hlbInternetDate.Size = new System.Drawing.Size(19, 19);
            this.hlbInternetDate.TabIndex = 7;
            // 
            // hlbWebsiteName
            // 
            this.hlbWebsiteName.AutoSize = true;
            this.hlbWebsiteName.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbWebsiteName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbWebsiteName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbWebsiteName.HelpID = "WebsiteName";
            this.hlbWebsiteName.Location = new System.Drawing.Point(420, 45);
            this.hlbWebsiteName.Name = "hlbWebsiteName";
            this.hlbWebsiteName.Size = new System.Drawing.Size(19, 19);
            this.hlbWebsiteName.TabIndex = 8;
            // 
            // chbIsEditor
            // 
            this.chbIsEditor.AutoSize = true;
            this.chbIsEditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chbIsEditor.Location = new System.Drawing.Point(460, 77);
            this.chbIsEditor.Name = "chbIsEditor";
            this.chbIsEditor.Size = new System.Drawing.Size(98, 19);
            this.chbIsEditor.TabIndex = 9;
            this.chbIsEditor.Text = "Herausgeber";
            this.chbIsEditor.UseVisualStyleBackColor = true;
            // 
            // lblAuthorsBook
            // 
            this.lblAuthorsBook.AutoSize = true;
            this.lblAuthorsBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAuthorsBook.Location = new System.Drawing.Point(457, 7);
            this.lblAuthorsBook.Name = "lblAuthorsBook";
            this.lblAuthorsBook.Size = new System.Drawing.Size(177, 15);
            this.lblAuthorsBook.TabIndex = 7;
            this.lblAuthorsBook.Text = "Autoren (Nachname, Vorname)";
            // 
            // txtAuthorsBook
            // 
            this.txtAuthorsBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtAuthorsBook.Location = new System.Drawing.Point(460, 25);
            this.txtAuthorsBook.Multiline = true;
            this.txtAuthorsBook.Name = "txtAuthorsBook";
            this.txtAuthorsBook.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAuthorsBook.Size = new System.Drawing.Size(276, 51);
            this.txtAuthorsBook.TabIndex = 8;
            // 
            // txtSubTitleBook
            // 
            this.txtSubTitleBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtSubTitleBook.Location = new System.Drawing.Point(47, 70);
            this.txtSubTitleBook.MaxLength = 128;
            this.txtSubTitleBook.Name = "txtSubTitleBook";
            this.txtSubTitleBook.Size = new System.Drawing.Size(280, 21);
            this.txtSubTitleBook.TabIndex = 4;
            // 
            // txtTitleBook
            // 
            this.txtTitleBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtTitleBook.Location = new System.Drawing.Point(47, 25);
            this.txtTitleBook.MaxLength = 128;
            this.txtTitleBook.Name = "txtTitleBook";
            this.txtTitleBook.Size = new System.Drawing.Size(392, 21);
            this.txtTitleBook.TabIndex = 2;
            this.txtTitleBook.TextChanged += new System.EventHandler(this.txtTitleBook_TextChanged);
            // 
            // lblSubTitleBook
            // 
            this.lblSubTitleBook.AutoSize = true;
            this.lblSubTitleBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSubTitleBook.Location = new System.Drawing.Point(44, 52);
            this.lblSubTitleBook.Name = "lblSubTitleBook";
            this.lblSubTitleBook.Size = new System.Drawing.Size(56, 15);
            this.lblSubTitleBook.TabIndex = 3;
            this.lblSubTitleBook.Text = "Untertitel";
            // 
            // lblTitleBook
            // 
            this.lblTitleBook.AutoSize = true;
            this.lblTitleBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblTitleBook.Location = new System.Drawing.Point(44, 7);
            this.lblTitleBook.Name = "lblTitleBook";
            this.lblTitleBook.Size = new System.Drawing.Size(215, 15);
            this.lblTitleBook.TabIndex = 1;
            this.lblTitleBook.Text = "Titel des Buchs / der Zeitschrift *";
            // 
            // lblArea2
            // 
            this.lblArea2.AutoSize = true;
            this.lblArea2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(235)))), ((int)(((byte)(242)))));
            this.lblArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold);
            this.lblArea2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(163)))), ((int)(((byte)(198)))));
            this.lblArea2.Location = new System.Drawing.Point(-1, 2);
            this.lblArea2.Name = "lblArea2";
            this.lblArea2.Size = new System.Drawing.Size(43, 46);
            this.lblArea2.TabIndex = 0;
            this.lblArea2.Text = "2";
            // 
            // pnlArea2Chapter
            // 
            this.pnlArea2Chapter.Controls.Add(this.lblChapter);
            this.pnlArea2Chapter.Controls.Add(this.txtChapter);
            this.pnlArea2Chapter.Controls.Add(this.hlbExcerptDescription);
            this.pnlArea2Chapter.Location = new System.Drawing.Point(0, 97);
            this.pnlArea2Chapter.Name = "pnlArea2Chapter";
            this.pnlArea2Chapter.Size = new System.Drawing.Size(759, 45);
            this.pnlArea2Chapter.TabIndex = 10;
            this.pnlArea2Chapter.Visible = false;
            // 
            // lblChapter
            // 
            this.lblChapter.AutoSize = true;
            this.lblChapter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblChapter.Location = new System.Drawing.Point(44, 2);
            this.lblChapter.Name = "lblChapter";
            this.lblChapter.Size = new System.Drawing.Size(273, 15);
            this.lblChapter.TabIndex = 0;
            this.lblChapter.Text = "Vorhandener Auszug (Seitenzahlen, Kapitel, etc.)";
            // 
            // txtChapter
            // 
            this.txtChapter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtChapter.Location = new System.Drawing.Point(47, 20);
            this.txtChapter.MaxLength = 64;
            this.txtChapter.Name = "txtChapter";
            this.txtChapter.Size = new System.Drawing.Size(392, 21);
            this.txtChapter.TabIndex = 1;
            // 
            // hlbExcerptDescription
            // 
            this.hlbExcerptDescription.AutoSize = true;
            this.hlbExcerptDescription.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbExcerptDescription.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbExcerptDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbExcerptDescription.HelpID = "ExcerptDescription";
            this.hlbExcerptDescription.Location = new System.Drawing.Point(420, 2);
            this.hlbExcerptDescription.Name = "hlbExcerptDescription";
            this.hlbExcerptDescription.Size = new System.Drawing.Size(19, 19);
            this.hlbExcerptDescription.TabIndex = 16;
            // 
            // pnlArea2Article
            // 
            this.pnlArea2Article.Controls.Add(this.lblAuthorsArticle);
            this.pnlArea2Article.Controls.Add(this.txtAuthorsArticle);
            this.pnlArea2Article.Controls.Add(this.txtSubTitleArticle);
            this.pnlArea2Article.Controls.Add(this.lblSubTitleArticle);
            this.pnlArea2Article.Controls.Add(this.lblTitleArticle);
            this.pnlArea2Article.Controls.Add(this.txtTitleArticle);
            this.pnlArea2Article.Location = new System.Drawing.Point(0, 97);
            this.pnlArea2Article.Name = "pnlArea2Article";
            this.pnlArea2Article.Size = new System.Drawing.Size(759, 90);
            this.pnlArea2Article.TabIndex = 10;
            this.pnlArea2Article.Visible = false;
            // 
            // lblAuthorsArticle
            // 
            this.lblAuthorsArticle.AutoSize = true;
            this.lblAuthorsArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAuthorsArticle.Location = new System.Drawing.Point(457, 0);
            this.lblAuthorsArticle.Name = "lblAuthorsArticle";
            this.lblAuthorsArticle.Size = new System.Drawing.Size(177, 15);
            this.lblAuthorsArticle.TabIndex = 4;
            this.lblAuthorsArticle.Text = "Autoren (Nachname, Vorname)";
            // 
            // txtAuthorsArticle
            // 
            this.txtAuthorsArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtAuthorsArticle.Location = new System.Drawing.Point(460, 20);
            this.txtAuthorsArticle.Multiline = true;
            this.txtAuthorsArticle.Name = "txtAuthorsArticle";
            this.txtAuthorsArticle.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAuthorsArticle.Size = new System.Drawing.Size(276, 51);
            this.txtAuthorsArticle.TabIndex = 5;
            // 
            // txtSubTitleArticle
            // 
            this.txtSubTitleArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtSubTitleArticle.Location = new System.Drawing.Point(47, 65);
            this.txtSubTitleArticle.MaxLength = 128;
            this.txtSubTitleArticle.Name = "txtSubTitleArticle";
            this.txtSubTitleArticle.Size = new System.Drawing.Size(392, 21);
            this.txtSubTitleArticle.TabIndex = 3;
            // 
            // lblSubTitleArticle
            // 
            this.lblSubTitleArticle.AutoSize = true;
            this.lblSubTitleArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSubTitleArticle.Location = new System.Drawing.Point(44, 47);
            this.lblSubTitleArticle.Name = "lblSubTitleArticle";
            this.lblSubTitleArticle.Size = new System.Drawing.Size(56, 15);
            this.lblSubTitleArticle.TabIndex = 2;
            this.lblSubTitleArticle.Text = "Untertitel";
            // 
            // lblTitleArticle
            // 
            this.lblTitleArticle.AutoSize = true;
            this.lblTitleArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblTitleArticle.Location = new System.Drawing.Point(44, 0);
            this.lblTitleArticle.Name = "lblTitleArticle";
            this.lblTitleArticle.Size = new System.Drawing.Size(95, 15);
            this.lblTitleArticle.TabIndex = 0;
            this.lblTitleArticle.Text = "Titel des Artikels";
            // 
            // txtTitleArticle
            // 
            this.txtTitleArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtTitleArticle.Location = new System.Drawing.Point(47, 20);
            this.txtTitleArticle.MaxLength = 128;
            this.txtTitleArticle.Name = "txtTitleArticle";
            this.txtTitleArticle.Size = new System.Drawing.Size(392, 21);
            this.txtTitleArticle.TabIndex = 1;
            // 
            // hlbTitleBook
            // 
            this.hlbTitleBook.AutoSize = true;
            this.hlbTitleBook.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbTitleBook.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbTitleBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbTitleBook.HelpID = "TitleBook";
            this.hlbTitleBook.Location = new System.Drawing.Point(420, 6);
            this.hlbTitleBook.Name = "hlbTitleBook";
            this.hlbTitleBook.Size = new System.Drawing.Size(19, 19);
            this.hlbTitleBook.TabIndex = 13;
            // 
            // hlbVolume
            // 
            this.hlbVolume.AutoSize = true;
            this.hlbVolume.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbVolume.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbVolume.HelpID = "Volume";
            this.hlbVolume.Location = new System.Drawing.Point(420, 52);
            this.hlbVolume.Name = "hlbVolume";
            this.hlbVolume.Size = new System.Drawing.Size(19, 19);
            this.hlbVolume.TabIndex = 15;
            // 
            // hlbSubTitleBook
            // 
            this.hlbSubTitleBook.AutoSize = true;
            this.hlbSubTitleBook.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbSubTitleBook.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbSubTitleBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbSubTitleBook.HelpID = "SubTitleBook";
            this.hlbSubTitleBook.Location = new System.Drawing.Point(308, 52);
            this.hlbSubTitleBook.Name = "hlbSubTitleBook";
            this.hlbSubTitleBook.Size = new System.Drawing.Size(19, 19);
            this.hlbSubTitleBook.TabIndex = 14;
            // 
            // hlbAuthorsBook
            // 
            this.hlbAuthorsBook.AutoSize = true;
            this.hlbAuthorsBook.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbAuthorsBook.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbAuthorsBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbAuthorsBook.HelpID = "AuthorsBook";
            this.hlbAuthorsBook.Location = new System.Drawing.Point(717, 6);
            this.hlbAuthorsBook.Name = "hlbAuthorsBook";
            this.hlbAuthorsBook.Size = new System.Drawing.Size(19, 19);
            this.hlbAuthorsBook.TabIndex = 16;
            // 
            // pnlArea4
            // 
            this.pnlArea4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlArea4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(235)))), ((int)(((byte)(242)))));
            this.pnlArea4.Controls.Add(this.txtLentTo);
            this.pnlArea4.Controls.Add(this.chbLentTo);
            this.pnlArea4.Controls.Add(this.txtLocation);
            this.pnlArea4.Controls.Add(this.lblLocation);
            this.pnlArea4.Controls.Add(this.txtComments);
            this.pnlArea4.Controls.Add(this.lblComment);
            this.pnlArea4.Controls.Add(this.lblOwner);
            this.pnlArea4.Controls.Add(this.cmbOwner);
            this.pnlArea4.Controls.Add(this.chbPrimarySource);
            this.pnlArea4.Controls.Add(this.lbPublicationType);
            this.pnlArea4.Controls.Add(this.lblPublicationType);
            this.pnlArea4.Controls.Add(this.lbMediaTypes);
            this.pnlArea4.Controls.Add(this.clbLanguages);
            this.pnlArea4.Controls.Add(this.lblLanguage);
            this.pnlArea4.Controls.Add(this.lblMediaTypes);
            this.pnlArea4.Controls.Add(this.lblArea4);
            this.pnlArea4.Controls.Add(this.txtOwner);
            this.pnlArea4.Controls.Add(this.hlbLanguage);
            this.pnlArea4.Controls.Add(this.hlbMediaTypes);
            this.pnlArea4.Controls.Add(this.hlbGenre);
            this.pnlArea4.Controls.Add(this.hlbLocation);
            this.pnlArea4.Controls.Add(this.hlbComment);
            this.pnlArea4.Controls.Add(this.hlbLentTo);
            this.pnlArea4.Controls.Add(this.hlbOwner);
            this.pnlArea4.Controls.Add(this.hlbPrimarySource);
            this.pnlArea4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pnlArea4.Location = new System.Drawing.Point(239, 409);
            this.pnlArea4.Name = "pnlArea4";
            this.pnlArea4.Size = new System.Drawing.Size(759, 230);
            this.pnlArea4.TabIndex = 3;
            // 
            // txtLentTo
            // 
            this.txtLentTo.Enabled = false;
            this.txtLentTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtLentTo.Location = new System.Drawing.Point(47, 196);
            this.txtLentTo.MaxLength = 64;
            this.txtLentTo.Name = "txtLentTo";
            this.txtLentTo.Size = new System.Drawing.Size(138, 21);
            this.txtLentTo.TabIndex = 13;
            // 
            // chbLentTo
            // 
            this.chbLentTo.AutoSize = true;
            this.chbLentTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chbLentTo.Location = new System.Drawing.Point(47, 177);
            this.chbLentTo.Name = "chbLentTo";
            this.chbLentTo.Size = new System.Drawing.Size(98, 19);
            this.chbLentTo.TabIndex = 12;
            this.chbLentTo.Text = "Verliehen an:";
            this.chbLentTo.UseVisualStyleBackColor = true;
            this.chbLentTo.CheckedChanged += new System.EventHandler(this.chbLentTo_CheckedChanged);
            // 
            // txtLocation
            // 
            this.txtLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtLocation.Location = new System.Drawing.Point(213, 196);
            this.txtLocation.MaxLength = 256;
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(523, 21);
            this.txtLocation.TabIndex = 17;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblLocation.Location = new System.Drawing.Point(210, 178);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(171, 15);
            this.lblLocation.TabIndex = 16;
            this.lblLocation.Text = "Aufstellungs- bzw. Speicherort";
            // 
            // txtComments
            // 
            this.txtComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtComments.Location = new System.Drawing.Point(213, 123);
            this.txtComments.MaxLength = 256;
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComments.Size = new System.Drawing.Size(523, 51);
            this.txtComments.TabIndex = 15;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblComment.Location = new System.Drawing.Point(210, 105);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(193, 15);
            this.lblComment.TabIndex = 14;
            this.lblComment.Text = "Anmerkungen (max. 256 Zeichen)";
            // 
            // lblOwner
            // 
            this.lblOwner.AutoSize = true;
            this.lblOwner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblOwner.Location = new System.Drawing.Point(44, 133);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(69, 15);
            this.lblOwner.TabIndex = 10;
            this.lblOwner.Text = "Besitzer *";
            // 
            // cmbOwner
            // 
            this.cmbOwner.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbOwner.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOwner.FormattingEnabled = true;
            this.cmbOwner.Location = new System.Drawing.Point(47, 151);
            this.cmbOwner.Name = "cmbOwner";
            this.cmbOwner.Size = new System.Drawing.Size(138, 23);
            this.cmbOwner.TabIndex = 11;
            this.cmbOwner.SelectedIndexChanged += new System.EventHandler(this.cmbOwner_SelectedIndexChanged);
            // 
            // chbPrimarySource
            // 
            this.chbPrimarySource.AutoSize = true;
            this.chbPrimarySource.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chbPrimarySource.Location = new System.Drawing.Point(51, 104);
            this.chbPrimarySource.Name = "chbPrimarySource";
            this.chbPrimarySource.Size = new System.Drawing.Size(97, 19);
            this.chbPrimarySource.TabIndex = 3;
            this.chbPrimarySource.Text = "Primärquelle";
            this.chbPrimarySource.UseVisualStyleBackColor = true;
            // 
            // lbPublicationType
            // 
            this.lbPublicationType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbPublicationType.FormattingEnabled = true;
            this.lbPublicationType.ItemHeight = 15;
            this.lbPublicationType.Location = new System.Drawing.Point(47, 21);
            this.lbPublicationType.Name = "lbPublicationType";
            this.lbPublicationType.Size = new System.Drawing.Size(138, 64);
            this.lbPublicationType.TabIndex = 2;
            // 
            // lblPublicationType
            // 
            this.lblPublicationType.AutoSize = true;
            this.lblPublicationType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPublicationType.Location = new System.Drawing.Point(44, 3);
            this.lblPublicationType.Name = "lblPublicationType";
            this.lblPublicationType.Size = new System.Drawing.Size(41, 15);
            this.lblPublicationType.TabIndex = 1;
            this.lblPublicationType.Text = "Genre";
            // 
            // lbMediaTypes
            // 
            this.lbMediaTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbMediaTypes.FormattingEnabled = true;
            this.lbMediaTypes.ItemHeight = 15;
            this.lbMediaTypes.Location = new System.Drawing.Point(212, 21);
            this.lbMediaTypes.Name = "lbMediaTypes";
            this.lbMediaTypes.Size = new System.Drawing.Size(138, 64);
            this.lbMediaTypes.TabIndex = 5;
            // 
            // clbLanguages
            // 
            this.clbLanguages.CheckOnClick = true;
            this.clbLanguages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.clbLanguages.FormattingEnabled = true;
            this.clbLanguages.Location = new System.Drawing.Point(378, 21);
            this.clbLanguages.Name = "clbLanguages";
            this.clbLanguages.Size = new System.Drawing.Size(138, 68);
            this.clbLanguages.TabIndex = 7;
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblLanguage.Location = new System.Drawing.Point(375, 3);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(53, 15);
            this.lblLanguage.TabIndex = 6;
            this.lblLanguage.Text = "Sprache";
            // 
            // lblMediaTypes
            // 
            this.lblMediaTypes.AutoSize = true;
            this.lblMediaTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblMediaTypes.Location = new System.Drawing.Point(209, 3);
            this.lblMediaTypes.Name = "lblMediaTypes";
            this.lblMediaTypes.Size = new System.Drawing.Size(53, 15);
            this.lblMediaTypes.TabIndex = 4;
            this.lblMediaTypes.Text = "Medium";
            // 
            // lblArea4
            // 
            this.lblArea4.AutoSize = true;
            this.lblArea4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(235)))), ((int)(((byte)(242)))));
            this.lblArea4.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold);
            this.lblArea4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(163)))), ((int)(((byte)(198)))));
            this.lblArea4.Location = new System.Drawing.Point(0, 0);
            this.lblArea4.Name = "lblArea4";
            this.lblArea4.Size = new System.Drawing.Size(43, 46);
            this.lblArea4.TabIndex = 0;
            this.lblArea4.Text = "4";
            // 
            // txtOwner
            // 
            this.txtOwner.Enabled = false;
            this.txtOwner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtOwner.Location = new System.Drawing.Point(47, 152);
            this.txtOwner.MaxLength = 64;
            this.txtOwner.Name = "txtOwner";
            this.txtOwner.ReadOnly = true;
            this.txtOwner.Size = new System.Drawing.Size(138, 21);
            this.txtOwner.TabIndex = 18;
            // 
            // hlbLanguage
            // 
            this.hlbLanguage.AutoSize = true;
            this.hlbLanguage.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbLanguage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbLanguage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbLanguage.HelpID = "Language";
            this.hlbLanguage.Location = new System.Drawing.Point(497, 3);
            this.hlbLanguage.Name = "hlbLanguage";
            this.hlbLanguage.Size = new System.Drawing.Size(19, 19);
            this.hlbLanguage.TabIndex = 22;
            // 
            // hlbMediaTypes
            // 
            this.hlbMediaTypes.AutoSize = true;
            this.hlbMediaTypes.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbMediaTypes.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbMediaTypes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbMediaTypes.HelpID = "MediaTypes";
            this.hlbMediaTypes.Location = new System.Drawing.Point(331, 3);
            this.hlbMediaTypes.Name = "hlbMediaTypes";
            this.hlbMediaTypes.Size = new System.Drawing.Size(19, 19);
            this.hlbMediaTypes.TabIndex = 21;
            // 
            // hlbGenre
            // 
            this.hlbGenre.AutoSize = true;
            this.hlbGenre.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbGenre.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbGenre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbGenre.HelpID = "Genre";
            this.hlbGenre.Location = new System.Drawing.Point(166, 3);
            this.hlbGenre.Name = "hlbGenre";
            this.hlbGenre.Size = new System.Drawing.Size(19, 19);
            this.hlbGenre.TabIndex = 20;
            // 
            // hlbLocation
            // 
            this.hlbLocation.AutoSize = true;
            this.hlbLocation.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbLocation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbLocation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbLocation.HelpID = "Location";
            this.hlbLocation.Location = new System.Drawing.Point(717, 178);
            this.hlbLocation.Name = "hlbLocation";
            this.hlbLocation.Size = new System.Drawing.Size(19, 19);
            this.hlbLocation.TabIndex = 27;
            // 
            // hlbComment
            // 
            this.hlbComment.AutoSize = true;
            this.hlbComment.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbComment.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbComment.HelpID = "Comment";
            this.hlbComment.Location = new System.Drawing.Point(717, 105);
            this.hlbComment.Name = "hlbComment";
            this.hlbComment.Size = new System.Drawing.Size(19, 19);
            this.hlbComment.TabIndex = 26;
            // 
            // hlbLentTo
            // 
            this.hlbLentTo.AutoSize = true;
            this.hlbLentTo.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbLentTo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbLentTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbLentTo.HelpID = "LentTo";
            this.hlbLentTo.Location = new System.Drawing.Point(166, 178);
            this.hlbLentTo.Name = "hlbLentTo";
            this.hlbLentTo.Size = new System.Drawing.Size(19, 19);
            this.hlbLentTo.TabIndex = 25;
            // 
            // hlbOwner
            // 
            this.hlbOwner.AutoSize = true;
            this.hlbOwner.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbOwner.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbOwner.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbOwner.HelpID = "Owner";
            this.hlbOwner.Location = new System.Drawing.Point(166, 133);
            this.hlbOwner.Name = "hlbOwner";
            this.hlbOwner.Size = new System.Drawing.Size(19, 19);
            this.hlbOwner.TabIndex = 24;
            // 
            // hlbPrimarySource
            // 
            this.hlbPrimarySource.AutoSize = true;
            this.hlbPrimarySource.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbPrimarySource.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbPrimarySource.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbPrimarySource.HelpID = "PrimarySource";
            this.hlbPrimarySource.Location = new System.Drawing.Point(166, 105);
            this.hlbPrimarySource.Name = "hlbPrimarySource";
            this.hlbPrimarySource.Size = new System.Drawing.Size(19, 19);
            this.hlbPrimarySource.TabIndex = 23;
            // 
            // clbKeywords
            // 
            this.clbKeywords.CheckOnClick = true;
            this.clbKeywords.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.clbKeywords.FormattingEnabled = true;
            this.clbKeywords.HorizontalScrollbar = true;
            this.clbKeywords.Location = new System.Drawing.Point(8, 66);
            this.clbKeywords.Name = "clbKeywords";
            this.clbKeywords.Size = new System.Drawing.Size(204, 388);
            this.clbKeywords.TabIndex = 2;
            // 
            // lblKeywords
            // 
            this.lblKeywords.AutoSize = true;
            this.lblKeywords.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblKeywords.Location = new System.Drawing.Point(5, 48);
            this.lblKeywords.Name = "lblKeywords";
            this.lblKeywords.Size = new System.Drawing.Size(75, 15);
            this.lblKeywords.TabIndex = 1;
            this.lblKeywords.Text = "Schlagworte";
            // 
            // btnNextBook
            // 
            this.btnNextBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnNextBook.Location = new System.Drawing.Point(582, 654);
            this.btnNextBook.Name = "btnNextBook";
            this.btnNextBook.Size = new System.Drawing.Size(205, 30);
            this.btnNextBook.TabIndex = 7;
            this.btnNextBook.Text = "Speichern und neues Buch";
            this.btnNextBook.UseVisualStyleBackColor = true;
            this.btnNextBook.Click += new System.EventHandler(this.btnNextBook_Click);
            // 
            // pnlArea3
            // 
            this.pnlArea3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlArea3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(235)))), ((int)(((byte)(242)))));
            this.pnlArea3.Controls.Add(this.lblArea3);
            this.pnlArea3.Controls.Add(this.clbKeywords);
            this.pnlArea3.Controls.Add(this.lblKeywords);
            this.pnlArea3.Controls.Add(this.hlbKeywords);
            this.pnlArea3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pnlArea3.Location = new System.Drawing.Point(8, 156);
            this.pnlArea3.Name = "pnlArea3";
            this.pnlArea3.Size = new System.Drawing.Size(220, 483);
            this.pnlArea3.TabIndex = 2;
            // 
            // lblArea3
            // 
            this.lblArea3.AutoSize = true;
            this.lblArea3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(235)))), ((int)(((byte)(242)))));
            this.lblArea3.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold);
            this.lblArea3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(163)))), ((int)(((byte)(198)))));
            this.lblArea3.Location = new System.Drawing.Point(0, 2);
            this.lblArea3.Name = "lblArea3";
            this.lblArea3.Size = new System.Drawing.Size(43, 46);
            this.lblArea3.TabIndex = 0;
            this.lblArea3.Text = "3";
            // 
            // hlbKeywords
            // 
            this.hlbKeywords.AutoSize = true;
            this.hlbKeywords.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbKeywords.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbKeywords.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbKeywords.HelpID = "Keywords";
            this.hlbKeywords.Location = new System.Drawing.Point(195, 46);
            this.hlbKeywords.Name = "hlbKeywords";
            this.hlbKeywords.Size = new System.Drawing.Size(19, 19);
            this.hlbKeywords.TabIndex = 6;
            // 
            // pnlMoveButtons
            // 
            this.pnlMoveButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMoveButtons.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlMoveButtons.Controls.Add(this.btnSave);
            this.pnlMoveButtons.Controls.Add(this.btnMoveNext);
            this.pnlMoveButtons.Controls.Add(this.btnMovePrev);
            this.pnlMoveButtons.Location = new System.Drawing.Point(239, 654);
            this.pnlMoveButtons.Name = "pnlMoveButtons";
            this.pnlMoveButtons.Size = new System.Drawing.Size(180, 30);
            this.pnlMoveButtons.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnSave.Location = new System.Drawing.Point(41, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(98, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnMoveNext
            // 
            this.btnMoveNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnMoveNext.Location = new System.Drawing.Point(140, 0);
            this.btnMoveNext.Name = "btnMoveNext";
            this.btnMoveNext.Size = new System.Drawing.Size(40, 30);
            this.btnMoveNext.TabIndex = 2;
            this.btnMoveNext.Text = ">>";
            this.btnMoveNext.UseVisualStyleBackColor = true;
            this.btnMoveNext.Click += new System.EventHandler(this.btnMoveNext_Click);
            // 
            // btnMovePrev
            // 
            this.btnMovePrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnMovePrev.Location = new System.Drawing.Point(0, 0);
            this.btnMovePrev.Name = "btnMovePrev";
            this.btnMovePrev.Size = new System.Drawing.Size(40, 30);
            this.btnMovePrev.TabIndex = 0;
            this.btnMovePrev.Text = "<<";
            this.btnMovePrev.UseVisualStyleBackColor = true;
            this.btnMovePrev.Click += new System.EventHandler(this.btnMovePrev_Click);
            // 
            // hlbOK
            // 
            this.hlbOK.AutoSize = true;
            this.hlbOK.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbOK.HelpID = "OK";
            this.hlbOK.Location = new System.Drawing.Point(796, 660);
            this.hlbOK.Name = "hlbOK";
            this.hlbOK.Size = new System.Drawing.Size(19, 19);
            this.hlbOK.TabIndex = 28;
            // 
            // hlbNextBook
            // 
            this.hlbNextBook.AutoSize = true;
            this.hlbNextBook.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbNextBook.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.hlbNextBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbNextBook.HelpID = "NextBook";
            this.hlbNextBook.Location = new System.Drawing.Point(564, 660);
            this.hlbNextBook.Name = "hlbNextBook";
            this.hlbNextBook.Size = new System.Drawing.Size(19, 19);
            this.hlbNextBook.TabIndex = 29;
            // 
            // FormEditBookData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1009, 697);
            this.Controls.Add(this.hlbNextBook);
            this.Controls.Add(this.pnlMoveButtons);
            this.Controls.Add(this.pnlArea3);
            this.Controls.Add(this.btnNextBook);
            this.Controls.Add(this.pnlArea4);
            this.Controls.Add(this.pnlArea2);
            this.Controls.Add(this.pnlArea1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.hlbOK);
            this.Name = "FormEditBookData";
            this.Text = "Neuen Eintrag erstellen";
            this.Shown += new System.EventHandler(this.FormEditBookData_Shown);
            this.grpDocumentType.ResumeLayout(false);
            this.grpDocumentType.PerformLayout();
            this.pnlArea1.ResumeLayout(false);
            this.pnlArea1.PerformLayout();
            this.pnlArea2.ResumeLayout(false);
            this.pnlArea2.PerformLayout();
            this.pnlBookAddedInfo.ResumeLayout(false);
            this.pnlBookAddedInfo.PerformLayout();
            this.pnlArea2Publisher.ResumeLayout(false);
            this.pnlArea2Publisher.PerformLayout();
            this.pnlArea2Internet.ResumeLayout(false);
            this.pnlArea2Internet.PerformLayout();
            this.pnlArea2Chapter.ResumeLayout(false);
            this.pnlArea2Chapter.PerformLayout();
            this.pnlArea2Article.ResumeLayout(false);
            this.pnlArea2Article.PerformLayout();
            this.pnlArea4.ResumeLayout(false);
            this.pnlArea4.PerformLayout();
            this.pnlArea3.ResumeLayout(false);
            this.pnlArea3.PerformLayout();
            this.pnlMoveButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the designer container's components before the base form disposes the controls
        /// themselves.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
