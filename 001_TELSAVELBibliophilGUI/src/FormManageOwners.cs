/*
 * A dialog that shows the owners table of a BookDataController in a grid and lets the user add,
 * edit and delete owners and edit the owners associated with a user. The grid buttons, the context
 * menu, a double-click and the Delete key all go through four private methods: CreateNewOwner,
 * EditOwner, DeleteOwner and EditUserBookRights. The edit, delete and user-rights methods take the
 * owner ID from the first cell of the selected row. The controller passed to the second
 * constructor is the one shared state these actions use, and only that constructor sets it and
 * binds the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using TELSAVEL.Bibliophil.Data;

namespace TELSAVEL.Bibliophil.GUI
{
    public class FormManageOwners : TELSAVEL.WinForms.FormWhiteFixed
    {
        /// <summary>
        /// Every owner action reads or changes data through this controller, and only the
        /// controller constructor assigns it.
        /// </summary>
        BookDataController mBookDataController;

        #region GUI-Fields
        private Button btnOK;
        private Button btnCancel;
        private DataGridView dgvOwners;
        private ContextMenuStrip cmsDataGrid;
        private ToolStripMenuItem cmsiNew;
        private ToolStripMenuItem cmsiEdit;
        private ToolStripMenuItem cmsiDelete;
        private DataGridViewTextBoxColumn colID;
        private DataGridViewTextBoxColumn colDeleted;
        private DataGridViewTextBoxColumn colFirstName;
        private DataGridViewTextBoxColumn colLastName;
        private DataGridViewTextBoxColumn colTitle;
        private DataGridViewTextBoxColumn colTelephone;
        private DataGridViewTextBoxColumn colEMail;
        private DataGridViewTextBoxColumn colFacebookName;
        private DataGridViewTextBoxColumn colSkypeName;
        private DataGridViewTextBoxColumn colCreationDate;
        private DataGridViewTextBoxColumn colCreatedBy;
        private DataGridViewTextBoxColumn colChangeDate;
        private DataGridViewTextBoxColumn colChangedBy;
        private DataGridViewTextBoxColumn colDeleteDate;
        private DataGridViewTextBoxColumn colDeletedBy;
        private Button btnNew;
        private Button brnEdit;
        private Button btnDelete;
        private Button btnUserEditRights;
        private ToolStripMenuItem cmsiUserEditRights;
        private System.ComponentModel.IContainer components = null;
        #endregion GUI-Fields

        public FormManageOwners()
            : base()
        {
            // The grid and its columns are created here, so this must run before anything touches
            // dgvOwners; the controller constructor chains to this one for that reason.
            InitializeComponent();
        }

        public FormManageOwners( TELSAVEL.Bibliophil.Data.BookDataController controller)
            : this()
        {
            mBookDataController = controller;
            // The designer columns carry DataPropertyName values such as "ID" and "FirstName", so
            // binding to the Owners table fills them by name instead of adding generated columns.
            dgvOwners.DataSource = controller.Owners;
        }

        #region Event-Handler
        private void FormManageOwners_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Delete before the grid. Alt and Ctrl combinations
            // are left to other handlers, and Delete in an edited cell deletes a character there.
            if (e.Alt || e.Control)
                return;
            if (e.KeyCode != Keys.Delete)
                return;
            if (dgvOwners.IsCurrentCellInEditMode)
                return;
            // The key is marked as consumed before DeleteOwner can open its message box.
            e.Handled = true;
            e.SuppressKeyPress = true;
            DeleteOwner();
        }
        #endregion Event-Handler


        #region Weitere Event-Handler
        /// <summary>
        /// Selecting the cell under the pointer makes the context menu items act on the clicked
        /// row, because they all read SelectedCells rather than the mouse position.
        /// </summary>
        private void dgvOwners_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            /// 
            /// Wenn der User mit der rechten Maustaste irgendwo im Grid klickt, wird die Zelle,
            /// über der dies geschah, ausgewählt.
            /// 
            DataGridView.HitTestInfo htInfo = dgvOwners.HitTest(e.X, e.Y);
            // HitTest reports -1 for headers and for empty grid space, so such clicks leave the
            // current cell unchanged.
            if (htInfo.RowIndex < 0 || htInfo.RowIndex >= dgvOwners.Rows.Count)
                return;
            if (htInfo.ColumnIndex < 0 || htInfo.ColumnIndex >= dgvOwners.Columns.Count)
                return;
            dgvOwners.CurrentCell = dgvOwners.Rows[htInfo.RowIndex].Cells[htInfo.ColumnIndex];
        }

        private void dgvOwners_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            EditOwner();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            CreateNewOwner();
        }

        private void brnEdit_Click(object sender, EventArgs e)
        {
            EditOwner();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteOwner();
        }

        private void btnUserEditRights_Click(object sender, EventArgs e)
        {
            EditUserBookRights();
        }

        private void cmsiNew_Click(object sender, EventArgs e)
        {
            CreateNewOwner();
        }

        private void cmsiEdit_Click(object sender, EventArgs e)
        {
            EditOwner();
        }

        private void cmsiDelete_Click(object sender, EventArgs e)
        {
            DeleteOwner();
        }

        private void cmsiUserEditRights_Click(object sender, EventArgs e)
        {
            EditUserBookRights();
        }
        #endregion Weitere Event-Handler
        /// <summary>
        /// Callers must first check that a cell is selected. With MultiSelect off, index 0 is the
        /// single selected cell, and column 0 is the hidden colID, the first column the designer
        /// adds.
        /// </summary>
        private int GetItemID()
        {
            int rowIndex = -1;
            rowIndex = dgvOwners.SelectedCells[0].RowIndex;
            int ownerID = Convert.ToInt32(dgvOwners.Rows[rowIndex].Cells[0].Value);
            return ownerID;
        }

        private void CreateNewOwner()
        {
            // The dialog gets 0 as the owner ID, where the edit path passes the ID of the selected
            // row.
            WndEditOwnerData wndEditOwner = new WndEditOwnerData( mBookDataController, 0);
            wndEditOwner.ShowDialog();
        }

        private void EditOwner()
        {
            if (dgvOwners.SelectedCells == null || dgvOwners.SelectedCells.Count < 1)
                return;
            int ownerID = GetItemID();
            WndEditOwnerData wndEditOwner = new WndEditOwnerData(mBookDataController, ownerID);
            wndEditOwner.ShowDialog();
        }

        private void DeleteOwner()
        {
            int rowIndex = -1;
            if (dgvOwners.SelectedCells == null || dgvOwners.SelectedCells.Count < 1)
                return;
            rowIndex = dgvOwners.SelectedCells[0].RowIndex;
            DataGridViewRow row = dgvOwners.Rows[rowIndex];
            int ownerID = Convert.ToInt32(row.Cells[0].Value);
            // The typed row is looked up so that its related book rows and FullName are available
            // for the messages below.
            BookData.OwnersRow ownerRow = mBookDataController.Owners.FindByID(ownerID);
            // An owner who still has book rows cannot be deleted, and the user is only told why.
            BookData.BooksRow[] booksRows = ownerRow.GetBooksRows();
            DialogResult dlgRes;
            string msg;
            if (booksRows.Length > 0)
            {
                // Up to ten books are listed one per line, each formatted with "Display". With 25
                // books, for example, only the count is shown, which keeps the message box short.
                if (booksRows.Length <= 10)
                {
                    msg = "Für diesem Besitzer sind folgende Veröffentlichungen in der Datenbank eingetragen:";
                    foreach (BookData.BooksRow bookRow in booksRows)
                    {
                        msg += "\n" + BookDataFormatter.CreateReference(bookRow, "Display");
                    }
                    msg += string.Format("\n\nDer Besitzer {0} kann daher nicht gelöscht werden.", ownerRow.FullName);
                }
                else /// booksRows.Length > 10
                {
                    msg = "Für diesen Besitzer sind {0} Veröffentlichungen in der Datenbank eingetragen.";
                    msg = string.Format(msg, booksRows.Length.ToString());
                    msg += "\nDer Besitzer kann daher nicht gelöscht werden.";
                }


                System.Windows.Forms.MessageBox.Show(this, msg,
                    "Bibliophil - Besitzer löschen nicht möglich",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                // Setting No here makes the check below return, so a blocked delete never reaches
                // the controller.
                dlgRes = System.Windows.Forms.DialogResult.No;
            }
            else
            {
                msg = string.Format(
                    "Soll dder Besitzer {0} tatsächlich gellöscht werden?", ownerRow.FullName);
                dlgRes = System.Windows.Forms.MessageBox.Show(this, msg,
                    "Bibliophil - Besitzer löschen?",
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question);
            }

            // Deletion runs only when the user answered Yes in the confirmation box.
            if (dlgRes != System.Windows.Forms.DialogResult.Yes)
                return;
            // The current user's ID is handed to the controller together with the owner ID. How
            // the deletion is recorded is up to the controller.
            mBookDataController.DeleteOwner(ownerID, TELSAVEL.Bibliophil.Data.BibEnvironment.CurrentUser.ID);
        }

        private void EditUserBookRights()
        {
            if (dgvOwners.SelectedCells == null || dgvOwners.SelectedCells.Count < 1)
                return;
            int ownerID = GetItemID();
            BookData.OwnersRow selectedOwnerRow = mBookDataController.Owners.FindByID(ownerID);
            // The same DataTable object is passed to the window for editing and later back to
            // UpdateOwnersForUser. Changes made in the window therefore reach the controller only
            // through that later call.
            System.Data.DataTable dataTable = mBookDataController.GetOwnersForUser(selectedOwnerRow);
            TELSAVEL.Bibliophil.GUI.WndEditAssociatedOwners wndRU = new WndEditAssociatedOwners(dataTable);
            // The window's top-left corner is placed at the centre of this form.
            wndRU.Left = this.Left + this.Width / 2;
            wndRU.Top = this.Top + this.Height / 2;
            // Only a result of true saves the table; false or no result leaves the controller
            // untouched.
            if (wndRU.ShowDialog() == true)
            {
                mBookDataController.UpdateOwnersForUser(selectedOwnerRow, dataTable);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu strip, so disposing it releases the menu as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dgvOwners = new System.Windows.Forms.DataGridView();
            this.cmsDataGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsiNew = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsiUserEditRights = new System.Windows.Forms.ToolStripMenuItem();
            this.btnNew = new System.Windows.Forms.Button();
            this.brnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnUserEditRights = new System.Windows.Forms.Button();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeleted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTelephone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEMail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFacebookName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSkypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreatedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChangeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChangedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeleteDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeletedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwners)).BeginInit();
            this.cmsDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(616, 305);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(178, 30);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "Speichern und schließen";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(435, 305);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(113, 30);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // dgvOwners
            // 
            this.dgvOwners.AllowUserToAddRows = false;
            this.dgvOwners.AllowUserToDeleteRows = false;
            this.dgvOwners.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgvOwners.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOwners.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOwners.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colDeleted,
            this.colFirstName,
            this.colLastName,
            this.colTitle,
            this.colTelephone,
            this.colEMail,
            this.colFacebookName,
            this.colSkypeName,
            this.colCreationDate,
            this.colCreatedBy,
            this.colChangeDate,
            this.colChangedBy,
            this.colDeleteDate,
            this.colDeletedBy});
            this.dgvOwners.ContextMenuStrip = this.cmsDataGrid;
            this.dgvOwners.Location = new System.Drawing.Point(12, 12);
            this.dgvOwners.MultiSelect = false;
            this.dgvOwners.Name = "dgvOwners";
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.dgvOwners.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOwners.Size = new System.Drawing.Size(649, 277);
            this.dgvOwners.TabIndex = 9;
            this.dgvOwners.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOwners_CellDoubleClick);
            this.dgvOwners.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvOwners_MouseDown);
            // 
            // cmsDataGrid
            // 
            this.cmsDataGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsiNew,
            this.cmsiEdit,
            this.cmsiDelete,
            this.cmsiUserEditRights});
            this.cmsDataGrid.Name = "cmsDataGrid";
            this.cmsDataGrid.Size = new System.Drawing.Size(216, 92);
            // 
            // cmsiNew
            // 
            this.cmsiNew.Name = "cmsiNew";
            this.cmsiNew.Size = new System.Drawing.Size(215, 22);
            this.cmsiNew.Text = "Neuer Besitzer";
            this.cmsiNew.Click += new System.EventHandler(this.cmsiNew_Click);
            // 
            // cmsiEdit
            // 
            this.cmsiEdit.Name = "cmsiEdit";
            this.cmsiEdit.Size = new System.Drawing.Size(215, 22);
            this.cmsiEdit.Text = "Besitzer bearbeiten";
            this.cmsiEdit.Click += new System.EventHandler(this.cmsiEdit_Click);
            // 
            // cmsiDelete
            // 
            this.cmsiDelete.Name = "cmsiDelete";
            this.cmsiDelete.Size = new System.Drawing.Size(215, 22);
            this.cmsiDelete.Text = "Besitzer löschen";
            this.cmsiDelete.Click += new System.EventHandler(this.cmsiDelete_Click);
            // 
            // cmsiUserEditRights
            // 
            this.cmsiUserEditRights.Name = "cmsiUserEditRights";
            this.cmsiUserEditRights.Size = new System.Drawing.Size(215, 22);
            this.cmsiUserEditRights.Text = "Zugeordnete Besitzer";
            this.cmsiUserEditRights.Click += new System.EventHandler(this.cmsiUserEditRights_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(681, 45);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(113, 23);
            this.btnNew.TabIndex = 10;
            this.btnNew.Text = "Neu";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // brnEdit
            // 
            this.brnEdit.Location = new System.Drawing.Point(681, 75);
            this.brnEdit.Name = "brnEdit";
            this.brnEdit.Size = new System.Drawing.Size(113, 23);
            this.brnEdit.TabIndex = 11;
            this.brnEdit.Text = "Bearbeiten";
            this.brnEdit.UseVisualStyleBackColor = true;
            this.brnEdit.Click += new System.EventHandler(this.brnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(681, 105);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(113, 23);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "Löschen";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUserEditRights
            // 
            this.btnUserEditRights.Location = new System.Drawing.Point(681, 145);
            this.btnUserEditRights.Name = "btnUserEditRights";
            this.btnUserEditRights.Size = new System.Drawing.Size(113, 23);
            this.btnUserEditRights.TabIndex = 13;
            this.btnUserEditRights.Text = "Benutzer";
            this.btnUserEditRights.UseVisualStyleBackColor = true;
            this.btnUserEditRights.Click += new System.EventHandler(this.btnUserEditRights_Click);
            // 
            // colID
            // 
            this.colID.DataPropertyName = "ID";
            this.colID.HeaderText = "ID";
            this.colID.Name = "colID";
            this.colID.Visible = false;
            this.colID.Width = 5;
            // 
            // colDeleted
            // 
            this.colDeleted.DataPropertyName = "Deleted";
            this.colDeleted.HeaderText = "Deleted";
            this.colDeleted.Name = "colDeleted";
            this.colDeleted.ReadOnly = true;
            this.colDeleted.Visible = false;
            // 
            // colFirstName
            // 
            this.colFirstName.DataPropertyName = "FirstName";
            this.colFirstName.HeaderText = "Vorname";
            this.colFirstName.MaxInputLength = 64;
            this.colFirstName.Name = "colFirstName";
            // 
            // colLastName
            // 
            this.colLastName.DataPropertyName = "LastName";
            this.colLastName.HeaderText = "Nachname";
            this.colLastName.MaxInputLength = 64;
            this.colLastName.Name = "colLastName";
            // 
            // colTitle
            // 
            this.colTitle.DataPropertyName = "Title";
            this.colTitle.HeaderText = "Titel";
            this.colTitle.MaxInputLength = 16;
            this.colTitle.Name = "colTitle";
            this.colTitle.Width = 60;
            // 
            // colTelephone
            // 
            this.colTelephone.DataPropertyName = "Telephone";
            this.colTelephone.HeaderText = "Telefon";
            this.colTelephone.MaxInputLength = 24;
            this.colTelephone.Name = "colTelephone";
            this.colTelephone.Width = 60;
            // 
            // colEMail
            // 
            this.colEMail.DataPropertyName = "EMail";
            this.colEMail.HeaderText = "E-Mail-Adresse";
            this.colEMail.MaxInputLength = 32;
            this.colEMail.Name = "colEMail";
            // 
            // colFacebookName
            // 
            this.colFacebookName.DataPropertyName = "FacebookName";
            this.colFacebookName.HeaderText = "Name bei Facebook";
            this.colFacebookName.MaxInputLength = 32;
            this.colFacebookName.Name = "colFacebookName";
            this.colFacebookName.Width = 150;
            // 
            // colSkypeName
            // 
            this.colSkypeName.DataPropertyName = "SkypeName";
            this.colSkypeName.HeaderText = "Name in Skype";
            this.colSkypeName.MaxInputLength = 32;
            this.colSkypeName.Name = "colSkypeName";
            this.colSkypeName.Width = 120;
            // 
            // colCreationDate
            // 
            this.colCreationDate.DataPropertyName = "CreationDate";
            this.colCreationDate.HeaderText = "CreationDate";
            this.colCreationDate.Name = "colCreationDate";
            this.colCreationDate.Visible = false;
            this.colCreationDate.Width = 5;
            // 
            // colCreatedBy
            // 
            this.colCreatedBy.DataPropertyName = "CreatedBy";
            this.colCreatedBy.HeaderText = "CreatedBy";
            this.colCreatedBy.Name = "colCreatedBy";
            this.colCreatedBy.ReadOnly = true;
            this.colCreatedBy.Visible = false;
            this.colCreatedBy.Width = 5;
            // 
            // colChangeDate
            // 
            this.colChangeDate.DataPropertyName = "ChangeDate";
            this.colChangeDate.HeaderText = "ChangeDate";
            this.colChangeDate.Name = "colChangeDate";
            this.colChangeDate.Visible = false;
            this.colChangeDate.Width = 5;
            // 
            // colChangedBy
            // 
            this.colChangedBy.DataPropertyName = "ChangedBy";
            this.colChangedBy.HeaderText = "ChangedBy";
            this.colChangedBy.Name = "colChangedBy";
            this.colChangedBy.ReadOnly = true;
            this.colChangedBy.Visible = false;
            this.colChangedBy.Width = 5;
            // 
            // colDeleteDate
            // 
            this.colDeleteDate.DataPropertyName = "DeleteDate";
            this.colDeleteDate.HeaderText = "DeleteDate";
            this.colDeleteDate.Name = "colDeleteDate";
            this.colDeleteDate.Visible = false;
            this.colDeleteDate.Width = 5;
            // 
            // colDeletedBy
            // 
            this.colDeletedBy.DataPropertyName = "DeletedBy";
            this.colDeletedBy.HeaderText = "DeletedBy";
            this.colDeletedBy.Name = "colDeletedBy";
            this.colDeletedBy.ReadOnly = true;
            this.colDeletedBy.Visible = false;
            this.colDeletedBy.Width = 5;
            // 
            // FormManageOwners
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(806, 347);
            this.Controls.Add(this.btnUserEditRights);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.brnEdit);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.dgvOwners);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "FormManageOwners";
            this.Text = "Buchbesitzer verwalten";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormManageOwners_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwners)).EndInit();
            this.cmsDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
