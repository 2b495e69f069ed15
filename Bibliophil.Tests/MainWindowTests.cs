/*
 * Drives the main window end to end: each test starts it on a new SQLite database, answers the
 * logon, then clicks buttons and tool strip items and answers the dialogs they open through
 * FormDriver. A dialog answer has to be registered before the click that opens the dialog, because
 * the click returns only after the modal dialog closes, and the answer runs from a timer inside
 * that dialog's message loop. Private members are reached by reflection. Results are checked both
 * in the grid and through the BookDataController taken from the window.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TELSAVEL.BaseLib;
using TELSAVEL.Bibliophil.Data;
using TELSAVEL.Bibliophil.GUI;
using TELSAVEL.HelpLib;
using Xunit;

namespace TELSAVEL.Bibliophil.Tests
{
    /// <summary>
    /// The jobs of the main window, run as a user runs them: start, logon, then the window's buttons and dialogs.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Clears answers left over from an earlier test, writes a configuration pointing at a new
        /// database file, and returns a shown main window logged on as admin together with its data
        /// controller.
        /// </summary>
        private static FormMain StartAndLogOn(out BookDataController controller)
        {
            FormDriver.Reset();
            Directory.CreateDirectory(BibEnvironment.UserDataDirectory);
            Configuration configuration = new Configuration();
            // The GUID in "N" form is 32 hex digits, so every run gets a database file of its own
            // and starts with no books.
            configuration.DBConnectionDataList.Add(new DbConnectionData("Hauptfenster", "SQLite", "", "main-" + Guid.NewGuid().ToString("N") + ".sqlite"));
            configuration.LastLoginDB = "Hauptfenster";
            configuration.LastLoginUser = "admin";
            configuration.ShowWelcomeScreen = false;
            // Written before the window is built; the logon below fills in only the password.
            configuration.WriteConfiguration();

            bool logonShown = false;
            // Registered before Show, so the timer is already running whenever the logon opens.
            FormDriver.WhenOpened<FormLogon>(logon =>
            {
                logonShown = true;
                FormDriver.Find<TextBox>(logon, "txtPassword").Text = "ChangeMe";
                FormDriver.Find<Button>(logon, "btnOK").PerformClick();
            });
            FormMain main = new FormMain();
            main.Show();
            Label connection = FormDriver.Find<Label>(main, "lblConnectionInfo");
            // Pumps messages until the connection label names the user, or fails after 20 seconds.
            FormDriver.WaitFor(() => connection.Text.Contains("'admin'"));
            Assert.True(logonShown);
            // The controller is a private field, so it is read by reflection; the tests add and
            // check data through it alongside the window.
            controller = (BookDataController)typeof(FormMain).GetField("mBookDataController", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            return main;
        }

        private static string[] ListedTitles(FormMain main)
        {
            // Titles in grid order, after any filter; a cell without a value would throw here.
            return FormDriver.Find<DataGridView>(main, "dgvBooks").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colTitle"].Value.ToString()).ToArray();
        }

        private static void SelectBook(FormMain main, string title)
        {
            DataGridView grid = FormDriver.Find<DataGridView>(main, "dgvBooks");
            // Single throws if no row or more than one row has this title; making the cell current
            // is how a user's click on the row is reproduced.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["colTitle"].Value.ToString() == title).Cells["colTitle"];
        }

        /// <summary>
        /// Sets a value as the user does, with the control focused (the book dialog checks its input only then).
        /// </summary>
        private static void Type(Control control, Action set)
        {
            control.Focus();
            set();
        }

        /// <summary>
        /// A book saved through the data library, then the list reloaded as after a save.
        /// </summary>
        private static void AddBookInData(FormMain main, BookDataController controller, string title, string author)
        {
            // "Goethe, Johann Wolfgang" splits at the comma into "Goethe" and " Johann Wolfgang";
            // the trimmed second part goes in as first name, the first part as last name. A name
            // without a comma throws IndexOutOfRangeException.
            int authorID = DataLibraryTests.AddAuthor(controller, author.Split(',')[1].Trim(), author.Split(',')[0]);
            // Each book gets a keyword of its own, named after its title.
            int keywordID = DataLibraryTests.AddKeyword(controller, "Stichwort " + title);
            DataLibraryTests.AddBook(controller, title, authorID, 1, keywordID, 1);
            // GetPublicationList is private, so it is invoked by reflection to reload the grid
            // with the new row.
            typeof(FormMain).GetMethod("GetPublicationList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
        }

        [Fact]
        public void TheProgramStartsWithItsVersionAndReachesTheLogon()
        {
            using (FormMain main = StartAndLogOn(out BookDataController controller))
            {
                Assert.StartsWith("Bibliophil 0.9.0", main.Text);
                // The database is new, so the count is zero.
                Assert.Equal("0 Publikationen", FormDriver.Find<Label>(main, "lblCount").Text);
            }
        }

        [Fact]
        public void ABookWithANewAuthorIsAdded()
        {
            using (FormMain main = StartAndLogOn(out BookDataController controller))
            {
                // Both answers are registered before the click; each matches only its own dialog
                // and answers once, in whatever order the dialogs appear.
                FormDriver.AnswerMessageBox(DialogResult.Yes);
                FormDriver.WhenOpened<FormManageAuthors>(authors => FormDriver.Find<Button>(authors, "btnOK").PerformClick());
                FormDriver.WhenOpened<FormEditBookData>(edit =>
                {
                    Type(FormDriver.Find<TextBox>(edit, "txtTitleBook"), () => FormDriver.Find<TextBox>(edit, "txtTitleBook").Text = "Faust");
                    // The author field and the language list are set without focus.
                    FormDriver.Find<TextBox>(edit, "txtAuthorsBook").Text = "Goethe, Johann Wolfgang";
                    FormDriver.Find<CheckedListBox>(edit, "clbLanguages").SetItemChecked(0, true);
                    ComboBox owner = FormDriver.Find<ComboBox>(edit, "cmbOwner");
                    // Index 1 is the choice that the owner assertion below expects.
                    Type(owner, () => owner.SelectedIndex = 1);
                    FormDriver.Find<Button>(edit, "btnOK").PerformClick();
                });
                // Returns only after the edit dialog has closed through its OK, so the checks see
                // the result.
                FormDriver.Find<Button>(main, "btnNew").PerformClick();

                Assert.Equal(new[] { "Faust" }, ListedTitles(main));
                // Rows[0] is the only book, so the controller's list gives its author full name
                // and owner.
                DataRow listed = controller.GetBookList().Table.Rows[0];
                Assert.Equal("Goethe, Johann Wolfgang", listed["AuthorFullName"]);
                Assert.Equal("Administrator, Bibliophil", listed["Owner"]);
            }
        }

        [Fact]
        public void ABookIsEditedSavedAndTheNextOneShown()
        {
            using (FormMain main = StartAndLogOn(out BookDataController controller))
            {
                AddBookInData(main, controller, "Faust", "Goethe, Johann Wolfgang");
                AddBookInData(main, controller, "Kabale und Liebe", "Schiller, Friedrich");
                SelectBook(main, "Faust");
                // Set inside the dialog handler and read after the dialog has closed.
                string nextTitle = null;
                FormDriver.WhenOpened<FormEditBookData>(edit =>
                {
                    TextBox title = FormDriver.Find<TextBox>(edit, "txtTitleBook");
                    Type(title, () => title.Text = "Faust I");
                    // Save stores the change before MoveNext; the later Cancel does not undo it,
                    // as the checks on the list show.
                    FormDriver.Find<Button>(edit, "btnSave").PerformClick();
                    FormDriver.Find<Button>(edit, "btnMoveNext").PerformClick();
                    // After MoveNext the same title box shows the following book, here the second
                    // of the two.
                    nextTitle = title.Text;
                    FormDriver.Find<Button>(edit, "btnCancel").PerformClick();
                });
                FormDriver.Find<Button>(main, "btnEdit").PerformClick();

                Assert.Equal("Kabale und Liebe", nextTitle);
                Assert.Contains("Faust I", ListedTitles(main));
                // The renamed book still names Goethe as author.
                Assert.Equal("Goethe, Johann Wolfgang", controller.GetBookList().Table.Rows.Cast<DataRow>().Single(r => (string)r["Title"] == "Faust I")["AuthorFullName"]);
            }
        }

        [Fact]
        public void ABookIsCopiedWithANewOwnerChoice()
        {
            using (FormMain main = StartAndLogOn(out BookDataController controller))
            {
                AddBookInData(main, controller, "Faust", "Goethe, Johann Wolfgang");
                SelectBook(main, "Faust");
                FormDriver.WhenOpened<FormEditBookData>(edit =>
                {
                    // The copy dialog opens filled with the selected book.
                    Assert.Equal("Faust", FormDriver.Find<TextBox>(edit, "txtTitleBook").Text);
                    ComboBox owner = FormDriver.Find<ComboBox>(edit, "cmbOwner");
                    Type(owner, () => owner.SelectedIndex = 1);
                    FormDriver.Find<Button>(edit, "btnOK").PerformClick();
                });
                FormDriver.Find<Button>(main, "btnCopy").PerformClick();

                // Both the first book and its copy are listed, each linked to the same author.
                Assert.Equal(new[] { "Faust", "Faust" }, ListedTitles(main));
                Assert.Equal(2, controller.GetBookList().Table.Rows.Cast<DataRow>().Count(r => (string)r["AuthorFullName"] == "Goethe, Johann Wolfgang"));
            }
        }

        [Fact]
        public void ABookIsDeletedAfterTheQuestion()
        {
            using (FormMain main = StartAndLogOn(out BookDataController controller))
            {
                AddBookInData(main, controller, "Faust", "Goethe, Johann Wolfgang");
                AddBookInData(main, controller, "Kabale und Liebe", "Schiller, Friedrich");
                SelectBook(main, "Faust");
                // Registered before the click, as the question opens as a message box during it.
                FormDriver.AnswerMessageBox(DialogResult.Yes);
                FormDriver.Find<Button>(main, "btnDelete").PerformClick();
                Assert.Equal(new[] { "Kabale und Liebe" }, ListedTitles(main));
                // Two books minus the deleted one leave one.
                Assert.Equal("1 Publikationen", FormDriver.Find<Label>(main, "lblCount").Text);
            }
        }

        [Fact]
        public void AnAuthorIsRenamedAndAnUnusedOneDeletedInTheAuthorManagement()
        {
            using (FormMain main = StartAndLogOn(out BookDataController controller))
            {
                AddBookInData(main, controller, "Faust", "Göthe, Johann Wolfgang");
                // The second argument is the last name, found below in colLastName; this author
                // has no book.
                int unused = DataLibraryTests.AddAuthor(controller, "Niemand", "Unbekannt");
                FormDriver.WhenOpened<FormManageAuthors>(authors =>
                {
                    DataGridView grid = FormDriver.Find<DataGridView>(authors, "dgvAuthors");
                    DataGridViewRow goethe = grid.Rows.Cast<DataGridViewRow>().Single(r => "Göthe".Equals(r.Cells["colLastName"].Value));
                    // The rename goes to the controller's data row, found by the grid's ID cell,
                    // not through the grid's editor.
                    controller.Authors.FindByID(Convert.ToInt32(goethe.Cells["colID"].Value)).LastName = "Goethe";
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => "Unbekannt".Equals(r.Cells["colLastName"].Value)).Cells["colLastName"];
                    // Registered inside the handler right before the delete, so it is waiting when
                    // the question opens.
                    FormDriver.AnswerMessageBox(DialogResult.Yes);
                    FormDriver.Find<Button>(authors, "btnDelete").PerformClick();
                    FormDriver.Find<Button>(authors, "btnOK").PerformClick();
                });
                FormDriver.Item(main, "tsbtnAuthors").PerformClick();

                // The book list picks up the renamed author.
                Assert.Equal("Goethe, Johann Wolfgang", controller.GetBookList().Table.Rows[0]["AuthorFullName"]);
                controller.ReadAuthors();
                // The deleted author is still read back by ID, only marked Deleted.
                Assert.True(controller.Authors.FindByID(unused).Deleted);
            }
        }

        /// <summary>
        /// Types into the current cell through the grid's editing control, then presses the key as the grid processes it.
        /// </summary>
        private static void TypeInCell(DataGridView grid, string text, Keys key)
        {
            // BeginEdit(true) selects the cell's content, so the text set next replaces it.
            if (!grid.IsCurrentCellInEditMode) grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            // Marks the cell changed, so the key below commits the text as an edit.
            grid.NotifyCurrentCellDirty(true);
            // ProcessDialogKey is protected; called with Tab or Enter it runs the grid's own
            // handling of that key, committing the cell and moving on.
            typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { key });
        }

        [Fact]
        public void AnAuthorTypedIntoTheNewRowOfTheAuthorManagementIsSaved()
        {
            using (FormMain main = StartAndLogOn(out BookDataController controller))
            {
                FormDriver.WhenOpened<FormManageAuthors>(authors =>
                {
                    DataGridView grid = FormDriver.Find<DataGridView>(authors, "dgvAuthors");
                    // New starts a row; the three typed cells fill first name, last name and title
                    // in column order, as the assertion checks.
                    FormDriver.Find<Button>(authors, "btnNew").PerformClick();
                    TypeInCell(grid, "Johann Wolfgang", Keys.Tab);
                    TypeInCell(grid, "Goethe", Keys.Tab);
                    // Enter on the last cell ends editing of the row.
                    TypeInCell(grid, "Dr.", Keys.Enter);
                    FormDriver.Find<Button>(authors, "btnOK").PerformClick();
                });
                FormDriver.Item(main, "tsbtnAuthors").PerformClick();

                // what the database holds, without the rows of this session
                controller.Authors.Clear();
                // Clearing first keeps rows held only in memory out of the result, so Single
                // proves exactly one author reached the database.
                controller.ReadAuthors();
                BookData.AuthorsRow saved = controller.Authors.Cast<BookData.AuthorsRow>().Single();
                Assert.Equal(new[] { "Johann Wolfgang", "Goethe", "Dr." }, new[] { saved.FirstName, saved.LastName, saved.Title });
                // The lookup by the full name "Last, First" finds the same author in the data set.
                Assert.Equal(saved.ID, controller.BookDataSet.Authors.FindAuthorbyName("Goethe, Johann Wolfgang").Single().ID);
            }
        }

        /// <summary>
        /// Releases a key in the control as the key message does: the form sees it first (KeyPreview), then the control.
        /// </summary>
        private static void ReleaseKey(Control control, Keys key)
        {
            // 0x0101 is the Windows key-up message WM_KEYUP, with the key code as its wParam;
            // reading Handle creates the control's window if it has none yet.
            object[] message = { Message.Create(control.Handle, 0x0101, (IntPtr)key, IntPtr.Zero) };
            // ProcessKeyMessage is not public, hence reflection.
            typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, message);
        }

        [Fact]
        public void DeleteInAnEditedCellDeletesNeitherTheAuthorNorTheOwner()
        {
            using (FormMain main = StartAndLogOn(out BookDataController controller))
            {
                int author = DataLibraryTests.AddAuthor(controller, "Niemand", "Unbekannt");
                BookData.OwnersRow owner = controller.Owners.NewOwnersRow();
                owner.FirstName = "Otto";
                owner.LastName = "Ohnebuch";
                controller.Owners.AddOwnersRow(owner);
                // Saved before the dialog opens, so the owner is read from the database with the
                // others.
                controller.UpdateOwners(BibEnvironment.CurrentUser.ID);
                // a user who answers the question to delete with Yes
                FormDriver.AnswerMessageBox(DialogResult.Yes, 2);
                // A count of 2 re-registers once after the first answer, one for each dialog.
                // Because the answer is Yes, a delete question raised by the key would delete the
                // row and fail the checks at the end; answers left unused are dropped by the next
                // StartAndLogOn.
                foreach (string dialog in new[] { "tsbtnAuthors", "tsbtnOwnerManagement" })
                {
                    // Matches any modal form other than the main window, which covers both
                    // management dialogs opened in turn.
                    FormDriver.WhenOpened<Form>(f => f != main && f.Modal, f =>
                    {
                        DataGridView grid = f.Controls.OfType<DataGridView>().Single();
                        // The row is the one holding the added author or owner; Cells[2] is put
                        // into editing so that Delete acts inside the cell's editor.
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells.Cast<DataGridViewCell>().Any(c => "Ohnebuch".Equals(c.Value) || "Unbekannt".Equals(c.Value))).Cells[2];
                        grid.BeginEdit(true);
                        ReleaseKey(grid.EditingControl, Keys.Delete);
                        FormDriver.Find<Button>(f, "btnOK").PerformClick();
                    });
                    FormDriver.Item(main, dialog).PerformClick();
                }

                controller.ReadAuthors();
                controller.ReadOwners();
                // After re-reading from the database, neither row is marked Deleted.
                Assert.False(controller.Authors.FindByID(author).Deleted);
                Assert.False(controller.Owners.FindByID(owner.ID).Deleted);
            }
        }

        [Fact]
        public void TheSourceReferenceNamesACoAuthorWithoutFirstNameAndTheMailKeepsTheTitle()
        {
            using (FormMain main = StartAndLogOn(out BookDataController controller))
            {
                AddBookInData(main, controller, "Briefe & Notizen", "Goethe, Johann Wolfgang");
                BookData.BooksRow book = controller.Books.Cast<BookData.BooksRow>().Single();
                // An author with an empty first name joins the book as secondary author, then the
                // book data is saved.
                controller.AddAuthorToBook(book.ID, DataLibraryTests.AddAuthor(controller, "", "Anonymus"), eAuthorType.SecondaryAuthorBook, 2);
                controller.UpdateBookData(BibEnvironment.CurrentUser.ID);
                SelectBook(main, "Briefe & Notizen");
                string wolf = null;
                FormDriver.WhenOpened<FormCreateSourceReference>(dialog =>
                {
                    // Read before closing; wolf stays null if the dialog never opens, which fails
                    // the check below.
                    wolf = FormDriver.Find<TextBox>(dialog, "txtWolf").Text;
                    dialog.Close();
                });
                FormDriver.Find<Button>(main, "btnCreateRef").PerformClick();
                // First names are cut to an initial, "Johann Wolfgang" becoming "J.", and the
                // co-author without first name appears as the bare last name.
                Assert.StartsWith("Goethe, J., Anonymus: Briefe & Notizen.", wolf);

                // the mail link body that "Per E-Mail senden" hands on
                string body = (string)typeof(FormMain).Assembly.GetType("TELSAVEL.Bibliophil.GUI.BookDataFormatter").GetMethod("CreateReference").Invoke(null, new object[] { book, "EMail" });
                // BookDataFormatter is internal, so its static CreateReference is reached by
                // reflection; the title value arrives percent-encoded, space as %20, & as %26 and
                // the line end as %0A, so "Briefe & Notizen" becomes "Briefe%20%26%20Notizen".
                Assert.Contains("Titel:  Briefe%20%26%20Notizen%0A", body);
            }
        }

        [Fact]
        public void AfterTheManagementDialogsTheUserLogsOffAndOnAgain()
        {
            using (FormMain main = StartAndLogOn(out BookDataController controller))
            {
                // the dialogs that show the controller's data, each closed again
                foreach (string dialog in new[] { "tsbtnUserManagement", "tsbtnOwnerManagement", "tsbtnAuthors", "tsbtnKeywords", "tsbtnRawDataCheck", "btnAdvancedSearch" })
                {
                    // Each dialog is closed by the first modal form other than the main window
                    // that appears.
                    FormDriver.WhenOpened<Form>(f => f != main && f.Modal, f => f.Close());
                    // btnAdvancedSearch is a button on the window; the others are tool strip
                    // items, found through Item.
                    if (dialog == "btnAdvancedSearch") FormDriver.Find<Button>(main, dialog).PerformClick();
                    else FormDriver.Item(main, dialog).PerformClick();
                }
                FormDriver.Item(main, "tsbtnDisconnect").PerformClick();
                Label connection = FormDriver.Find<Label>(main, "lblConnectionInfo");
                // After logoff the label no longer names the user.
                Assert.DoesNotContain("'admin'", connection.Text);

                string message = null;
                FormDriver.WhenOpened<FormLogon>(logon =>
                {
                    FormDriver.Find<TextBox>(logon, "txtPassword").Text = "ChangeMe";
                    FormDriver.Find<Button>(logon, "btnOK").PerformClick();
                    // An empty lblMessage after OK means the logon went through; otherwise the
                    // dialog is closed here so the click below returns and the assertion reports
                    // the message.
                    message = FormDriver.Find<Label>(logon, "lblMessage").Text;
                    if (message != "") logon.Close();
                });
                FormDriver.Item(main, "tsbtnConnect").PerformClick();
                // message stays null if the logon never opened, which also fails this check.
                Assert.Equal("", message);
                Assert.Contains("'admin'", connection.Text);
            }
        }

        [Fact]
        public void AnOwnerWithoutBooksIsDeletedInTheOwnerManagement()
        {
            using (FormMain main = StartAndLogOn(out BookDataController controller))
            {
                BookData.OwnersRow owner = controller.Owners.NewOwnersRow();
                owner.FirstName = "Otto";
                owner.LastName = "Ohnebuch";
                controller.Owners.AddOwnersRow(owner);
                controller.UpdateOwners(BibEnvironment.CurrentUser.ID);
                FormDriver.WhenOpened<FormManageOwners>(owners =>
                {
                    DataGridView grid = FormDriver.Find<DataGridView>(owners, "dgvOwners");
                    // The added owner and one other.
                    Assert.Equal(2, grid.Rows.Count);
                    // Column 0 holds the ID; making Cells[1] current selects that row.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells[0].Value) == owner.ID).Cells[1];
                    FormDriver.AnswerMessageBox(DialogResult.Yes);
                    FormDriver.Find<Button>(owners, "btnDelete").PerformClick();
                    FormDriver.Find<Button>(owners, "btnOK").PerformClick();
                });
                FormDriver.Item(main, "tsbtnOwnerManagement").PerformClick();

                controller.ReadOwners();
                // Read back by ID, the owner is only marked Deleted, and GetOwnerList(false)
                // leaves it out.
                Assert.True(controller.Owners.FindByID(owner.ID).Deleted);
                Assert.DoesNotContain(controller.GetOwnerList(false), o => o.ID == owner.ID);
            }
        }

        [Fact]
        public void ACsvFileIsImportedAndTheMissingOwnerCompleted()
        {
            using (FormMain main = StartAndLogOn(out BookDataController controller))
            {
                // Added before the import; the file's "Roman" is expected to link to it below.
                DataLibraryTests.AddKeyword(controller, "Roman");
                // as the export writes them: lists of quoted entries, an empty cell for none
                string file = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N") + ".csv");
                // Entries of a list are quoted and joined by |; the last-query value "0001-01-01
                // 00:00:00" equals DateTime.MinValue, and the owner cell is empty.
                File.WriteAllLines(file, new[] {
                    "content type;title book;authors book;authors article;languages;keywords;last query;owner",
                    "1;\"Der Process\";\"Kafka, Franz\";;\"Deutsch\"|\"Englisch\";\"Roman\";\"0001-01-01 00:00:00\";\"\"",
                    "1;\"Das Schloss\";\"Kafka, Franz\";;;;\"0001-01-01 00:00:00\";\"\"" });

                // Only registers the answer; the import itself runs when the data import item is
                // clicked.
                Action<string> import = path => FormDriver.WhenOpened<FormImportData>(dialog =>
                {
                    // what the file chooser does on OK
                    FormDriver.Find<TextBox>(dialog, "txtFileName").Text = path;
                    // SetButtonStates is private; invoked as after the chooser, before Start is
                    // clicked.
                    typeof(FormImportData).GetMethod("SetButtonStates", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, null);
                    FormDriver.Find<Button>(dialog, "btnStartImport").PerformClick();
                    dialog.Close();
                });
                // the warnings of the check: author and owner missing
                FormDriver.AnswerMessageBox(DialogResult.OK, 2);
                // Fills in the missing owner with index 1, with the use-for-all box checked.
                FormDriver.WhenOpened<FormEditImportData>(edit =>
                {
                    ComboBox owner = FormDriver.Find<ComboBox>(edit, "cmbOwner");
                    Type(owner, () => owner.SelectedIndex = 1);
                    FormDriver.Find<CheckBox>(edit, "chbOwnerUseForAll").Checked = true;
                    FormDriver.Find<Button>(edit, "btnOK").PerformClick();
                });
                import(file);
                FormDriver.Item(main, "tsbtnDataImport").PerformClick();

                // Sorted, since the grid order is not what is checked.
                Assert.Equal(new[] { "Das Schloss", "Der Process" }, ListedTitles(main).OrderBy(t => t));
                DataRow listed = controller.GetBookList().Table.Rows[0];
                Assert.Equal("Kafka, Franz", listed["AuthorFullName"]);
                Assert.Equal("Administrator, Bibliophil", listed["Owner"]);
                Func<string, int[]> links = title => controller.Books.Cast<BookData.BooksRow>().Where(b => b.Title == title)
                    .Select(b => new[] { b.GetRel_Book_LanguageRows().Length, b.GetRel_Book_KeywordRows().Length }).Single();
                // "Der Process" has two languages and one keyword; "Das Schloss", with empty
                // cells, has none.
                Assert.Equal(new[] { 2, 1 }, links("Der Process"));
                Assert.Equal(new[] { 0, 0 }, links("Das Schloss"));

                // a list of print books: one author column, no keywords and no date of the last query
                File.WriteAllLines(file, new[] { "content type;title book;authors book;owner", "1;\"Amerika\";\"Kafka, Franz\";\"Administrator, Bibliophil\"" });
                import(file);
                // Only the import dialog is answered this time; this file names its owner.
                FormDriver.Item(main, "tsbtnDataImport").PerformClick();
                BookData.BooksRow amerika = controller.Books.Cast<BookData.BooksRow>().Single(b => b.Title == "Amerika");
                Assert.Equal("Kafka, Franz", amerika.GetRel_Book_AuthorRows().Single().AuthorsRow.FullName);
                // Without a last-query column the date stays DateTime.MinValue.
                Assert.Equal(DateTime.MinValue, amerika.WebLastQuery);
            }
        }

        [Fact]
        public void TheQuickSearchFiltersAndTheColumnSettingsAreKeptAtClose()
        {
            // No using block: Close below ends the window, and the written configuration is read
            // after it.
            FormMain main = StartAndLogOn(out BookDataController controller);
            AddBookInData(main, controller, "Faust", "Goethe, Johann Wolfgang");
            AddBookInData(main, controller, "Kabale und Liebe", "Schiller, Friedrich");
            // "Schiller" matches the author of one of the two books, so the filter leaves that
            // one; the count label then gives shown and total, 1 of 2.
            FormDriver.Find<TextBox>(main, "txtQuickSearch1").Text = "Schiller";
            Assert.Equal(new[] { "Kabale und Liebe" }, ListedTitles(main));
            Assert.Equal("1 von 2 Publikationen", FormDriver.Find<Label>(main, "lblCount").Text);

            FormDriver.Find<CheckBox>(main, "chbColPublisher").Checked = false;
            // Closing writes the column settings; a new Configuration reads them back.
            main.Close();
            Configuration written = new Configuration();
            written.ReadConfiguration();
            Assert.False(written.MainTableColumnsSettings["colPublisher"].Visible);
            Assert.True(written.MainTableColumnsSettings["colTitle"].Visible);
        }

        [Fact]
        public void TheHelpIconsAreSwitchedOffAndOnAndTheAboutBoxShowsTheVersion()
        {
            using (FormMain main = StartAndLogOn(out BookDataController controller))
            {
                Control icon = main.Controls.Find("hlbQuickSearch1", true).Single();
                ToolStripButton toggle = (ToolStripButton)FormDriver.Item(main, "tsbtnTuggleHelpIcons");
                // Depends on the shared static HelpManagement state; the icons are on at start.
                Assert.True(icon.Visible);
                toggle.PerformClick();
                Assert.False(icon.Visible);
                // Setting the static property directly updates the icon and the toggle's Checked,
                // and leaves the shared state on for later tests.
                HelpManagement.HelpIconsVisible = true;
                Assert.True(icon.Visible);
                Assert.True(toggle.Checked);

                string about = null;
                FormDriver.WhenOpened<FormAbout>(dialog =>
                {
                    about = FormDriver.Find<Label>(dialog, "lblProgram").Text;
                    dialog.Close();
                });
                // tsbtnImfo opens FormAbout; its program label carries the same version as the
                // window title.
                FormDriver.Item(main, "tsbtnImfo").PerformClick();
                Assert.StartsWith("Bibliophil 0.9.0", about);
            }
        }
    }
}
