/*
 * A dialog that creates or edits a DbConnectionData. The type drop-down switches between a
 * file-name field for SQLite and the MySQL fields, which occupy the same rows. Every text or type
 * change runs UpdateControls, which sets field visibility and enables OK. GetConnectionData builds
 * the result; for MySQL it composes database, user and password into one key and encrypts that key
 * with the access key.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TELSAVEL.Bibliophil.Data;
using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Legt eine Datenbankverbindung an oder bearbeitet sie: eine SQLite-Datei im Benutzerdatenverzeichnis
	/// oder eine MySQL-Datenbank, deren Zugangsdaten mit dem Zugangsschlüssel verschlüsselt gespeichert werden.
	/// </summary>
	public class FormEditDBConnectionData : FormWhiteFixed
	{
		private const string cSQLite = "SQLite";
		private const string cMySQL = "MySQL";

		private Label lblDescription, lblType, lblFileName, lblHost, lblDatabase, lblUser, lblPassword, lblAccessKey;
		private TextBox txtDescription, txtFileName, txtHost, txtDatabase, txtUser, txtPassword, txtAccessKey;
		private ComboBox cmbType;
		private Button btnOK, btnCancel;

		/// <param name="data">Die zu bearbeitende Verbindung oder null für eine neue</param>
		public FormEditDBConnectionData(DbConnectionData data)
		{
			InitializeComponent();
			// SQLite is the default for a new connection. When editing MySQL, only the host is
			// restored, so database, user, password and access key start empty and must be typed
			// again before OK becomes enabled.
			cmbType.SelectedItem = cSQLite;
			if (data != null)
			{
				txtDescription.Text = data.Description;
				cmbType.SelectedItem = data.DBtype;
				if (data.DBtype == cSQLite)
					txtFileName.Text = data.ConnectionData;
				else
					txtHost.Text = data.Host;
			}
			UpdateControls();
		}

		/// <summary>
		/// Die eingegebene Verbindung; bei MySQL sind Datenbank, Benutzer und Passwort mit dem Zugangsschlüssel verschlüsselt.
		/// </summary>
		public DbConnectionData GetConnectionData()
		{
			if (IsSQLite)
				return new DbConnectionData(txtDescription.Text.Trim(), cSQLite, string.Empty, txtFileName.Text.Trim());

			string connectionKey = TELSAVEL.Bibliophil.Data.MySQL.Encryption.ComposeConnectionKey(txtDatabase.Text, txtUser.Text, txtPassword.Text);
			connectionKey = TELSAVEL.Bibliophil.Data.MySQL.Encryption.EncryptConnectionKey(connectionKey, txtAccessKey.Text);
			return new DbConnectionData(txtDescription.Text.Trim(), cMySQL, txtHost.Text.Trim(), connectionKey);
		}

		/// <summary>
		/// With no selection this is false, and the MySQL fields apply.
		/// </summary>
		private bool IsSQLite { get { return (string)cmbType.SelectedItem == cSQLite; } }

		private void Input_Changed(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Zeigt die Felder des gewählten Typs und gibt OK frei, wenn alle nötigen Angaben da sind
		/// (bei SQLite ein Dateiname ohne Pfad).
		/// </summary>
		private void UpdateControls()
		{
			bool sqlite = IsSQLite;
			foreach (Control c in new Control[] { lblFileName, txtFileName })
				c.Visible = sqlite;
			foreach (Control c in new Control[] { lblHost, txtHost, lblDatabase, txtDatabase, lblUser, txtUser, lblPassword, txtPassword, lblAccessKey, txtAccessKey })
				c.Visible = !sqlite;

			bool ok = !string.IsNullOrWhiteSpace(txtDescription.Text);
			if (sqlite)
				ok &= !string.IsNullOrWhiteSpace(txtFileName.Text) && Path.GetFileName(txtFileName.Text.Trim()) == txtFileName.Text.Trim();
			else
				ok &= !string.IsNullOrWhiteSpace(txtHost.Text) && !string.IsNullOrWhiteSpace(txtDatabase.Text) && !string.IsNullOrWhiteSpace(txtUser.Text)
					&& !string.IsNullOrWhiteSpace(txtPassword.Text) && !string.IsNullOrWhiteSpace(txtAccessKey.Text);
			btnOK.Enabled = ok;
		}

		private void InitializeComponent()
		{
			int y = 12;
			Func<string, Label> label = text => new Label { Text = text, Location = new Point(12, y + 3), AutoSize = true };
			Func<string, TextBox> textBox = name => new TextBox { Name = name, Location = new Point(140, y), Size = new Size(232, 20) };

			lblDescription = label("Bezeichnung:"); txtDescription = textBox("txtDescription"); y += 30;
			lblType = label("Datenbanktyp:");
			cmbType = new ComboBox { Name = "cmbType", Location = new Point(140, y), Size = new Size(232, 21), DropDownStyle = ComboBoxStyle.DropDownList };
			cmbType.Items.AddRange(new object[] { cSQLite, cMySQL });
			y += 30;
			int typeFieldsTop = y;
			lblFileName = label("Dateiname:"); txtFileName = textBox("txtFileName");
			y = typeFieldsTop;
			lblHost = label("Server:"); txtHost = textBox("txtHost"); y += 30;
			lblDatabase = label("Datenbank:"); txtDatabase = textBox("txtDatabase"); y += 30;
			lblUser = label("Benutzer:"); txtUser = textBox("txtUser"); y += 30;
			lblPassword = label("Passwort:"); txtPassword = textBox("txtPassword"); txtPassword.UseSystemPasswordChar = true; y += 30;
			lblAccessKey = label("Zugangsschlüssel:"); txtAccessKey = textBox("txtAccessKey"); txtAccessKey.UseSystemPasswordChar = true; txtAccessKey.MaxLength = 15; y += 40;

			btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, y) };
			btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(297, y) };

			foreach (TextBox t in new TextBox[] { txtDescription, txtFileName, txtHost, txtDatabase, txtUser, txtPassword, txtAccessKey })
				t.TextChanged += new EventHandler(this.Input_Changed);
			cmbType.SelectedIndexChanged += new EventHandler(this.Input_Changed);

			ClientSize = new Size(384, y + 35);
			Controls.AddRange(new Control[] { lblDescription, txtDescription, lblType, cmbType, lblFileName, txtFileName, lblHost, txtHost,
				lblDatabase, txtDatabase, lblUser, txtUser, lblPassword, txtPassword, lblAccessKey, txtAccessKey, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Name = "FormEditDBConnectionData";
			Text = "Datenbankverbindung";
		}
	}
}
