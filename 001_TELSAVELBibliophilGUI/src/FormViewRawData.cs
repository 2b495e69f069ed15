using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TELSAVEL.Bibliophil.Data;
using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Zeigt die Tabellen der Bücherdaten unverändert und schreibgeschützt an, auch als gelöscht markierte Zeilen
	/// und die Protokollspalten; die Passwörter der Benutzer bleiben verborgen.
	/// </summary>
	public class FormViewRawData : FormWhiteFixed
	{
		private BookDataController mBookDataController;

		private ComboBox cmbTable;
		private DataGridView dgvData;
		private Button btnClose;

		public FormViewRawData(BookDataController controller)
		{
			mBookDataController = controller;
			InitializeComponent();
			foreach (DataTable table in controller.BookDataSet.Tables)
				cmbTable.Items.Add(table.TableName);
			cmbTable.SelectedIndex = cmbTable.Items.IndexOf("Books");
		}

		private void cmbTable_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Eine eigene Sicht ohne den Filter der DefaultView, damit auch gelöschte Zeilen erscheinen.
			dgvData.DataSource = new DataView(mBookDataController.BookDataSet.Tables[(string)cmbTable.SelectedItem]);
			if (dgvData.Columns.Contains("Password"))
				dgvData.Columns["Password"].Visible = false;
		}

		private void InitializeComponent()
		{
			cmbTable = new ComboBox { Name = "cmbTable", Location = new Point(12, 12), Size = new Size(250, 21), DropDownStyle = ComboBoxStyle.DropDownList };
			dgvData = new DataGridView { Name = "dgvData", Location = new Point(12, 42), Size = new Size(860, 440), ReadOnly = true,
				AllowUserToAddRows = false, AllowUserToDeleteRows = false, BackgroundColor = Color.White };
			btnClose = new Button { Name = "btnClose", Text = "Schließen", DialogResult = DialogResult.Cancel, Location = new Point(797, 492) };
			cmbTable.SelectedIndexChanged += new EventHandler(this.cmbTable_SelectedIndexChanged);

			ClientSize = new Size(884, 527);
			Controls.AddRange(new Control[] { cmbTable, dgvData, btnClose });
			CancelButton = btnClose;
			Name = "FormViewRawData";
			Text = "Rohdatenkontrolle";
		}
	}
}
