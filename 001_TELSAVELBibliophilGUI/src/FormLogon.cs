/*
 * A logon dialog that lists the configured connections and preselects the last database and user.
 * OK requires a password, connects when the selected entry is not the controller's current
 * connection, and looks the user up by display name among users not marked deleted. It then checks
 * the password, reads book data and sets CurrentUser. Connect replaces any open connection, maps
 * error codes to messages and loads base data, languages and users. Closing without a logged-on
 * user disconnects.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TELSAVEL.Bibliophil.Data;
using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Verbindet mit der gewählten Datenbank, liest Grund- und Benutzerdaten und meldet den Benutzer an.
	/// Ein falscher Benutzer oder ein falsches Passwort kann ohne neue Verbindung wiederholt werden.
	/// </summary>
	public class FormLogon : FormWhiteFixed
	{
		private Configuration mConfiguration;
		private BookDataController mBookDataController;
		private UserController mUserController;

		private Label lblConnection, lblUser, lblPassword, lblAccessKey, lblMessage;
		private ComboBox cmbConnection;
		private TextBox txtUser, txtPassword, txtAccessKey;
		private Button btnOK, btnCancel;

		public FormLogon(Configuration configuration, BookDataController bookDataController, UserController userController)
		{
			mConfiguration = configuration;
			mBookDataController = bookDataController;
			mUserController = userController;
			InitializeComponent();

			foreach (DbConnectionData connection in mConfiguration.DBConnectionDataList)
				cmbConnection.Items.Add(connection.Description);
			// FindIndex returns -1 when the last database is no longer configured, and Math.Max
			// then selects the first entry.
			int lastIndex = mConfiguration.DBConnectionDataList.FindIndex(c => c.Description == mConfiguration.LastLoginDB);
			cmbConnection.SelectedIndex = Math.Max(lastIndex, 0);
			txtUser.Text = mConfiguration.LastLoginUser;
		}

		/// <summary>
		/// The combo box was filled in list order, so its index maps directly to
		/// DBConnectionDataList.
		/// </summary>
		private DbConnectionData SelectedConnection { get { return mConfiguration.DBConnectionDataList[cmbConnection.SelectedIndex]; } }

		private void cmbConnection_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The access key field is shown only for MySQL connections.
			bool mySql = SelectedConnection.DBtype == "MySQL";
			lblAccessKey.Visible = mySql;
			txtAccessKey.Visible = mySql;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			lblMessage.Text = string.Empty;
			if (string.IsNullOrWhiteSpace(txtPassword.Text))
			{
				lblMessage.Text = "Bitte geben Sie Ihr Passwort ein.";
				return;
			}
			Cursor = Cursors.WaitCursor;
			try
			{
				// When the selected entry is already connected, a retry after a wrong name or
				// password reuses that connection.
				if (mBookDataController.CurrentDBConnection != SelectedConnection && !Connect())
					return;

				// Matching uses the trimmed name and is case-sensitive.
				BookData.UsersRow userRow = mBookDataController.Users.Cast<BookData.UsersRow>()
					.FirstOrDefault(u => !u.Deleted && u.DisplayName == txtUser.Text.Trim());
				// A user with a blank stored password cannot log on.
				if (userRow == null || string.IsNullOrWhiteSpace(userRow.Password) || !UserController.CheckPassword(txtPassword.Text, userRow.Password))
				{
					lblMessage.Text = "Der Benutzername oder das Passwort ist falsch.";
					return;
				}

				mBookDataController.ReadBookDataFromDB();
				mUserController.CurrentUser = new User(userRow);
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				BibEnvironment.Logger.Log("Fehler bei der Anmeldung.", ex);
				lblMessage.Text = "Bei der Anmeldung ist ein Fehler aufgetreten: " + ex.Message;
				// After any error the connection is closed, so the next attempt connects again.
				mBookDataController.DisConnectFromDB();
			}
			finally
			{
				// The finally block also restores the cursor on the early returns above.
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Verbindet mit der gewählten Datenbank und liest Grund- und Benutzerdaten.
		/// </summary>
		/// <returns>false, wenn die Verbindung nicht zustande kam; der Grund steht dann im Dialog.</returns>
		private bool Connect()
		{
			if (mBookDataController.CurrentDBConnection != null)
				mBookDataController.DisConnectFromDB();

			ErrorCodes result;
			try
			{
				result = mBookDataController.ConnectToDB(cmbConnection.SelectedIndex, txtAccessKey.Text);
			}
			catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is IndexOutOfRangeException)
			{
				BibEnvironment.Logger.Log("Ungültige Verbindungsdaten.", ex);
				result = SelectedConnection.DBtype == "MySQL" ? ErrorCodes.WrongDataBaseAccessKey : ErrorCodes.Unknown;
			}

			switch (result)
			{
				case ErrorCodes.OK:
					break;
				case ErrorCodes.DataBaseNotReachable:
					lblMessage.Text = "Die Datenbank ist nicht erreichbar.";
					return false;
				case ErrorCodes.WrongDataBaseAccessKey:
					lblMessage.Text = "Der Zugangsschlüssel ist falsch.";
					return false;
				case ErrorCodes.DataBaseCreateError:
					lblMessage.Text = "Die Datenbank konnte nicht angelegt werden.";
					return false;
				default:
					lblMessage.Text = "Die Verbindungsdaten sind ungültig.";
					return false;
			}

			// Order after a successful connection: base data, a translation warning that does not
			// stop the logon, supported languages, and then user data. The user data must be
			// loaded because btnOK_Click searches mBookDataController.Users right after this.
			mBookDataController.ReadBaseDataFromDB();
			string warning = mBookDataController.CheckTranslations();
			if (!string.IsNullOrEmpty(warning))
				MessageBox.Show(warning, "Bibliophil - Übersetzungen fehlen", MessageBoxButtons.OK, MessageBoxIcon.Information);
			mConfiguration.SupportedLanguages = mBookDataController.GetSupportedLanguages();
			mBookDataController.ReadUserData();
			return true;
		}

		/// <summary>
		/// Ohne Anmeldung bleibt keine Verbindung offen.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// CurrentUser is still null only when no logon succeeded.
			if (mUserController.CurrentUser == null && mBookDataController.CurrentDBConnection != null)
				mBookDataController.DisConnectFromDB();
			base.OnFormClosed(e);
		}

		private void InitializeComponent()
		{
			lblConnection = new Label { Text = "Datenbank:", Location = new Point(12, 15), AutoSize = true };
			cmbConnection = new ComboBox { Name = "cmbConnection", Location = new Point(130, 12), Size = new Size(242, 21), DropDownStyle = ComboBoxStyle.DropDownList };
			lblUser = new Label { Text = "Benutzername:", Location = new Point(12, 45), AutoSize = true };
			txtUser = new TextBox { Name = "txtUser", Location = new Point(130, 42), Size = new Size(242, 20) };
			lblPassword = new Label { Text = "Passwort:", Location = new Point(12, 75), AutoSize = true };
			txtPassword = new TextBox { Name = "txtPassword", Location = new Point(130, 72), Size = new Size(242, 20), UseSystemPasswordChar = true };
			lblAccessKey = new Label { Text = "Zugangsschlüssel:", Location = new Point(12, 105), AutoSize = true };
			txtAccessKey = new TextBox { Name = "txtAccessKey", Location = new Point(130, 102), Size = new Size(242, 20), UseSystemPasswordChar = true, MaxLength = 15 };
			lblMessage = new Label { Name = "lblMessage", Location = new Point(12, 132), Size = new Size(360, 30), ForeColor = Color.DarkRed };
			btnOK = new Button { Name = "btnOK", Text = "Anmelden", Location = new Point(216, 170) };
			btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(297, 170) };
			cmbConnection.SelectedIndexChanged += new EventHandler(this.cmbConnection_SelectedIndexChanged);
			btnOK.Click += new EventHandler(this.btnOK_Click);

			ClientSize = new Size(384, 205);
			Controls.AddRange(new Control[] { lblConnection, cmbConnection, lblUser, txtUser, lblPassword, txtPassword, lblAccessKey, txtAccessKey, lblMessage, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Name = "FormLogon";
			Text = "Anmelden";
		}
	}
}
