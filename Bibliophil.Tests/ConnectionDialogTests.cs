using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELSAVEL.Bibliophil.Data;
using TELSAVEL.Bibliophil.GUI;
using Xunit;

namespace TELSAVEL.Bibliophil.Tests
{
    public class ConnectionDialogTests
    {
        private static DbConnectionData EnterConnection(Action<FormEditDBConnectionData> fill)
        {
            using (FormEditDBConnectionData dialog = new FormEditDBConnectionData(null))
            {
                dialog.Show();
                fill(dialog);
                Assert.True(FormDriver.Find<Button>(dialog, "btnOK").Enabled);
                return dialog.GetConnectionData();
            }
        }

        private static FormLogon OpenLogon(Configuration configuration, BookDataController controller, UserController users, string user, string password, string accessKey = "")
        {
            FormLogon logon = new FormLogon(configuration, controller, users);
            logon.Show();
            Assert.Equal(configuration.LastLoginUser ?? "", FormDriver.Find<TextBox>(logon, "txtUser").Text);
            FormDriver.Find<TextBox>(logon, "txtUser").Text = user;
            FormDriver.Find<TextBox>(logon, "txtPassword").Text = password;
            FormDriver.Find<TextBox>(logon, "txtAccessKey").Text = accessKey;
            FormDriver.Find<Button>(logon, "btnOK").PerformClick();
            return logon;
        }

        [Fact]
        public void ANewSqliteConnectionIsEnteredAndTheAdministratorLogsOnAfterAWrongPassword()
        {
            string file = "dialog-" + Guid.NewGuid().ToString("N") + ".sqlite";
            DbConnectionData connection = EnterConnection(dialog =>
            {
                FormDriver.Find<TextBox>(dialog, "txtDescription").Text = "Meine Bücher";
                FormDriver.Find<TextBox>(dialog, "txtFileName").Text = "Unterordner/" + file;
                Assert.False(FormDriver.Find<Button>(dialog, "btnOK").Enabled);
                FormDriver.Find<TextBox>(dialog, "txtFileName").Text = file;
            });
            Assert.Equal("SQLite", connection.DBtype);

            Configuration configuration = new Configuration();
            configuration.DBConnectionDataList.Add(connection);
            configuration.LastLoginUser = "admin";
            BookDataController controller = new BookDataController(TestEnvironment.Log, configuration);
            UserController users = new UserController(controller);

            using (FormLogon logon = OpenLogon(configuration, controller, users, "admin", "Falsch123"))
            {
                Assert.Null(users.CurrentUser);
                Assert.NotEqual("", FormDriver.Find<Label>(logon, "lblMessage").Text);
                Assert.Same(connection, controller.CurrentDBConnection);
                logon.Close();
            }
            Assert.Null(controller.CurrentDBConnection);

            using (FormLogon logon = OpenLogon(configuration, controller, users, "admin", "ChangeMe"))
            {
                Assert.Equal(DialogResult.OK, logon.DialogResult);
                Assert.Equal("admin", users.CurrentUser.DisplayName);
                Assert.Same(connection, controller.CurrentDBConnection);
                Assert.Equal("DE", configuration.SupportedLanguages[0].ID);
            }
        }

        [Fact]
        public void AMySqlConnectionIsEnteredAndLogsOnWithItsAccessKey()
        {
            DbConnectionData connection = EnterConnection(dialog =>
            {
                FormDriver.Find<TextBox>(dialog, "txtDescription").Text = "Verein";
                FormDriver.Find<ComboBox>(dialog, "cmbType").SelectedItem = "MySQL";
                FormDriver.Find<TextBox>(dialog, "txtHost").Text = TestEnvironment.MySqlHost;
                FormDriver.Find<TextBox>(dialog, "txtDatabase").Text = TestEnvironment.MySqlDatabase;
                FormDriver.Find<TextBox>(dialog, "txtUser").Text = TestEnvironment.MySqlUser;
                FormDriver.Find<TextBox>(dialog, "txtPassword").Text = TestEnvironment.MySqlPassword;
                FormDriver.Find<TextBox>(dialog, "txtAccessKey").Text = "Schlüssel";
            });
            Assert.DoesNotContain(TestEnvironment.MySqlPassword, connection.ConnectionData);

            Configuration configuration = new Configuration();
            configuration.DBConnectionDataList.Add(connection);
            BookDataController controller = new BookDataController(TestEnvironment.Log, configuration);
            UserController users = new UserController(controller);
            using (FormLogon logon = OpenLogon(configuration, controller, users, "admin", "ChangeMe", "Anderer"))
                Assert.Equal("Der Zugangsschlüssel ist falsch.", FormDriver.Find<Label>(logon, "lblMessage").Text);
            using (FormLogon logon = OpenLogon(configuration, controller, users, "admin", "ChangeMe", "Schlüssel"))
                Assert.Equal("admin", users.CurrentUser.DisplayName);
            controller.DisConnectFromDB();
        }

        [Fact]
        public void AConnectionIsDeletedFromTheListGiven()
        {
            List<DbConnectionData> connections = new List<DbConnectionData> {
                new DbConnectionData("Eins", "SQLite", "", "eins.sqlite"), new DbConnectionData("Zwei", "SQLite", "", "zwei.sqlite") };
            using (FormManageDBConnections dialog = new FormManageDBConnections(connections))
            {
                dialog.Show();
                FormDriver.Find<ListBox>(dialog, "lstConnections").SelectedIndex = 0;
                FormDriver.Find<Button>(dialog, "btnDelete").PerformClick();
            }
            Assert.Equal("Zwei", Assert.Single(connections).Description);
        }
    }
}
