/*
 * Shows which web site asked for a logon and collects a user name and password in a modal dialog.
 * OK stays disabled until both boxes hold non-blank text. After the dialog closes, the caller
 * reads both values through GetUserData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Fragt Benutzername und Passwort für einen geschützten Download ab
	/// </summary>
	public class FormLogonDownload : FormWhiteFixed
	{
		private Label lblSite;
		private Label lblUser;
		private Label lblPassword;
		private TextBox txtUser;
		private TextBox txtPassword;
		private Button btnOK;
		private Button btnCancel;

		/// <param name="siteUrl">Die Webseite, die die Anmeldung verlangt</param>
		public FormLogonDownload(string siteUrl)
		{
			InitializeComponent();
			lblSite.Text = "Die Webseite " + siteUrl + " verlangt eine Anmeldung.";
			UpdateControls();
		}

		/// <summary>
		/// Benutzername (Item1) und Passwort (Item2)
		/// </summary>
		public Tuple<string, string> GetUserData()
		{
			// Returns the text exactly as typed, surrounding spaces included; only the OK check
			// ignores whitespace-only input.
			return new Tuple<string, string>(txtUser.Text, txtPassword.Text);
		}

		private void txt_TextChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void UpdateControls()
		{
			// Runs once from the constructor and again on every text change of either box, so the
			// dialog opens with OK disabled.
			btnOK.Enabled = !string.IsNullOrWhiteSpace(txtUser.Text) && !string.IsNullOrWhiteSpace(txtPassword.Text);
		}

		private void InitializeComponent()
		{
			lblSite = new Label { Location = new Point(12, 12), Size = new Size(360, 34) };
			lblUser = new Label { Text = "Benutzername:", Location = new Point(12, 55), AutoSize = true };
			txtUser = new TextBox { Name = "txtUser", Location = new Point(110, 52), Size = new Size(262, 20) };
			lblPassword = new Label { Text = "Passwort:", Location = new Point(12, 85), AutoSize = true };
			txtPassword = new TextBox { Name = "txtPassword", Location = new Point(110, 82), Size = new Size(262, 20), UseSystemPasswordChar = true };
			btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, 118) };
			btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(297, 118) };
			txtUser.TextChanged += new EventHandler(this.txt_TextChanged);
			txtPassword.TextChanged += new EventHandler(this.txt_TextChanged);

			ClientSize = new Size(384, 153);
			Controls.AddRange(new Control[] { lblSite, lblUser, txtUser, lblPassword, txtPassword, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Name = "FormLogonDownload";
			Text = "Anmeldung für den Download";
		}
	}
}
