/*
 * Lets the user edit or remove entries of a connection list that the caller passes in and keeps.
 * Each edit or delete writes straight into that list object, and FillList then rebuilds the list
 * box from it, so a list box index always equals the list index. Cancel does not undo changes
 * already written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TELSAVEL.Bibliophil.Data;
using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Bearbeitet und löscht Einträge der übergebenen Liste von Datenbankverbindungen.
	/// </summary>
	public class FormManageDBConnections : FormWhiteFixed
	{
		private List<DbConnectionData> mConnections;

		private ListBox lstConnections;
		private Button btnEdit, btnDelete, btnOK, btnCancel;

		/// <param name="connections">Die Liste, in der bearbeitet und gelöscht wird</param>
		public FormManageDBConnections(List<DbConnectionData> connections)
		{
			mConnections = connections;
			InitializeComponent();
			FillList(0);
		}

		/// <summary>
		/// Clears and refills the list box from the connection list in its current order, then
		/// restores a selection near the wished index.
		/// </summary>
		private void FillList(int selectedIndex)
		{
			lstConnections.Items.Clear();
			foreach (DbConnectionData connection in mConnections)
				lstConnections.Items.Add(connection.Description);
			if (lstConnections.Items.Count > 0)
				lstConnections.SelectedIndex = Math.Min(selectedIndex, lstConnections.Items.Count - 1);
			UpdateControls();
		}

		private void UpdateControls()
		{
			btnEdit.Enabled = lstConnections.SelectedIndex >= 0;
			btnDelete.Enabled = lstConnections.SelectedIndex >= 0;
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			int index = lstConnections.SelectedIndex;
			// The index is valid here because the button is only enabled while SelectedIndex is 0
			// or more.
			FormEditDBConnectionData editDialog = new FormEditDBConnectionData(mConnections[index]);
			if (editDialog.ShowDialog(this) == DialogResult.OK)
			{
				// The result of GetConnectionData replaces the entry at the same position, so the
				// list order is kept.
				mConnections[index] = editDialog.GetConnectionData();
				FillList(index);
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			int index = lstConnections.SelectedIndex;
			mConnections.RemoveAt(index);
			FillList(index);
		}

		private void lstConnections_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void InitializeComponent()
		{
			lstConnections = new ListBox { Name = "lstConnections", Location = new Point(12, 12), Size = new Size(270, 160) };
			btnEdit = new Button { Name = "btnEdit", Text = "Bearbeiten", Location = new Point(292, 12), Size = new Size(80, 23) };
			btnDelete = new Button { Name = "btnDelete", Text = "Löschen", Location = new Point(292, 41), Size = new Size(80, 23) };
			btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, 185) };
			btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(297, 185) };
			lstConnections.SelectedIndexChanged += new EventHandler(this.lstConnections_SelectedIndexChanged);
			btnEdit.Click += new EventHandler(this.btnEdit_Click);
			btnDelete.Click += new EventHandler(this.btnDelete_Click);

			ClientSize = new Size(384, 220);
			Controls.AddRange(new Control[] { lstConnections, btnEdit, btnDelete, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Name = "FormManageDBConnections";
			Text = "Datenbankverbindungen verwalten";
		}
	}
}
