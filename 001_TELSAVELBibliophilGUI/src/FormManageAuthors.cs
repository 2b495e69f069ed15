/*
 * Shows a dialog for editing authors in one grid that works in two modes. When a BindingList of
 * AuthorInfo is passed, the grid edits those entries' names. When the list is null, the grid edits
 * the controller's whole Authors table. The constructor removes the columns the active mode does
 * not use. The New and Delete buttons, the context menu and the Delete key all call
 * CreateNewAuthor and DeleteAuthor. Deletion goes to the controller only for a saved author (ID
 * above zero) with no linked books, and only after the user confirms.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TELSAVEL.Bibliophil.Data;
using TELSAVEL.WinForms;

namespace TELSAVEL.Bibliophil.GUI
{
    public class FormManageAuthors : FormWhiteFixed
    {
        //////////////////////////////////////////////////////////////////////
        // Class members

        private BookDataController mBookDataController;
        /// <summary>
        /// Null selects the catalogue mode; every branch in CreateNewAuthor and the constructor
        /// tests this field.
        /// </summary>
        private BindingList<AuthorInfo> mNewAuthors;

        private Button btnOK;
        private Button btnCancel;
        private DataGridView dgvAuthors;
        private ContextMenuStrip cmsDataGrid;
        private ToolStripMenuItem cmsiNew;
        private ToolStripMenuItem cmsiDelete;
        private Button btnDelete;
        private Button btnNew;
        private DataGridViewTextBoxColumn colID;
        private DataGridViewTextBoxColumn colDeleted;
        private DataGridViewTextBoxColumn colFirstName;
        private DataGridViewTextBoxColumn colLastName;
        private DataGridViewTextBoxColumn colTitle;
        private DataGridViewTextBoxColumn colCreationDate;
        private DataGridViewTextBoxColumn colCreatedBy;
        private DataGridViewTextBoxColumn colChangeDate;
        private DataGridViewTextBoxColumn colChangedBy;
        private DataGridViewTextBoxColumn colDeleteDate;
        private DataGridViewTextBoxColumn colDeletedBy;
        private DataGridViewTextBoxColumn colFullName;
        private DataGridViewTextBoxColumn colAuthorType;
        private DataGridViewTextBoxColumn colAuthorRow;
        private DataGridViewTextBoxColumn colPosition;
        private IContainer components = null;


        //////////////////////////////////////////////////////////////////////
        // Constructors

        /// <summary>
        /// <para>Nicht verwenden: Nur für den Visual Designer!</para>
        /// </summary>
        public FormManageAuthors() : base()
        {
            InitializeComponent();
            // Leaves the designer-only instance in catalogue mode, with no controller set.
            mNewAuthors = null;
        }

        /// <summary>
        /// Both modes need the controller, because DeleteAuthor looks up and deletes authors
        /// through it even when a list is given.
        /// </summary>
        public FormManageAuthors(BookDataController controller, 
            BindingList<AuthorInfo> newAuthors) : this()
        {
            mBookDataController = controller;
            mNewAuthors = newAuthors;
            // The constructors above are executed from inside out,
            //   i.e. parameterless constructor first, now the actual
            //   constructor's body
            if (newAuthors != null)
            {
                // In diesem Fall den Namen des AutorInneneintrags bearbeiten
                dgvAuthors.Columns.Remove(colDeleted);
                // The audit columns are hidden in the designer anyway; removing them also moves
                // colLastName to index 2.
                dgvAuthors.Columns.Remove(colCreationDate);
                dgvAuthors.Columns.Remove(colCreatedBy);
                dgvAuthors.Columns.Remove(colChangeDate);
                dgvAuthors.Columns.Remove(colChangedBy);
                dgvAuthors.Columns.Remove(colDeleteDate);
                dgvAuthors.Columns.Remove(colDeletedBy);
                // New entries come only from CreateNewAuthor, which appends to the list, so both
                // the grid's blank row and its context menu are turned off.
                dgvAuthors.AllowUserToAddRows = false;
                dgvAuthors.ContextMenuStrip = null;
                dgvAuthors.DataSource = newAuthors;
            }
            else
            {
                // In diesem Fall die Authoren bearbeiten/verwalten
                dgvAuthors.Columns.Remove(colFullName);
                // After these four removals, index 0 is colID and index 2 is colFirstName, which
                // DeleteAuthor and CreateNewAuthor rely on.
                dgvAuthors.Columns.Remove(colAuthorType);
                dgvAuthors.Columns.Remove(colAuthorRow);
                dgvAuthors.Columns.Remove(colPosition);
                // Catalogue mode keeps AllowUserToAddRows, and CreateNewAuthor jumps to that new
                // row. Mono's grid adds a blank second row and loses the typed one when its new row
                // of a bound table is entered, so there CreateNewAuthor adds the row to the table.
                dgvAuthors.AllowUserToAddRows = Type.GetType("Mono.Runtime") == null;
                // Edits in the grid write straight into the controller's Authors table.
                dgvAuthors.DataSource = controller.Authors;
            }
        }


        //////////////////////////////////////////////////////////////////////
        // Form events

        private void FormManageAuthors_KeyUp(object sender, KeyEventArgs e)
        {
            // This handler runs at form level because KeyPreview is set; Alt and Ctrl combinations
            // are left alone, and so is Delete while a cell is edited, where it deletes a character.
            if (e.Alt || e.Control) return;
            if (e.KeyCode != Keys.Delete) return;
            if (dgvAuthors.IsCurrentCellInEditMode) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            DeleteAuthor();
        }


        //////////////////////////////////////////////////////////////////////
        // Outer event handlers

        private void dgvAuthors_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click moves the current cell, so the context menu's Delete acts on the
            // clicked row, because DeleteAuthor reads SelectedCells[0] and MultiSelect is off.
            if (e.Button != MouseButtons.Right) return;
            DataGridView.HitTestInfo htInf = dgvAuthors.HitTest(e.X, e.Y);
            // Header clicks give an index of -1 and are skipped here.
            if (htInf.RowIndex < 0 || htInf.RowIndex >= dgvAuthors.RowCount) return;
            if (htInf.ColumnIndex < 0 || htInf.ColumnIndex >= dgvAuthors.ColumnCount) return;
            dgvAuthors.CurrentCell = dgvAuthors.Rows[htInf.RowIndex].Cells[htInf.ColumnIndex];
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            CreateNewAuthor();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteAuthor();
        }
        
        // Context menu strip

        private void cmsiNew_Click(object sender, EventArgs e)
        {
            CreateNewAuthor();
        }

        private void cmsiDelete_Click(object sender, EventArgs e)
        {
            DeleteAuthor();
        }


        //////////////////////////////////////////////////////////////////////
        // Private Methods

        private void CreateNewAuthor()
        {
            // Finde heraus Position des letzten Autors
            int lastPos = 0;
            // The new entry stays a Person unless the loop below finds an entry of type
            // Corporation or higher.
            eAuthorType lastType = eAuthorType.Person;
            if (mNewAuthors != null)
            {
                // Vorher noch die letzte Position herausfinden
                foreach (AuthorInfo ai in mNewAuthors)
                {
                    // Example: positions 1 and 2 plus one corporation give a new entry at position
                    // 3 of type Unclassified; an empty list gives position 1, Person.
                    lastPos = Math.Max(lastPos, ai.Position);
                    if (ai.AuthorType >= eAuthorType.Corporation)
                        lastType = eAuthorType.Unclassified;
                }

                // Einen neuen Autoreneintrag erzeugen
                AuthorInfo newAi = new AuthorInfo(string.Empty, lastType, lastPos + 1);
                // Ins Bindingsource hinzufügen
                mNewAuthors.Add(newAi);
            }
            else
            {
                // Without the grid's new row, an empty table row is appended so that the last grid
                // row can still be edited.
                if (!dgvAuthors.AllowUserToAddRows)
                    mBookDataController.Authors.AddAuthorsRow(mBookDataController.Authors.NewAuthorsRow());
                // Scrolle zur letzen Row
                dgvAuthors.FirstDisplayedScrollingRowIndex = dgvAuthors.Rows.Count - 1;
                // Make the first editable cell of the last row (NewRow, or the row added above) the active cell.
                dgvAuthors.CurrentCell = dgvAuthors.Rows[dgvAuthors.Rows.Count - 1].Cells[2];
                // Invoke EditMode of dataGridView (if CurrentCell is in the editable mode).
                dgvAuthors.BeginEdit(false);
            }
        }

        private void DeleteAuthor()
        {
            // The row of the only selected cell decides which author is handled; with nothing
            // selected the method does nothing.
            int rowIndex = -1;
            // Try to find the row index
            if (dgvAuthors.SelectedCells == null || dgvAuthors.SelectedCells.Count < 1)
                return;
            rowIndex = dgvAuthors.SelectedCells[0].RowIndex;
            // Cell 0 is colID in both modes, because the constructor never removes that column.
            int id = Convert.ToInt32(dgvAuthors.Rows[rowIndex].Cells[0].Value);
            string txt;
            DialogResult dr;
            // Only an ID above zero is looked up in the Authors table; other IDs just get a
            // notice.
            if (id > 0)
            {
                // Try to get the Authors row
                BookData.AuthorsRow authorsRow = mBookDataController.Authors.FindByID(id);
                BookData.Rel_Book_AuthorRow[] relBookAuthorsRow = authorsRow.GetRel_Book_AuthorRows();
                if (relBookAuthorsRow.Length > 0)
                {
                    // Example: an author with 3 books gets a list of 3 references, while one with
                    // 12 books gets only the count.
                    if (relBookAuthorsRow.Length <= 10)
                    {
                        txt = "Von diesem Autor sind folgende Veröffentlichungen in der Datenbank eingetragen:";
                        foreach (BookData.Rel_Book_AuthorRow rel in relBookAuthorsRow)
                        {
                            txt += "\n" + BookDataFormatter.CreateReference(rel.BooksRow, "Display");
                        }
                        txt += string.Format("\n\nDer Autor {0} kann daher nicht gelöscht werden.", authorsRow.FullName);
                    }
                    else
                    {
                        txt = "Von diesem Autor sind {0} Veröffentlichungen in der Datenbank eingetragen.";
                        txt = string.Format(txt, relBookAuthorsRow.Length.ToString());
                        txt += "\nDer Autor kann daher nicht gelöscht werden.";
                    }
                    MessageBox.Show(this, txt, "Bibliophil - AutorIn löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // This value makes the check below return, so an author linked to books is
                    // never deleted.
                    dr = DialogResult.No;
                }
                else
                {
                    // Ask user for deleting
                    txt = string.Format("Soll der Auter {0} tatsächlich gellöscht werden?", authorsRow.FullName);
                    dr = MessageBox.Show(this, txt, "Bibliophil - AutorIn löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                // Only a Yes from the confirmation dialog reaches the controller call below.
                if (dr != DialogResult.Yes) return;
            }
            else
            {
                // Noch nicht in der Datenbank eingetragen -> nur im Client löschen
                txt = "\"Work in Progress\" - Das Löschen eines noch nicht in der Datenbank eingetragenen Autors ist noch nicht eingebaut.\n\nBitte entfernen Sie den Autor im Dialog zum Bearbeiten des Buchs.";
                MessageBox.Show(this, txt, "Bibliophil - Autor löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dr = DialogResult.No;
                return;
            }

            // The delete is passed to the controller together with the current user's ID; this
            // method does not change the grid itself.
            mBookDataController.DeleteAuthor(id, BibEnvironment.CurrentUser.ID);
        }


        //////////////////////////////////////////////////////////////////////
        // Designer

        protected override void Dispose(bool disposing)
        {
            // components holds the context menu strip, so disposing it also frees the menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all fifteen columns, whose DataPropertyName values must match the bound names.
        /// KeyPreview lets the form's KeyUp see Delete, and btnOK and btnCancel close the dialog
        /// with OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.dgvAuthors = new DataGridView();
            this.cmsDataGrid = new ContextMenuStrip(this.components);
            this.cmsiNew = new ToolStripMenuItem();
            this.cmsiDelete = new ToolStripMenuItem();
            this.btnDelete = new Button();
            this.btnNew = new Button();
            this.colID = new DataGridViewTextBoxColumn();
            this.colDeleted = new DataGridViewTextBoxColumn();
            this.colFirstName = new DataGridViewTextBoxColumn();
            this.colLastName = new DataGridViewTextBoxColumn();
            this.colTitle = new DataGridViewTextBoxColumn();
            this.colCreationDate = new DataGridViewTextBoxColumn();
            this.colCreatedBy = new DataGridViewTextBoxColumn();
            this.colChangeDate = new DataGridViewTextBoxColumn();
            this.colChangedBy = new DataGridViewTextBoxColumn();
            this.colDeleteDate = new DataGridViewTextBoxColumn();
            this.colDeletedBy = new DataGridViewTextBoxColumn();
            this.colFullName = new DataGridViewTextBoxColumn();
            this.colAuthorType = new DataGridViewTextBoxColumn();
            this.colAuthorRow = new DataGridViewTextBoxColumn();
            this.colPosition = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvAuthors)).BeginInit();
            this.cmsDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(491, 305);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(178, 30);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "Speichern und schließen";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(310, 305);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(113, 30);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // dgvAuthors
            // 
            this.dgvAuthors.AllowUserToDeleteRows = false;
            this.dgvAuthors.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = Color.White;
            this.dgvAuthors.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgvAuthors.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAuthors.Columns.AddRange(new DataGridViewColumn[] {
            this.colID,
            this.colDeleted,
            this.colFirstName,
            this.colLastName,
            this.colTitle,
            this.colCreationDate,
            this.colCreatedBy,
            this.colChangeDate,
            this.colChangedBy,
            this.colDeleteDate,
            this.colDeletedBy,
            this.colFullName,
            this.colAuthorType,
            this.colAuthorRow,
            this.colPosition});
            this.dgvAuthors.ContextMenuStrip = this.cmsDataGrid;
            this.dgvAuthors.Location = new Point(12, 12);
            this.dgvAuthors.MultiSelect = false;
            this.dgvAuthors.Name = "dgvAuthors";
            rowsStyle.BackColor = Color.FromArgb(255, 224, 192);
            this.dgvAuthors.RowsDefaultCellStyle = rowsStyle;
            this.dgvAuthors.Size = new Size(524, 277);
            this.dgvAuthors.TabIndex = 9;
            this.dgvAuthors.MouseDown += new MouseEventHandler(this.dgvAuthors_MouseDown);
            // 
            // cmsDataGrid
            // 
            this.cmsDataGrid.Items.AddRange(new ToolStripItem[] {
            this.cmsiNew,
            this.cmsiDelete});
            this.cmsDataGrid.Name = "cmsDataGrid";
            this.cmsDataGrid.Size = new Size(159, 48);
            // 
            // cmsiNew
            // 
            this.cmsiNew.Name = "cmsiNew";
            this.cmsiNew.Size = new Size(158, 22);
            this.cmsiNew.Text = "Neue(r) AutorIn";
            this.cmsiNew.Click += new EventHandler(this.cmsiNew_Click);
            // 
            // cmsiDelete
            // 
            this.cmsiDelete.Name = "cmsiDelete";
            this.cmsiDelete.Size = new Size(158, 22);
            this.cmsiDelete.Text = "AutorIn löschen";
            this.cmsiDelete.Click += new EventHandler(this.cmsiDelete_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDelete.Location = new Point(554, 102);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(113, 23);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "Löschen";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnNew.Location = new Point(554, 44);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(113, 23);
            this.btnNew.TabIndex = 13;
            this.btnNew.Text = "Neu";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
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
            this.colFirstName.Width = 200;
            // 
            // colLastName
            // 
            this.colLastName.DataPropertyName = "LastName";
            this.colLastName.HeaderText = "Nachname";
            this.colLastName.MaxInputLength = 64;
            this.colLastName.Name = "colLastName";
            this.colLastName.Width = 200;
            // 
            // colTitle
            // 
            this.colTitle.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colTitle.DataPropertyName = "Title";
            this.colTitle.HeaderText = "Titel";
            this.colTitle.MaxInputLength = 16;
            this.colTitle.Name = "colTitle";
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
            // colFullName
            // 
            this.colFullName.DataPropertyName = "FullName";
            this.colFullName.HeaderText = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.Visible = false;
            this.colFullName.Width = 5;
            // 
            // colAuthorType
            // 
            this.colAuthorType.DataPropertyName = "AuthorType";
            this.colAuthorType.HeaderText = "AuthorType";
            this.colAuthorType.Name = "colAuthorType";
            this.colAuthorType.Visible = false;
            this.colAuthorType.Width = 5;
            // 
            // colAuthorRow
            // 
            this.colAuthorRow.DataPropertyName = "AuthorRow";
            this.colAuthorRow.HeaderText = "AuthorRow";
            this.colAuthorRow.Name = "colAuthorRow";
            this.colAuthorRow.Visible = false;
            this.colAuthorRow.Width = 5;
            // 
            // colPosition
            // 
            this.colPosition.DataPropertyName = "Position";
            this.colPosition.HeaderText = "Position";
            this.colPosition.Name = "colPosition";
            this.colPosition.ReadOnly = true;
            this.colPosition.Visible = false;
            this.colPosition.Width = 5;
            // 
            // FormManageAuthors
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(681, 347);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.dgvAuthors);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "FormManageAuthors";
            this.Text = "Autoren verwalten";
            this.KeyUp += new KeyEventHandler(this.FormManageAuthors_KeyUp);
            ((ISupportInitialize)(this.dgvAuthors)).EndInit();
            this.cmsDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
