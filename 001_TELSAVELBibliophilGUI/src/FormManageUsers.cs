/*
 * Shows the controller's user table in a read-only grid, with buttons to add, edit and delete
 * users and to assign owners. Every action starts from the ID in the selected row's hidden first
 * column, with 0 meaning no row. Adding and editing open FormEditUserData with the controller.
 * Deleting goes to the controller with the logged-on user's ID as second argument. UpdateControls
 * runs on each selection change and disables the row actions while no row is selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TELSAVEL.Bibliophil.Data;
using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Verwaltet die Benutzer: neu anlegen und bearbeiten (FormEditUserData), löschen und den Benutzern Besitzer zuordnen.
	/// Gelöschte Benutzer werden erst gespeichert, wenn der Aufrufer nach OK die Benutzerdaten schreibt.
	/// </summary>
	public class FormManageUsers : FormWhiteFixed
	{
		private BookDataController mBookDataController;

		private DataGridView dgvUsers;
		private DataGridViewTextBoxColumn colID, colDisplayName, colFirstName, colLastName, colEMail, colTelephone;
		private Button btnNew, btnEdit, btnDelete, btnOwners, btnOK, btnCancel;

		public FormManageUsers(BookDataController controller)
		{
			mBookDataController = controller;
			InitializeComponent();
			dgvUsers.DataSource = controller.Users;
			// Geschlossen reagiert der Dialog nicht mehr auf die Benutzerdaten (die nächste Anmeldung liest sie neu).
			FormClosed += (sender, e) => dgvUsers.DataSource = null;
		}

		/// <summary>
		/// Die ID des Benutzers in der ausgewählten Zeile oder 0
		/// </summary>
		private int GetItemID()
		{
			if (dgvUsers.CurrentRow == null) return 0;
			// Cells[0] is the hidden colID column, because it comes first in the column list, so
			// reordering those columns would break this lookup.
			return Convert.ToInt32(dgvUsers.CurrentRow.Cells[0].Value);
		}

		private void UpdateControls()
		{
			int userID = GetItemID();
			btnEdit.Enabled = userID != 0;
			btnOwners.Enabled = userID != 0;
			// Der angemeldete Benutzer kann sich nicht selbst löschen.
			btnDelete.Enabled = userID != 0 && userID != BibEnvironment.CurrentUser.ID;
		}

		private void dgvUsers_SelectionChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void dgvUsers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			EditUser();
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			// Passes 0 as the user ID instead of a selected row's ID.
			FormEditUserData editUser = new FormEditUserData(mBookDataController, 0);
			editUser.ShowDialog(this);
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			EditUser();
		}

		private void EditUser()
		{
			int userID = GetItemID();
			if (userID == 0) return;
			FormEditUserData editUser = new FormEditUserData(mBookDataController, userID);
			editUser.ShowDialog(this);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			int userID = GetItemID();
			// Repeats the checks from UpdateControls, so the logged-on user cannot be deleted even
			// if this handler is reached without the button's enabled state.
			if (userID == 0 || userID == BibEnvironment.CurrentUser.ID) return;
			mBookDataController.DeleteUser(userID, BibEnvironment.CurrentUser.ID);
		}

		/// <summary>
		/// Ordnet dem ausgewählten Benutzer Besitzer zu; die Zuordnungen werden sofort gespeichert.
		/// </summary>
		private void btnOwners_Click(object sender, EventArgs e)
		{
			// FindByID returns null when GetItemID gave 0 or the ID is not in the table, and then
			// nothing happens.
			BookData.UsersRow userRow = mBookDataController.Users.FindByID(GetItemID());
			if (userRow == null) return;
			System.Data.DataTable owners = mBookDataController.GetOwnersForUser(userRow);
			WndEditAssociatedOwners wndOwners = new WndEditAssociatedOwners(owners);
			// The window's ShowDialog result is compared with true, so false or no result leaves
			// the assignments unsaved. The same owners table object that the window received is
			// passed to UpdateOwnersForUser.
			if (wndOwners.ShowDialog() == true)
				mBookDataController.UpdateOwnersForUser(userRow, owners);
		}

		private void InitializeComponent()
		{
			dgvUsers = new DataGridView();
			Func<string, string, string, int, DataGridViewTextBoxColumn> column = (name, property, header, width) =>
				new DataGridViewTextBoxColumn { Name = name, DataPropertyName = property, HeaderText = header, Width = width, ReadOnly = true };
			colID = column("colID", "ID", "ID", 40);
			colID.Visible = false;
			colDisplayName = column("colDisplayName", "DisplayName", "Anzeigename", 110);
			colFirstName = column("colFirstName", "FirstName", "Vorname", 110);
			colLastName = column("colLastName", "LastName", "Nachname", 110);
			colEMail = column("colEMail", "EMail", "E-Mail", 150);
			colTelephone = column("colTelephone", "Telephone", "Telefon", 100);
			dgvUsers.AutoGenerateColumns = false;
			dgvUsers.Columns.AddRange(new DataGridViewColumn[] { colID, colDisplayName, colFirstName, colLastName, colEMail, colTelephone });
			dgvUsers.Name = "dgvUsers";
			dgvUsers.Location = new Point(12, 12);
			dgvUsers.Size = new Size(600, 300);
			dgvUsers.AllowUserToAddRows = false;
			dgvUsers.AllowUserToDeleteRows = false;
			dgvUsers.ReadOnly = true;
			dgvUsers.MultiSelect = false;
			dgvUsers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvUsers.RowHeadersVisible = false;
			dgvUsers.BackgroundColor = Color.White;
			dgvUsers.SelectionChanged += new EventHandler(this.dgvUsers_SelectionChanged);
			dgvUsers.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvUsers_CellDoubleClick);

			btnNew = new Button { Name = "btnNew", Text = "Neu", Location = new Point(622, 12), Size = new Size(110, 23) };
			btnEdit = new Button { Name = "btnEdit", Text = "Bearbeiten", Location = new Point(622, 41), Size = new Size(110, 23) };
			btnDelete = new Button { Name = "btnDelete", Text = "Löschen", Location = new Point(622, 70), Size = new Size(110, 23) };
			btnOwners = new Button { Name = "btnOwners", Text = "Besitzer zuordnen", Location = new Point(622, 99), Size = new Size(110, 23) };
			btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(576, 325) };
			btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(657, 325) };
			btnNew.Click += new EventHandler(this.btnNew_Click);
			btnEdit.Click += new EventHandler(this.btnEdit_Click);
			btnDelete.Click += new EventHandler(this.btnDelete_Click);
			btnOwners.Click += new EventHandler(this.btnOwners_Click);

			ClientSize = new Size(744, 360);
			Controls.AddRange(new Control[] { dgvUsers, btnNew, btnEdit, btnDelete, btnOwners, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Name = "FormManageUsers";
			Text = "Benutzer verwalten";
		}
	}
}
