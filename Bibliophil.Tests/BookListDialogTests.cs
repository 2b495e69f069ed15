using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TELSAVEL.BaseLib;
using TELSAVEL.Bibliophil.Data;
using TELSAVEL.Bibliophil.GUI;
using Xunit;

namespace TELSAVEL.Bibliophil.Tests
{
    public class BookListDialogTests
    {
        /// <summary>
        /// Faust (Goethe, Klassik, owner), Räuber (Schiller, Klassik, no owner), Briefe (Goethe and Schiller, Drama, owner).
        /// </summary>
        private static BookDataController Library(out BookData.BooksRow faust, out BookData.BooksRow raeuber, out BookData.BooksRow briefe)
        {
            BookDataController controller = TestEnvironment.NewSqlite(out UserController users, out Configuration configuration);
            Assert.True(TestEnvironment.Logon(controller, users, "admin", "ChangeMe"));
            controller.LoadImages();
            int goethe = DataLibraryTests.AddAuthor(controller, "Johann Wolfgang", "Goethe");
            int schiller = DataLibraryTests.AddAuthor(controller, "Friedrich", "Schiller");
            int klassik = DataLibraryTests.AddKeyword(controller, "Klassik");
            int drama = DataLibraryTests.AddKeyword(controller, "Drama");
            faust = DataLibraryTests.AddBook(controller, "Faust", goethe, 1, klassik, 1);
            raeuber = DataLibraryTests.AddBook(controller, "Die Räuber", schiller, 1, klassik, 0);
            briefe = DataLibraryTests.AddBook(controller, "Briefe", goethe, 1, drama, 1);
            controller.AddAuthorToBook(briefe.ID, schiller, eAuthorType.SecondaryAuthorBook, 2);
            controller.UpdateBookData(BibEnvironment.CurrentUser.ID);
            return controller;
        }

        [Fact]
        public void TheAdvancedSearchForAnAuthorAndAKeywordLeavesTheMatchingBooks()
        {
            BookDataController controller = Library(out BookData.BooksRow faust, out BookData.BooksRow raeuber, out BookData.BooksRow briefe);
            using (FormAdvancedSearch dialog = new FormAdvancedSearch(controller))
            {
                dialog.Show();
                Assert.Equal("", dialog.GetSearchPattern());
                Assert.Equal("Alle", FormDriver.Find<ComboBox>(dialog, "cmbOwner").Text);
                FormDriver.Find<TextBox>(dialog, "txtAuthor").Text = "Goethe";
                ComboBox keyword = FormDriver.Find<ComboBox>(dialog, "cmbKeyword");
                keyword.SelectedIndex = keyword.FindStringExact("Klassik");

                DataView books = controller.GetBookList();
                books.RowFilter = dialog.GetSearchPattern();
                Assert.Equal(new[] { "Faust" }, books.Cast<DataRowView>().Select(r => r["Title"]));

                FormDriver.Find<TextBox>(dialog, "txtAuthor").Text = "O'Neill";
                books.RowFilter = dialog.GetSearchPattern();
                Assert.Empty(books);
            }
        }

        [Fact]
        public void TheOwnerInfoShowsTheOwnerOrThatNoneIsKnown()
        {
            BookDataController controller = Library(out BookData.BooksRow faust, out BookData.BooksRow raeuber, out BookData.BooksRow briefe);
            using (FormOwnerInfo dialog = new FormOwnerInfo(controller.Books.FindByID(faust.ID)))
                Assert.Contains("admin@localhost", FormDriver.Find<Label>(dialog, "lblInfo").Text);
            using (FormOwnerInfo dialog = new FormOwnerInfo(controller.Books.FindByID(raeuber.ID)))
                Assert.Equal("Für diese Publikation ist kein Besitzer bekannt.", FormDriver.Find<Label>(dialog, "lblInfo").Text);
        }

        [Fact]
        public void TheSourceReferenceNamesBothAuthorsInEachStyle()
        {
            BookDataController controller = Library(out BookData.BooksRow faust, out BookData.BooksRow raeuber, out BookData.BooksRow briefe);
            using (FormCreateSourceReference dialog = new FormCreateSourceReference(briefe))
            {
                Assert.StartsWith("Goethe, J., F. Schiller: Briefe.", FormDriver.Find<TextBox>(dialog, "txtWolf").Text);
                Assert.StartsWith("Goethe, Johann Wolfgang, Friedrich Schiller: Briefe.", FormDriver.Find<TextBox>(dialog, "txtSalzburg").Text);
                Assert.Contains("1999", FormDriver.Find<TextBox>(dialog, "txtSalzburg").Text);
            }
        }

        [Fact]
        public void TheWelcomeScreenListsTheNewestBookFirstAndReportsItsBox()
        {
            BookDataController controller = Library(out BookData.BooksRow faust, out BookData.BooksRow raeuber, out BookData.BooksRow briefe);
            faust.CreationDate = new DateTime(2026, 1, 3);
            raeuber.CreationDate = new DateTime(2026, 1, 1);
            briefe.CreationDate = new DateTime(2026, 1, 2);
            DataView books = controller.GetBookList();
            books.Sort = "RegisterDate DESC";
            using (FormWelcomeScreen dialog = new FormWelcomeScreen(books))
            {
                dialog.Show();
                ListView newest = FormDriver.Find<ListView>(dialog, "lvNewest");
                Assert.Equal(new[] { "Faust", "Briefe", "Die Räuber" }, newest.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Assert.False(dialog.HideWelcomeScreen);
                FormDriver.Find<CheckBox>(dialog, "chbHide").Checked = true;
                Assert.True(dialog.HideWelcomeScreen);
            }
        }
    }
}
