/*
 * A dialog prefilled from the current user's display name, e-mail and telephone. OK checks the
 * input and writes the trimmed values into CurrentUser, then saves through UpdateUserData. The
 * password changes only when a new one is typed, and the old password must be confirmed first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TELSAVEL.Bibliophil.Data;
using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Bearbeitet die Kontodaten des angemeldeten Benutzers: Anzeigename, E-Mail, Telefon und Passwort.
	/// Die Werte gehen erst mit OK in den Benutzer und werden dann gespeichert.
	/// </summary>
	public class FormEditAccountData : FormWhiteFixed
	{
		private UserController mUserController;

		private Label lblDisplayName, lblEMail, lblTelephone, lblOldPassword, lblNewPassword, lblMessage;
		private TextBox txtDisplayName, txtEMail, txtTelephone, txtOldPassword, txtNewPassword;
		private Button btnOK, btnCancel;

		/// <param name="userController">Verwaltet den angemeldeten Benutzer</param>
		/// <param name="unused">Der Aufrufer übergibt immer 0; der Wert wird nicht ausgewertet.</param>
		public FormEditAccountData(UserController userController, int unused)
		{
			mUserController = userController;
			InitializeComponent();
			txtDisplayName.Text = userController.CurrentUser.DisplayName;
			txtEMail.Text = userController.CurrentUser.EMail;
			txtTelephone.Text = userController.CurrentUser.Telephone;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Each failed check shows its message and returns. Because btnOK has no DialogResult,
			// the dialog stays open.
			if (string.IsNullOrWhiteSpace(txtDisplayName.Text) || string.IsNullOrWhiteSpace(txtEMail.Text))
			{
				lblMessage.Text = "Anzeigename und E-Mail dürfen nicht leer sein.";
				return;
			}
			// When the new-password box is empty, the stored password is left unchanged and the
			// old password is not checked.
			bool newPassword = txtNewPassword.Text.Length > 0;
			if (newPassword)
			{
				if (txtNewPassword.Text.Length < 8)
				{
					lblMessage.Text = "Das neue Passwort muss mindestens 8 Zeichen lang sein.";
					return;
				}
				if (string.IsNullOrWhiteSpace(txtOldPassword.Text) || !mUserController.CheckPassword(txtOldPassword.Text))
				{
					lblMessage.Text = "Das bisherige Passwort ist falsch.";
					return;
				}
			}

			User user = mUserController.CurrentUser;
			user.DisplayName = txtDisplayName.Text.Trim();
			user.EMail = txtEMail.Text.Trim();
			user.Telephone = txtTelephone.Text.Trim();
			if (newPassword)
				user.Password = UserController.HashPassword(txtNewPassword.Text);
			mUserController.UpdateUserData();
			// The dialog is closed with OK only after UpdateUserData has run.
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			int y = 12;
			Func<string, Label> label = text => new Label { Text = text, Location = new Point(12, y + 3), AutoSize = true };
			Func<string, TextBox> textBox = name => new TextBox { Name = name, Location = new Point(160, y), Size = new Size(212, 20) };

			lblDisplayName = label("Anzeigename:"); txtDisplayName = textBox("txtDisplayName"); txtDisplayName.MaxLength = 32; y += 30;
			lblEMail = label("E-Mail:"); txtEMail = textBox("txtEMail"); txtEMail.MaxLength = 32; y += 30;
			lblTelephone = label("Telefon:"); txtTelephone = textBox("txtTelephone"); txtTelephone.MaxLength = 24; y += 40;
			lblOldPassword = label("Bisheriges Passwort:"); txtOldPassword = textBox("txtOldPassword"); y += 30;
			lblNewPassword = label("Neues Passwort:"); txtNewPassword = textBox("txtNewPassword"); y += 30;
			txtOldPassword.UseSystemPasswordChar = true;
			txtNewPassword.UseSystemPasswordChar = true;
			lblMessage = new Label { Name = "lblMessage", Location = new Point(12, y), Size = new Size(360, 30), ForeColor = Color.DarkRed }; y += 35;

			btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(216, y) };
			btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(297, y) };
			btnOK.Click += new EventHandler(this.btnOK_Click);

			ClientSize = new Size(384, y + 35);
			Controls.AddRange(new Control[] { lblDisplayName, txtDisplayName, lblEMail, txtEMail, lblTelephone, txtTelephone, lblOldPassword, txtOldPassword,
				lblNewPassword, txtNewPassword, lblMessage, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Name = "FormEditAccountData";
			Text = "Kontodaten bearbeiten";
		}
	}
}
