/*
 * Drives the program's management dialogs for users, account data, keywords, options and raw data
 * through their controls, then checks what ended up in storage. Most tests start from a fresh
 * SQLite file logged on as admin through LoggedOn. They then check saved results through CanLogOn
 * or a second controller on the same configuration, so each check reads stored data rather than
 * the state of the controller under test. Dialogs are opened with Show, which does not block, so
 * the test can fill their controls and click their buttons directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TELSAVEL.BaseLib;
using TELSAVEL.Bibliophil.Data;
using TELSAVEL.Bibliophil.GUI;
using TELSAVEL.HelpLib;
using Xunit;

namespace TELSAVEL.Bibliophil.Tests
{
    public class ManagementDialogTests
    {
        /// <summary>
        /// Builds a new SQLite database with a unique file name and logs on as admin with password
        /// ChangeMe. The test fails right here if that account is not accepted, so every test that
        /// uses this helper starts with BibEnvironment.CurrentUser set to admin.
        /// </summary>
        private static BookDataController LoggedOn(out UserController users, out Configuration configuration)
        {
            BookDataController controller = TestEnvironment.NewSqlite(out users, out configuration);
            Assert.True(TestEnvironment.Logon(controller, users, "admin", "ChangeMe"));
            return controller;
        }

        /// <summary>
        /// Tries a logon on a separate controller for the same configuration, so the answer depends
        /// only on what was saved to the database. BibEnvironment.CurrentUser is kept and put back
        /// because a successful logon overwrites it; without that, the rest of the test would act
        /// as the user just checked. A failed connect throws from TestEnvironment.Logon instead of
        /// returning false.
        /// </summary>
        private static bool CanLogOn(Configuration configuration, string user, string password)
        {
            User loggedOn = BibEnvironment.CurrentUser;
            BookDataController controller = new BookDataController(TestEnvironment.Log, configuration);
            bool result = TestEnvironment.Logon(controller, new UserController(controller), user, password);
            controller.DisConnectFromDB();
            BibEnvironment.CurrentUser = loggedOn;
            return result;
        }

        /// <summary>
        /// Finds the one row whose first cell converts to id and makes that row's second cell
        /// current, which moves the grid's selection to the row. Single throws if there is no such
        /// row or more than one.
        /// </summary>
        private static void SelectRow(DataGridView grid, int id)
        {
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells[0].Value) == id).Cells[1];
        }

        [Fact]
        public void AUserCreatedInTheUserManagementLogsOnAndOnceDeletedNoLonger()
        {
            BookDataController controller = LoggedOn(out UserController users, out Configuration configuration);
            // Reads the users into controller.Users before the dialog is built, so the dialog
            // starts with the stored users, admin among them.
            controller.ReadUserData();
            using (FormManageUsers dialog = new FormManageUsers(controller))
            {
                dialog.Show();
                // Set up before the click on btnNew, which the test expects to open
                // FormEditUserData. No password is typed there, so the later logon with ChangeMe
                // checks the password that a new user gets.
                FormDriver.WhenOpened<FormEditUserData>(edit =>
                {
                    FormDriver.Find<TextBox>(edit, "txtFirstName").Text = "Lena";
                    FormDriver.Find<TextBox>(edit, "txtLastName").Text = "Leser";
                    FormDriver.Find<TextBox>(edit, "txtDisplayName").Text = "lena";
                    FormDriver.Find<TextBox>(edit, "txtEMail").Text = "lena@localhost";
                    FormDriver.Find<CheckBox>(edit, "chbReadBooks").Checked = true;
                    FormDriver.Find<Button>(edit, "btnOK").PerformClick();
                });
                FormDriver.Find<Button>(dialog, "btnNew").PerformClick();
                Assert.True(CanLogOn(configuration, "lena", "ChangeMe"));

                DataGridView grid = FormDriver.Find<DataGridView>(dialog, "dgvUsers");
                // No grid column may be bound to the Password field.
                Assert.DoesNotContain(grid.Columns.Cast<DataGridViewColumn>(), c => c.DataPropertyName == "Password");
                SelectRow(grid, BibEnvironment.CurrentUser.ID);
                // With the logged-on admin's own row selected, Delete must be disabled.
                Assert.False(FormDriver.Find<Button>(dialog, "btnDelete").Enabled);
                int lena = controller.Users.Cast<BookData.UsersRow>().Single(u => u.DisplayName == "lena").ID;
                SelectRow(grid, lena);
                FormDriver.Find<Button>(dialog, "btnDelete").PerformClick();
            }
            // what the main window does after OK
            controller.UpdateUserData(BibEnvironment.CurrentUser.ID);
            controller.UpdateOwners(BibEnvironment.CurrentUser.ID);
            // TestEnvironment.Logon skips rows marked Deleted as well as rows that are gone, so
            // this logon fails whichever way the saved delete removed lena.
            Assert.False(CanLogOn(configuration, "lena", "ChangeMe"));
        }

        [Fact]
        public void TheAccountPasswordChangesOnlyWithTheRightOldPassword()
        {
            BookDataController controller = LoggedOn(out UserController users, out Configuration configuration);
            // Each run reloads the users with GetUserDataFromDB, so the dialog starts from stored
            // data and not from the edits of an earlier run.
            Action<string, string> change = (oldPassword, newPassword) =>
            {
                users.GetUserDataFromDB();
                using (FormEditAccountData dialog = new FormEditAccountData(users, 0))
                {
                    dialog.Show();
                    FormDriver.Find<TextBox>(dialog, "txtTelephone").Text = "0123";
                    FormDriver.Find<TextBox>(dialog, "txtOldPassword").Text = oldPassword;
                    FormDriver.Find<TextBox>(dialog, "txtNewPassword").Text = newPassword;
                    FormDriver.Find<Button>(dialog, "btnOK").PerformClick();
                }
            };

            change("Falsch123", "Neues-Passwort1");
            // With a wrong old password, the telephone number typed in the same dialog is not
            // stored either, and the old password still works.
            Assert.Equal("", users.CurrentUser.Telephone);
            Assert.True(CanLogOn(configuration, "admin", "ChangeMe"));

            change("ChangeMe", "Neues-Passwort1");
            Assert.True(CanLogOn(configuration, "admin", "Neues-Passwort1"));
            // After a change with the right old password, only the new password logs on.
            Assert.False(CanLogOn(configuration, "admin", "ChangeMe"));
        }

        [Fact]
        public void KeywordsAreAddedAndRenamedOnOkAndCancelLeavesNothing()
        {
            BookDataController controller = LoggedOn(out UserController users, out Configuration configuration);
            using (FormEditKeywords dialog = new FormEditKeywords(controller, configuration))
            {
                dialog.Show();
                TextBox text = FormDriver.Find<TextBox>(dialog, "txtKeyword");
                text.Text = "Lyrik";
                FormDriver.Find<Button>(dialog, "btnAdd").PerformClick();
                text.Text = "Roman";
                FormDriver.Find<Button>(dialog, "btnAdd").PerformClick();
                ListBox list = FormDriver.Find<ListBox>(dialog, "lstKeywords");
                // FindIndex gives -1 if Lyrik is missing, and that index selects no item.
                list.SelectedIndex = list.Items.Cast<ValueItem<int>>().ToList().FindIndex(i => i.Item == "Lyrik");
                text.Text = "Gedichte";
                FormDriver.Find<Button>(dialog, "btnRename").PerformClick();
                FormDriver.Find<Button>(dialog, "btnOK").PerformClick();
            }
            // A second controller with its own logon reads the keywords from the database, so the
            // check sees what OK stored. Lyrik must have become Gedichte, Roman must remain, and
            // no third entry may exist.
            BookDataController second = new BookDataController(TestEnvironment.Log, configuration);
            Assert.True(TestEnvironment.Logon(second, new UserController(second), "admin", "ChangeMe"));
            Assert.Equal(new[] { "Gedichte", "Roman" }, second.GetKeywordList().Select(i => i.Item));

            using (FormEditKeywords dialog = new FormEditKeywords(controller, configuration))
            {
                dialog.Show();
                FormDriver.Find<TextBox>(dialog, "txtKeyword").Text = "Drama";
                FormDriver.Find<Button>(dialog, "btnAdd").PerformClick();
                // Drama is added and then cancelled. The original controller's in-memory list, not
                // only the database, must still hold just Gedichte and Roman.
                FormDriver.Find<Button>(dialog, "btnCancel").PerformClick();
                dialog.Close();
            }
            Assert.Equal(new[] { "Gedichte", "Roman" }, controller.GetKeywordList().Select(i => i.Item));
        }

        [Fact]
        public void TheOptionsLanguageAndWelcomeScreenReachTheConfigurationFile()
        {
            Configuration configuration = new Configuration();
            // Fills the languages by hand so cmbLanguage has an EN entry to select.
            configuration.SupportedLanguages = new List<ValueItem<string>> { new ValueItem<string>("Deutsch", "DE"), new ValueItem<string>("Englisch", "EN") };
            using (FormOptions dialog = new FormOptions(configuration))
            {
                dialog.Show();
                FormDriver.Find<ComboBox>(dialog, "cmbLanguage").SelectedValue = "EN";
                FormDriver.Find<CheckBox>(dialog, "chbWelcomeScreen").Checked = false;
                FormDriver.Find<Button>(dialog, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            // Writing the file and reading it back through a new Configuration shows that the
            // choices reached the file, not just the object the dialog edited.
            configuration.WriteConfiguration();
            Configuration read = new Configuration();
            read.ReadConfiguration();
            Assert.Equal("EN", read.ApplicationLanguage);
            Assert.False(read.ShowWelcomeScreen);
            // Sets the help language to DE at the end, so tests that run after this one find DE.
            HelpManagement.SetLanguage("DE");
        }

        [Fact]
        public void TheRawDataViewListsASoftDeletedBookAndHidesPasswords()
        {
            BookDataController controller = LoggedOn(out UserController users, out Configuration configuration);
            BookData.BooksRow book = controller.Books.NewBooksRow();
            book.ContentTypeID = 1;
            book.Title = "Vergriffen";
            book.WebLastQuery = DateTime.MinValue;
            controller.Books.AddBooksRow(book);
            controller.UpdateBookData(BibEnvironment.CurrentUser.ID);
            // The book is saved first and deleted after that, so DeleteBook acts on a stored row;
            // the second UpdateBookData writes the deletion.
            controller.DeleteBook(book.ID, BibEnvironment.CurrentUser.ID);
            controller.UpdateBookData(BibEnvironment.CurrentUser.ID);

            using (FormViewRawData dialog = new FormViewRawData(controller))
            {
                dialog.Show();
                DataGridView grid = FormDriver.Find<DataGridView>(dialog, "dgvData");
                // Single requires exactly this one book in the new database. The deleted book is
                // still listed, with Deleted set to true.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("Vergriffen", row.Cells["Title"].Value);
                Assert.Equal(true, row.Cells["Deleted"].Value);
                FormDriver.Find<ComboBox>(dialog, "cmbTable").SelectedItem = "Users";
                // The Password column must exist but be hidden. If it were missing,
                // Columns["Password"] would be null and this line would throw.
                Assert.False(grid.Columns["Password"].Visible);
                Assert.Equal("admin", grid.Rows[0].Cells["DisplayName"].Value);
            }
        }
    }
}
