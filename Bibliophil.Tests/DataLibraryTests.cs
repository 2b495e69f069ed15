using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using TELSAVEL.Bibliophil.Data;
using TELSAVEL.Bibliophil.Data.MySQL;
using Xunit;

namespace TELSAVEL.Bibliophil.Tests
{
    public class DataLibraryTests
    {
        private static string DatabaseFile(Configuration configuration)
        {
            return Path.Combine(BibEnvironment.UserDataDirectory, configuration.DBConnectionDataList[0].ConnectionData);
        }

        /// <summary>
        /// Adds a book as the edit dialog does: links by the new row's ID, then the row, then one update.
        /// </summary>
        internal static BookData.BooksRow AddBook(BookDataController controller, string title, int authorID, int languageID, int keywordID, int ownerID)
        {
            BookData.BooksRow book = controller.Books.NewBooksRow();
            book.ContentTypeID = 1;
            book.MediaTypeID = 1;
            book.CategoryID = 1;
            book.Title = title;
            book.Publisher = "Verlag \"Alt\"; Neu";
            book.PublishingYear = "1999";
            book.WebLastQuery = DateTime.MinValue;
            book.OwnerID = ownerID;
            controller.AddAuthorToBook(book.ID, authorID, eAuthorType.PrimaryAuthorBook, 1);
            controller.AddLanguageToBook(book.ID, languageID);
            controller.AddKeywordToBook(book.ID, keywordID);
            controller.Books.AddBooksRow(book);
            controller.UpdateBookData(BibEnvironment.CurrentUser.ID);
            return book;
        }

        internal static int AddAuthor(BookDataController controller, string firstName, string lastName)
        {
            controller.ReadAuthors();
            BookData.AuthorsRow author = controller.Authors.NewAuthorsRow();
            author.FirstName = firstName;
            author.LastName = lastName;
            controller.Authors.AddAuthorsRow(author);
            controller.UpdateAuthors(BibEnvironment.CurrentUser.ID);
            return author.ID;
        }

        internal static int AddKeyword(BookDataController controller, string keyword)
        {
            BookData data = controller.BookDataSet;
            BookData.KeywordsRow row = data.Keywords.NewKeywordsRow();
            row.Keyword = keyword;
            data.Keywords.AddKeywordsRow(row);
            DataRow translation = data.KeywordTranslations.NewRow();
            translation["ItemID"] = row.ID;
            translation["LanguageID"] = "DE";
            translation["Notation"] = keyword;
            data.KeywordTranslations.Rows.Add(translation);
            controller.UpdateKeywords(BibEnvironment.CurrentUser.ID);
            return row.ID;
        }

        [Fact]
        public void ANewSqliteFileIsMadeFromTheScriptAndAMissingScriptLeavesNoFile()
        {
            BookDataController controller = TestEnvironment.NewSqlite(out UserController users, out Configuration configuration);
            Assert.Equal(ErrorCodes.OK, controller.ConnectToDB(0, ""));
            Assert.True(File.Exists(DatabaseFile(configuration)));
            Assert.Equal("0.9.0", controller.ReadDBVersion());

            string script = Path.Combine(BibEnvironment.AppDataDirectory, "CreateBibliophilDB_SQLite.sql");
            File.Move(script, script + ".away");
            try
            {
                controller = TestEnvironment.NewSqlite(out users, out configuration);
                Assert.Equal(ErrorCodes.DataBaseCreateError, controller.ConnectToDB(0, ""));
                Assert.False(File.Exists(DatabaseFile(configuration)));
                Assert.Null(controller.CurrentDBConnection);
            }
            finally
            {
                File.Move(script + ".away", script);
            }
        }

        [Fact]
        public void TheAdministratorLogsOnWithHisPasswordAndNotWithAnother()
        {
            BookDataController controller = TestEnvironment.NewSqlite(out UserController users, out Configuration configuration);
            Assert.False(TestEnvironment.Logon(controller, users, "admin", "Falsch123"));
            Assert.Null(users.CurrentUser);
            controller.DisConnectFromDB();

            Assert.True(TestEnvironment.Logon(controller, users, "admin", "ChangeMe"));
            Assert.True(users.CurrentUser.CanEditDatabase);
            Assert.Equal(new[] { "Komplettes Buch", "Artikel", "Auszug" }, controller.GetContentTypeList().Select(i => i.Item));
            Assert.Contains(controller.GetLanguageList(), i => i.Item == "Deutsch");
            Assert.Equal("Administrator, Bibliophil", users.GetAssignedOwnerList(users.CurrentUser)[1].Item);
        }

        [Fact]
        public void ABookIsSavedListedReadBackEditedAndSoftDeleted()
        {
            BookDataController controller = TestEnvironment.NewSqlite(out UserController users, out Configuration configuration);
            Assert.True(TestEnvironment.Logon(controller, users, "admin", "ChangeMe"));
            controller.LoadImages();
            int author = AddAuthor(controller, "Johann Wolfgang", "Goethe");
            int keyword = AddKeyword(controller, "Klassik");
            BookData.BooksRow book = AddBook(controller, "Faust", author, 1, keyword, 1);

            // a second connection reads what the first wrote
            BookDataController second = new BookDataController(TestEnvironment.Log, configuration);
            Assert.True(TestEnvironment.Logon(second, new UserController(second), "admin", "ChangeMe"));
            second.LoadImages();
            DataRow listed = second.GetBookList().Table.Rows.Cast<DataRow>().Single();
            Assert.Equal("Faust", listed["Title"]);
            Assert.Equal("Goethe, Johann Wolfgang", listed["AuthorFullName"]);
            Assert.Equal("Klassik", listed["Keywords"]);
            Assert.Equal("Deutsch", listed["Languages"]);
            Assert.Equal("Administrator, Bibliophil", listed["Owner"]);

            second.Books.FindByID(book.ID).Title = "Faust I";
            second.UpdateBookData(BibEnvironment.CurrentUser.ID);
            controller.ReadBookDataFromDB();
            Assert.Equal("Faust I", controller.Books.FindByID(book.ID).Title);

            Assert.True(controller.DeleteBook(book.ID, BibEnvironment.CurrentUser.ID));
            controller.UpdateBookData(BibEnvironment.CurrentUser.ID);
            BookDataController third = new BookDataController(TestEnvironment.Log, configuration);
            Assert.True(TestEnvironment.Logon(third, new UserController(third), "admin", "ChangeMe"));
            Assert.True(third.Books.FindByID(book.ID).Deleted);
            Assert.Empty(third.Books.FindByID(book.ID).GetRel_Book_AuthorRows());
            Assert.Empty(third.GetBookList().Table.Rows);
        }

        [Fact]
        public void AuthorsKeywordsOwnersAndUsersAreAddedAndSoftDeleted()
        {
            BookDataController controller = TestEnvironment.NewSqlite(out UserController users, out Configuration configuration);
            Assert.True(TestEnvironment.Logon(controller, users, "admin", "ChangeMe"));
            int admin = BibEnvironment.CurrentUser.ID;
            int author = AddAuthor(controller, "Friedrich", "Schiller");
            int keyword = AddKeyword(controller, "Drama");
            Assert.Equal(author, controller.Authors.FindAuthorbyName("Schiller, Friedrich").Single().ID);
            Assert.Contains(controller.GetKeywordList(), i => i.Item == "Drama" && i.ID == keyword);

            BookData.OwnersRow owner = controller.Owners.NewOwnersRow();
            owner.FirstName = "Erika";
            owner.LastName = "Muster";
            controller.Owners.AddOwnersRow(owner);
            controller.UpdateOwners(admin);
            BookData.UsersRow user = controller.Users.NewUsersRow();
            user.DisplayName = "erika";
            user.Password = UserController.HashPassword("Geheim123");
            controller.Users.AddUsersRow(user);
            BookData.UserRightsRow rights = controller.UserRights.NewUserRightsRow();
            rights.UsersRow = user;
            controller.UserRights.AddUserRightsRow(rights);
            controller.UpdateUserData(admin);
            BookData.Rel_User_OwnerRow link = controller.BookDataSet.Rel_User_Owner.NewRel_User_OwnerRow();
            link.UserID = user.ID;
            link.OwnerID = owner.ID;
            controller.BookDataSet.Rel_User_Owner.AddRel_User_OwnerRow(link);
            controller.UpdateOwners(admin);

            Assert.True(controller.DeleteAuthor(author, admin));
            controller.UpdateAuthors(admin);
            Assert.True(controller.DeleteKeyword(keyword, admin));
            Assert.False(controller.DeleteKeyword(keyword + 100, admin));
            controller.UpdateKeywords(admin);
            Assert.True(controller.DeleteOwner(owner.ID, admin));
            controller.UpdateOwners(admin);
            Assert.True(controller.DeleteUser(user.ID, admin));
            controller.UpdateUserData(admin);
            controller.UpdateOwners(admin);

            BookDataController second = new BookDataController(TestEnvironment.Log, configuration);
            Assert.True(TestEnvironment.Logon(second, new UserController(second), "admin", "ChangeMe"));
            Assert.True(second.Authors.FindByID(author).Deleted);
            Assert.DoesNotContain(second.GetKeywordList(), i => i.ID == keyword);
            Assert.DoesNotContain(second.GetOwnerList(false), i => i.ID == owner.ID);
            Assert.True(second.Users.FindByID(user.ID).Deleted);
            Assert.Empty(second.Users.FindByID(user.ID).GetRel_User_OwnerRows());
            Assert.False(TestEnvironment.Logon(new BookDataController(TestEnvironment.Log, configuration), new UserController(second), "erika", "Geheim123"));
        }

        [Fact]
        public void ExportedBooksImportIntoAnEmptyDatabaseUnchanged()
        {
            BookDataController source = TestEnvironment.NewSqlite(out UserController users, out Configuration configuration);
            Assert.True(TestEnvironment.Logon(source, users, "admin", "ChangeMe"));
            int goethe = AddAuthor(source, "Johann Wolfgang", "Goethe");
            int schiller = AddAuthor(source, "Friedrich", "Schiller");
            int keyword = AddKeyword(source, "Klassik");
            AddBook(source, "Faust", goethe, 1, keyword, 1);
            BookData.BooksRow second = AddBook(source, "Briefwechsel", schiller, 2, keyword, 1);
            source.AddAuthorToBook(second.ID, goethe, eAuthorType.SecondaryAuthorBook, 2);
            source.UpdateBookData(BibEnvironment.CurrentUser.ID);

            List<string> lines = new List<string> { source.Books.CreateCsvHeader(";", true) };
            lines.AddRange(source.Books.Cast<BookData.BooksRow>().Select(b => b.CreateCsvExport(";", "|", true)));

            BookDataController target = TestEnvironment.NewSqlite(out users, out configuration);
            Assert.True(TestEnvironment.Logon(target, users, "admin", "ChangeMe"));
            AddKeyword(target, "Klassik");
            BookImporter importer = new BookImporter(target);
            List<ImportResult> problems = importer.CheckData(lines.ToArray(), ';', '|');
            Assert.Equal(new[] { eImpoirtResult.DataErrorMissingAuthor }, problems.Select(p => p.Result).ToArray());
            Assert.Equal(eImpoirtResult.OK, importer.ImportData(lines.ToArray(), ';', '|').Single().Result);

            target.LoadImages();
            source.LoadImages();
            string[] columns = { "Title", "AllAuthors", "Publisher", "PublishingYear", "Languages", "Keywords", "Category", "Owner", "MediaTypeID", "ContentTypeID" };
            Func<BookDataController, string[]> rows = c => c.GetBookList().Table.Rows.Cast<DataRow>()
                .Select(r => string.Join("/", columns.Select(col => r[col].ToString()))).OrderBy(s => s).ToArray();
            Assert.Equal(rows(source), rows(target));
        }

        [Fact]
        public void MySqlLogonDecryptsTheConnectionKeyAndRefusesAWrongAccessKey()
        {
            string key = Encryption.EncryptConnectionKey(Encryption.ComposeConnectionKey(TestEnvironment.MySqlDatabase, TestEnvironment.MySqlUser, TestEnvironment.MySqlPassword), "Zugang");
            Configuration configuration = new Configuration();
            configuration.DBConnectionDataList.Add(new DbConnectionData("MariaDB", "MySQL", TestEnvironment.MySqlHost, key));
            BookDataController controller = new BookDataController(TestEnvironment.Log, configuration);
            UserController users = new UserController(controller);

            Assert.Equal(ErrorCodes.WrongDataBaseAccessKey, controller.ConnectToDB(0, "Falsch"));
            Assert.True(TestEnvironment.Logon(controller, users, "admin", "ChangeMe", "Zugang"));
            Assert.Equal(3, controller.GetContentTypeList().Count);
            controller.DisConnectFromDB();
        }

        [Theory]
        [InlineData("978-3-16-148410-0", 2)]
        [InlineData("978-3-16-148410-1", 1)]
        [InlineData("3-16-148410-X", 4)]
        [InlineData("3-16-148410-1", 3)]
        [InlineData("0317-8471", 6)]
        [InlineData("0317-8472", 5)]
        [InlineData("12345", 0)]
        public void CheckISBNTellsFormatAndChecksum(string number, int result)
        {
            Assert.Equal(result, BookDataController.CheckISBN(number));
        }
    }
}
