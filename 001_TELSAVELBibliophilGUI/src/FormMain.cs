/*
 * The main window of the program sets up logging, configuration, data access and user handling,
 * and then drives the book list shown in dgvBooks. The constructor only creates and wires the
 * objects. FormMain_Shown reads the configuration, restores the column settings, loads images and
 * then runs the connection and logon dialogs. GetPublicationList takes a fresh DataView from
 * mBookDataController, applies the filter string held in mSearchPattern and binds the view to the
 * grid, while SetNewRowFilter changes that filter on the bound view. When the current user
 * changes, UpdateControls enables the commands that user's rights allow, and FormMain_FormClosing
 * writes the column settings back to the configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

using TELSAVEL.WinForms;
using TELSAVEL.BaseLib;
using TELSAVEL.HelpLib;
using TELSAVEL.Bibliophil.Data;


namespace TELSAVEL.Bibliophil.GUI
{
    /// <summary>
    /// Hauptdialog der Bibliophil-Anwendung.
    /// </summary>
    /// <remarks>
    /// Steuert die Anzeige der Buchdaten.
    /// Steuert Datenbankanmeldung der verschiedenen Nutzer.
    /// </remarks>
    
    public partial class FormMain : Form
	{
        /// <summary>
        /// Holds the book, user, owner and author data and the current database connection; almost
        /// every command here reads from it or writes through it.
        /// </summary>
        private BookDataController mBookDataController;
        private UserController mUserController;
        private Configuration mConfiguration;
        /// <summary>
        /// The RowFilter expression now in force, where an empty string means no filter. It is
        /// stored so that GetPublicationList can apply it again to each new DataView it binds.
        /// </summary>
        private string mSearchPattern;
        /// <summary>
        /// The single PDF viewer window, reused for every document. Its Disposed handler sets it
        /// back to null, so the next ShowPDF creates a new window after the user closes it.
        /// </summary>
        private FormPDFViewer mViewerForm;
        /// <summary>
        /// Created on first use and kept between clicks, so the advanced search dialog keeps its
        /// inputs. btnDeleteSearch_Click disposes it and sets it to null so the next search starts
        /// empty.
        /// </summary>
        private FormAdvancedSearch mSearchDlg = null;

		/// <summary>
		/// Order matters here: the logger is created and stored in BibEnvironment before the data
		/// controller, which receives it, and before any code that writes to the log.
		/// </summary>
		public FormMain()
		{
			InitializeComponent();

            this.Text = "Bibliophil "  + Program.Version + " - Wir lieben Bücher";

            //Protokollieren und Konfigurieren -------------------------------------
            string logDir = BibEnvironment.UserDataDirectory;
            // The log file goes into the per-user data directory, named Bibliophil.log.
            SimpleLog appLogger = new SimpleLog(logDir, "Bibliophil.log");
            appLogger.UseMiliseconds = true;
            // A failed log write is reported in a message box, because the log cannot record its
            // own failure.
            appLogger.LogWritingFailed += new EventHandler<LogWritingFailedEventArgs>(Logger_LogWritingFailed);
            BibEnvironment.Logger = appLogger;
            //um die Fehler mit zu protokollieren
            TELSAVEL.WinForms.Messages.Init(appLogger);
            Messages.Init(appLogger);

            // Only constructed here; the configuration file is first read in FormMain_Shown.
            mConfiguration = new Configuration();

            //Datenzugriff initialisieren ------------------------------------------
            mBookDataController = new BookDataController(appLogger, mConfiguration);
            // The connection label is refreshed whenever the controller's current database
            // connection changes.
            mBookDataController.CurrentDBConnectionChanged += BookDataController_CurrentDBConnectionChanged;

            //Nutzerverwaltung initialisieren ---------------------------------------
            mUserController = new UserController(mBookDataController);
            // Both a change of user and a change to the current user's data go to the same
            // handler, which refreshes rights, labels and the saved last-login data.
            mUserController.CurrentUserChanged += UserController_CurrentUserDataChanged;
            mUserController.CurrentUserDataChanged +=UserController_CurrentUserDataChanged;

            // Starts with no filter, so the first bound list shows every publication.
            mSearchPattern = string.Empty;
            //--------------------------------------------------------------
            //Sprachsensitive Hilfe
            //-----------------------------------------------------------------------
            HelpManagement.ChangeHelpIconsVisibiliy += HelpManagement_ChangeHelpIconsVisibiliy;
        }

        //Form --------------------------------------------------------------
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Sets a first help language while the form loads; FormMain_Shown replaces it with the
            // language from the configuration.
            HelpManagement.SetLanguage("DE");
        }

        /// <summary>
        /// Runs once the window is visible, so error boxes and the logon dialog have an owner
        /// window. errMsg is reassigned before each step, so the catch blocks report the step that
        /// failed.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            //Konfigurieren und Daten initalisieren--------------------------------
            string errMsg = "";
            try
            {
                BibEnvironment.Logger.Log("Programm gestartet - Bibliophil-Version " + Program.Version);

                errMsg = "Fehler beim Update auf die Ordnerstruktur für Programmversion 0.9.0. Bibliophil wird abgebrochen.";
                // The folder-structure update runs before the configuration is read, so that
                // ReadConfiguration finds its files where it expects them.
                mConfiguration.UpdateConfigurationToV090();

                errMsg = "Fehler beim Einlesen der Konfigurationsdaten. Bibliophil wird abgebrochen.";
                mConfiguration.ReadConfiguration();


                //Einstellungen für die angezeigten Spalten übertragen
                string colName;
                // Every child of grpColumns is cast to CheckBox, and its Tag must name a column of
                // dgvBooks. A control of any other type in this group box would throw here and
                // stop the start-up.
                foreach (CheckBox chb in grpColumns.Controls)
                {
                    // The Tag holds a column name such as "colOwner", which is the key used in
                    // MainTableColumnsSettings.
                    colName = chb.Tag.ToString();
                    if (mConfiguration.MainTableColumnsSettings.ContainsKey(colName))
                    {
                        // Setting Checked raises CheckedChanged, and SetBookTableColumn then gives
                        // a shown column its default width. The next line then overwrites that
                        // width with the saved one, so the two lines must stay in this order.
                        // chbColTitle has no CheckedChanged handler, so only the saved width is
                        // applied to the title column.
                        chb.Checked = mConfiguration.MainTableColumnsSettings[colName].Visible;
                        dgvBooks.Columns[colName].Width = mConfiguration.MainTableColumnsSettings[colName].Width;
                    }
                }

                // The configured language replaces the one set in FormMain_Load, and the toggle
                // button is set to match the current visibility of the help icons.
                HelpManagement.SetLanguage(mConfiguration.ApplicationLanguage);
                tsbtnTuggleHelpIcons.Checked = HelpManagement.HelpIconsVisible;
                SetHelpIcons();

                errMsg = "Fehler beim Laden der Grafiken. Bibliophil wird abgebrochen.";
                // The images are loaded last. A missing image file is caught as
                // FileNotFoundException, and its message is added to errMsg.
                mBookDataController.LoadImages();
            }
            catch (FileNotFoundException fEx)
            {
                // The exception message is inserted as the file name, after the step text that
                // errMsg already holds.
                errMsg += "\nDie Datei '" + fEx.Message + "' wurde nicht gefunden.";
                TELSAVEL.WinForms.Messages.ShowAndLogMsg("Bibliophil - Fehler beim Start", errMsg, "", fEx, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A failed start closes the main window, and the return skips the connection steps
                // below.
                Close();
                return;
            }
            catch (Exception ex)
            {
                TELSAVEL.WinForms.Messages.ShowAndLogMsg("Bibliophil - Fehler beim Start", errMsg, "", ex, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            //Verbindung herstellen---------------------------------------------
            if (mConfiguration.DBConnectionDataList.Count == 0)
            {
                // With no stored connection, the user is asked to create one first.
                AddConnection();
            }

            // The count is checked again because the user may have cancelled AddConnection, in
            // which case no logon dialog is shown.
            if (mConfiguration.DBConnectionDataList.Count > 0)
            {
                OpenConnectDialog();
            }
        }

        /// <summary>
        /// Saves visibility and width for every column check box, adding a ColumnSettings entry for
        /// any column not yet in the dictionary. Errors are only logged, so a failure never blocks
        /// closing.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                string colName;
                foreach (CheckBox chb in grpColumns.Controls)
                {
                    colName = chb.Tag.ToString();
                    if (!mConfiguration.MainTableColumnsSettings.ContainsKey(colName))
                        mConfiguration.MainTableColumnsSettings.Add(colName, new ColumnSettings(colName));

                    mConfiguration.MainTableColumnsSettings[colName].Visible = chb.Checked;
                    // The width is saved even for hidden columns, so a hidden column keeps its
                    // last width in the configuration.
                    mConfiguration.MainTableColumnsSettings[colName].Width = dgvBooks.Columns[colName].Width;
                }

                mConfiguration.WriteConfiguration();
            }
            catch (Exception ex)
            {
                BibEnvironment.Logger.Log("Fehler beim Schließen des Programms.", ex);
            }
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            BibEnvironment.Logger.Log("Programm beendet.");
            // The empty line separates program runs in the log file.
            BibEnvironment.Logger.Log("");
        }

        private void Logger_LogWritingFailed(object sender, LogWritingFailedEventArgs e)
        {
            MessageBox.Show(e.Message + "\n" + e.LogException.Message,
                "Bibliophil " + Program.Version,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        //Menü ----------------------------------------------------
            //Datenbank ---------------------------

        private void tsbtnConnect_Click(object sender, EventArgs e)
        {

            OpenConnectDialog();
        }

        private void tsbtnDisconnect_Click(object sender, EventArgs e)
        {
            // The user is cleared first, then the connection is closed, then the rows are removed
            // from the grid.
            mUserController.CurrentUser = null;
            mBookDataController.DisConnectFromDB();
            // This empties the table behind the bound view, so the grid shows no rows and the
            // RowsRemoved handler updates the counter.
            ClearPublicationList();
        }

        private void tsbtnNewConnection_Click(object sender, EventArgs e)
        {
            AddConnection();
        }

        private void tsbtnDeleteConnection_Click(object sender, EventArgs e)
        {
            // The dialog edits a separate list. The configuration's list is replaced only on OK,
            // and Cancel leaves it untouched.
            List<DbConnectionData> DBConnectionDataList = new List<DbConnectionData>();
            foreach (DbConnectionData DBConnectionData in mConfiguration.DBConnectionDataList)
                DBConnectionDataList.Add(DBConnectionData);

            FormManageDBConnections manageDBConnectionsWnd = new FormManageDBConnections(DBConnectionDataList);
            DialogResult result = manageDBConnectionsWnd.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // The configuration is not written here; it is saved later by the next
                // WriteConfiguration call, for example on close or on a change of user.
                mConfiguration.DBConnectionDataList.Clear();
                mConfiguration.DBConnectionDataList.AddRange(DBConnectionDataList);
            }
        }

            //Ablage ------------------------------
        private void tsbtnKeywords_Click(object sender, EventArgs e)
        {
            // On OK the list is reloaded, because the grid shows the keywords of each book.
            FormEditKeywords keywordDialog = new FormEditKeywords(mBookDataController, mConfiguration);
            DialogResult result = keywordDialog.ShowDialog(this);
            if (result == DialogResult.OK)
                GetPublicationList();

         }

        private void tsbtnAuthors_Click(object sender, EventArgs e)
        {
            EditAuthorsData();
        }

            //Datenbank-Verwaltung ---------------
        private void tsbtnUserManagement_Click(object sender, EventArgs e)
        {
            OpenUserManagementDialog();
        }

        private void tsbtnOwnerManagement_Click(object sender, EventArgs e)
        {
            OpenOwnerManagementDialog();
        }

            //Daten -------------------------------
        private void tsbtnRawDataCheck_Click(object sender, EventArgs e)
        {
            OpenRawDataDialog();
        }

            //Einstellungen -----------------------
        private void tsbtnOptionsAccount_Click(object sender, EventArgs e)
        {
            OpenAccountManagementDialog();
        }

        private void tsbtnOptionsOptions_Click(object sender, EventArgs e)
        {
            OpenOptionsDialog();
        }

            //Info --------------------------------
        private void tsbtnImfo_Click(object sender, EventArgs e)
        {
            FormAbout about = new FormAbout();
            about.ShowDialog(this);
        }

        private void tsbtnTuggleHelpIcons_Click(object sender, EventArgs e)
        {
            // The button has CheckOnClick set, so Checked already holds the new state when Click
            // runs.
            HelpManagement.HelpIconsVisible = tsbtnTuggleHelpIcons.Checked;
            SetHelpIcons();
        }

        private void ToolStripleHelpIcons_Click(object sender, EventArgs e)
        {
            // Each help button in the tool strip carries its help ID in Tag, for example
            // "btnConnect". The form's Name, here "FormMain", is the second key passed to the help
            // dialog.
            string id = (sender as ToolStripButton).Tag.ToString();
            FormHelpDialog helpForm = new FormHelpDialog(FindForm().Name, id);
            helpForm.ShowDialog();
        }



        //Oberfläche ---------------------------------------
            //Suchen ------------------------------
                //Schnellsuche
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {            
            //Sucheingaben auswerten
            string title_author_pattern, keyword_pattern;
            // Both quick search boxes share this handler, so each keystroke rebuilds the whole
            // filter from both boxes. Any filter set by the advanced search is replaced.
            title_author_pattern = txtQuickSearch1.Text.Trim();
            // Single quotes are doubled because the text goes into a quoted DataView filter
            // literal, so O'Brien becomes 'O''Brien'. Wildcards and brackets are put in brackets,
            // so that "*", "%", "[" and "]" are searched for as they are.
            title_author_pattern = Regex.Replace(title_author_pattern.Replace("'", "''"), @"[\[\]*%]", "[$0]");
            keyword_pattern = txtQuickSearch2.Text.Trim();
            keyword_pattern = Regex.Replace(keyword_pattern.Replace("'", "''"), @"[\[\]*%]", "[$0]");

            // For example, "Kant" in the first box and "Ethik" in the second give "(Title LIKE
            // '%Kant%' OR SubTitle LIKE '%Kant%' OR AllAuthors LIKE '%Kant%') AND Keywords LIKE
            // '%Ethik%'". With both boxes empty the filter is "", which shows all rows.
            string searchPattern = "";
            if (!string.IsNullOrEmpty(title_author_pattern))
                searchPattern += "(Title LIKE '%" + title_author_pattern + "%' OR " +
                    "SubTitle LIKE '%" + title_author_pattern + "%' OR " +
                    "AllAuthors LIKE '%" + title_author_pattern + "%')";

            if (!string.IsNullOrEmpty(title_author_pattern) && !string.IsNullOrEmpty(keyword_pattern))
                searchPattern += " AND ";

            if (!string.IsNullOrEmpty(keyword_pattern))
                searchPattern += "Keywords LIKE '%" + keyword_pattern + "%'";

            //Ergebnisliste aktualisieren
            SetNewRowFilter(searchPattern);
        }

                //erweiterte Suche
        private void btnAdvancedSearch_Click(object sender, EventArgs e)
        {
            // The dialog is created once and shown again on later clicks, so the user's previous
            // criteria are still there.
            if (mSearchDlg == null)
                mSearchDlg = new FormAdvancedSearch(mBookDataController);

            mSearchDlg.ShowDialog(this);

            // Only on OK is the filter built by the dialog applied; Cancel keeps the current
            // filter.
            if (mSearchDlg.DialogResult == DialogResult.OK)
            {
                string searchPattern = mSearchDlg.GetSearchPattern();
                SetNewRowFilter(searchPattern);
            }
        }

                //Suche löschen
        private void btnDeleteSearch_Click(object sender, EventArgs e)
        {
            // Disposing the dialog throws away its stored criteria, so the next advanced search
            // begins empty.
            if (mSearchDlg != null)
            {
                mSearchDlg.Dispose();
                mSearchDlg = null;
            }

            // Clearing each box raises TextChanged and rebuilds the filter. The last call still
            // matters when both boxes were already empty, so no event fired, but an advanced
            // filter was in force.
            txtQuickSearch1.Text = string.Empty;
            txtQuickSearch2.Text = string.Empty;
            SetNewRowFilter("");
        }

            //Tabellenspalten wählen------------------
                //Spalten einblenden, ausblenden, Breite ändern
        private void chbColSubtitle_CheckedChanged(object sender, EventArgs e)
        {
            // Each column check box passes the width its column gets when it is shown again; the
            // title column has no such handler.
            SetBookTableColumn(sender as CheckBox, "colSubtitle", 250);
        }

        private void chbColVolume_CheckedChanged(object sender, EventArgs e)
        {
            SetBookTableColumn(sender as CheckBox, "colVolume", 60);
        }

        private void chbColAuthor_CheckedChanged(object sender, EventArgs e)
        {
            SetBookTableColumn(sender as CheckBox, "colAuthor", 150);
        }

        private void chbColPublisher_CheckedChanged(object sender, EventArgs e)
        {
            SetBookTableColumn(sender as CheckBox, "colPublisher", 150);
        }

        private void chbColPublishingYear_CheckedChanged(object sender, EventArgs e)
        {
            SetBookTableColumn(sender as CheckBox, "colPublishingYear", 60);
        }

        private void chbColISBN_CheckedChanged(object sender, EventArgs e)
        {
            SetBookTableColumn(sender as CheckBox, "colISBN", 80);
        }

        private void chbColKeywords_CheckedChanged(object sender, EventArgs e)
        {
            SetBookTableColumn(sender as CheckBox, "colKeywords", 200);
        }

        private void chbColLanguages_CheckedChanged(object sender, EventArgs e)
        {
            SetBookTableColumn(sender as CheckBox, "colLanguages", 80);
        }

        private void chbColGenre_CheckedChanged(object sender, EventArgs e)
        {
            SetBookTableColumn(sender as CheckBox, "colGenre", 100);
        }

        private void chbColOwner_CheckedChanged(object sender, EventArgs e)
        {
            SetBookTableColumn(sender as CheckBox, "colOwner", 100);
        }

        private void chbColRegisterDate_CheckedChanged(object sender, EventArgs e)
        {
            SetBookTableColumn(sender as CheckBox, "colRegisterDate", 125);
        }

        /// <summary>
        /// The width is set only when the column is shown, so a column comes back at its default
        /// width. Hiding leaves the width alone. The column name must exist in dgvBooks, or the
        /// indexer throws.
        /// </summary>
        private void SetBookTableColumn(CheckBox chb, string colName, int width)
        {
            //tatsächlich saugehöigen Column in der DataGride
            if (chb.Checked)
                dgvBooks.Columns[colName].Width = width;

            dgvBooks.Columns[colName].Visible = chb.Checked;
        }

            //Verwalten -------------------------------------------------

                //neue Publiaktion eintragen
        private void btnNew_Click(object sender, EventArgs e)
        {
            AddNewBook();
        }

                //bearbeiten markierte Publikation
        private void btnEdit_Click(object sender, EventArgs e)
        {
            EditBook();
        }


                //kopieren
        private void btnCopy_Click(object sender, EventArgs e)
        {
            CopyBook();
        }


                // Löschen markierte Publikation
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteBook();
        }


                //exportieren
        private void btnExport_Click(object sender, EventArgs e)
        {
            ExportBooks();
        }

                //importieren
        private void tsbtnDataImport_Click(object sender, EventArgs e)
        {
            ImportBooks();
        }

                //Quellenangabe
        private void btnCreateRef_Click(object sender, EventArgs e)
        {
            CreateSourceReference();
        }



            //Datenansicht -----------------------------------------------
        private void dgvBooks_SelectionChanged(object sender, EventArgs e)
        {
            // Nothing is done without a selected cell, for example when the list is empty.
            if (dgvBooks.SelectedCells == null || dgvBooks.SelectedCells.Count < 1)
                return;

            int rowInd = dgvBooks.SelectedCells[0].RowIndex;
            // Cells[0] is the hidden ID column, because colID is the first column added to
            // dgvBooks. Reordering the columns would break this and every other Cells[0] lookup
            // here.
            int bookID = Convert.ToInt32(dgvBooks.Rows[rowInd].Cells[0].Value);

            bool userCanEdit = UserCanEditBook(bookID);
            // Only the delete button follows the right for the selected book; UpdateControls first
            // sets it from CanEditAllBooks, and each selection change then sets it again.
            btnDelete.Enabled = userCanEdit;
        }

        private void dgvBooks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int colInd = -1;

            if (dgvBooks.SelectedCells == null || dgvBooks.SelectedCells.Count < 1)
                return;

            // MultiSelect is off, so the first selected cell is the clicked one, and its column
            // decides the action.
            colInd = dgvBooks.SelectedCells[0].ColumnIndex;

            //wenn man die erste Spalte bearbeiten will (Datei öffnen,...)
            if (dgvBooks.Columns[colInd].Name == "colMediaType")
                ShowPDF();
            //wenn man den Besitzer auslesen will
            else if (dgvBooks.Columns[colInd].Name == "colOwner")
                ShowOwnerInfo();
            //wenn man die Buchnummer überprüfen will
            else if (dgvBooks.Columns[colInd].Name == "colISBN")
                CheckISBN();
            //sonst zeigt editieren das Buch im BookViewer
            else
            {
                int rowInd = dgvBooks.SelectedCells[0].RowIndex;
                int bookID = Convert.ToInt32(dgvBooks.Rows[rowInd].Cells[0].Value);

                // EditBook reads the selected row again by itself.
                EditBook();
            }
        }

        /// <summary>
        /// Runs on each change in the number of rows, including when a new DataSource is bound or
        /// the filter changes, so the count label stays current.
        /// </summary>
        private void dgvBooks_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            SetRowCounter();
        }

        private void dgvBooks_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            SetRowCounter();
        }

        //DatenbankController -------------------------
        private void BookEditDialog_BookAdded(object sender, EventArgs e)
        {
            // Used for both the BookAdded and BookEdited events of the edit dialog, so the list is
            // reloaded after each save made inside the dialog.
            GetPublicationList();
        }

        //Datenbankcontroler
        private void BookDataController_CurrentDBConnectionChanged(object sender, EventArgs e)
        {
            // The event may be raised on another thread. The handler calls itself again on the UI
            // thread through Invoke, and the return stops the first call from also touching the
            // controls.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new EventHandler<EventArgs>(BookDataController_CurrentDBConnectionChanged), new object[] { sender, e });
                return;
            }
            UpdateConnectionInfo();
        }

        //Nusten ---------------------------------------------------------
        private void UserController_CurrentUserDataChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                // The same rule as above: only the UI thread may change controls, so the call is
                // moved there and the original call returns.
                this.Invoke(new EventHandler<EventArgs>(UserController_CurrentUserDataChanged), new object[] { sender, e });
                return;
            }

            // BibEnvironment.CurrentUser is the copy that UserCanEditBook, UpdateControls and the
            // data calls read, so it must be set before they run.
            BibEnvironment.CurrentUser = mUserController.CurrentUser;
            UpdateConnectionInfo();
            UpdateControls();

            //Daten im Configurator aktualisieren
            if (BibEnvironment.CurrentUser != null)
            {
                // The last database and user name are stored only while someone is logged in, but
                // the configuration is written in both cases.
                mConfiguration.LastLoginDB = mBookDataController.CurrentDBConnection.Description;
                mConfiguration.LastLoginUser = BibEnvironment.CurrentUser.DisplayName;
            }
            mConfiguration.WriteConfiguration();
        }

        //Hilfe-----------------------------------------------------
        private void HelpManagement_ChangeHelpIconsVisibiliy(object sender, EventArgs e)
        {
            tsbtnTuggleHelpIcons.Checked = HelpManagement.HelpIconsVisible;
            SetHelpIcons();
        }



        //Eigene Methoden ---------------------------------------------------
        private void SetHelpIcons()
        {

            // Every help icon on the form follows the single HelpIconsVisible flag.
            tsbtnConnectHelp.Visible = HelpManagement.HelpIconsVisible;
            tsbtnDisconnectHelp.Visible = HelpManagement.HelpIconsVisible;
            tsbtnNewConnectionHelp.Visible = HelpManagement.HelpIconsVisible;

            tsbtnKeywordsHelp.Visible = HelpManagement.HelpIconsVisible;
            tsbtnAuthorsHelp.Visible = HelpManagement.HelpIconsVisible;
            tsbtnUserManagementHelp.Visible = HelpManagement.HelpIconsVisible;
            tsbtnOwnerManagementHelp.Visible = HelpManagement.HelpIconsVisible;
            tsbtnDataHelp.Visible = HelpManagement.HelpIconsVisible;

            hlbQuickSearch1.Visible = HelpManagement.HelpIconsVisible;
            hlbQuickSearch2.Visible = HelpManagement.HelpIconsVisible;
            hlbAdvancedSearch.Visible = HelpManagement.HelpIconsVisible;
            hlbNew.Visible = HelpManagement.HelpIconsVisible;
            hlbEdit.Visible = HelpManagement.HelpIconsVisible;
            hlbDelete.Visible = HelpManagement.HelpIconsVisible;
            hlbCopy.Visible = HelpManagement.HelpIconsVisible;
            hlbCreateRef.Visible = HelpManagement.HelpIconsVisible;
            hlbColumns.Visible = HelpManagement.HelpIconsVisible;

        }


        /// <summary>
        /// Does nothing when no connection is stored. After the logon dialog, the list and the
        /// welcome screen are loaded only if both a connection and a user are present, so a
        /// cancelled logon leaves the window empty.
        /// </summary>
        private void OpenConnectDialog()
        {
            if (mConfiguration.DBConnectionDataList.Count > 0)
            {

                FormLogon logon = new FormLogon(
                    mConfiguration,
                    mBookDataController,
                    mUserController);
                logon.ShowDialog(this);

                if (mBookDataController.CurrentDBConnection != null &&
                    mUserController.CurrentUser != null)
                {
                    GetPublicationList();
                    ShowWelcomeScreen();
                }
            }
        }

        private void AddConnection()
        {
            // A null argument opens the dialog for a new connection. On OK it is added and the
            // configuration is written at once.
            FormEditDBConnectionData connectionDataWnd = new FormEditDBConnectionData(null);
            DialogResult result = connectionDataWnd.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                mConfiguration.DBConnectionDataList.Add(connectionDataWnd.GetConnectionData());
                mConfiguration.WriteConfiguration();
            }
        }

        /// <summary>
        /// Example: "Verbunden mit Bibliophil-Datenbank 'Privat' als Nutzer 'Anna'." when a user is
        /// logged in, or the same text ending ". Kein Nutzer angemeldet." without one.
        /// </summary>
        private void UpdateConnectionInfo()
         {
            if (mBookDataController.CurrentDBConnection != null)
            {
                string userInfo;
                if (mUserController.CurrentUser != null)
                    userInfo = " als Nutzer '" + mUserController.CurrentUser.DisplayName + "'.";
                else
                    userInfo = ". Kein Nutzer angemeldet.";

                lblConnectionInfo.Text = "Verbunden mit Bibliophil-Datenbank '"
                    + mBookDataController.CurrentDBConnection.Description + "'" + userInfo;
            }
            else
            {
                lblConnectionInfo.Text = "Nicht verbunden.";
            }
        }
        /// <summary>
        /// The rights are checked in order. Without CanEditOwnBooks the answer is false, even for a
        /// user with CanEditAllBooks. CanEditAllBooks then gives true. Otherwise the user must be
        /// linked to the book's owner. A book with no owner gives false.
        /// </summary>
        private bool UserCanEditBook(int bookID)
        {
            if (!BibEnvironment.CurrentUser.CanEditOwnBooks)
                return false;

            if (BibEnvironment.CurrentUser.CanEditAllBooks)
                return true;

            //jeder Nutzer kann Besitzer eines Buches sein, daher muss eruiert werden, ob der 
            //   Nutzer auch Besitzer dieses Buches ist.
            BookData.BooksRow book = mBookDataController.Books.FindByID(bookID);
            if (book.OwnersRow == null)
                return false;

            // An owner can be linked to several users, and a match with any of them grants the
            // right.
            BookData.Rel_User_OwnerRow[] UserOwnerRelations = book.OwnersRow.GetRel_User_OwnerRows();
            foreach (BookData.Rel_User_OwnerRow UserOwnerRel in UserOwnerRelations)
            {
                if (BibEnvironment.CurrentUser.IsUser(UserOwnerRel.UsersRow))
                    return true;
            }

            return false;
         }

        /// <summary>
        /// With no user, every command except connecting is disabled. With a user, each command
        /// follows one right. The Data menu is enabled by CanEditDatabase, while its export and
        /// import items follow their own rights, so those items need both.
        /// </summary>
        private void UpdateControls()
        {
            if (BibEnvironment.CurrentUser == null)
            {
                tsbtnDisconnect.Enabled = false;
                tsbtnConnect.Enabled = true;

                //Ablgage
                tsbtnKeywords.Enabled = false;
                tsbtnAuthors.Enabled = false;

                //Datebnaverwaltung
                tsbtnUserManagement.Enabled = false;
                tsbtnOwnerManagement.Enabled = false;

                //Datenverwaltung
                tsbtnData.Enabled = false;

                //Einstellungen
                tsbtnOptions.Enabled = false;

                //Schnellsuche
                lblQuicksearch1.Enabled = false;
                txtQuickSearch1.Enabled = false;
                lblQuicksearch2.Enabled = false;
                txtQuickSearch2.Enabled = false;
                btnAdvancedSearch.Enabled = false;
                btnDeleteSearch.Enabled = false;

                btnNew.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnCopy.Enabled = false;
                btnCreateRef.Enabled = false;
            }
            else
            {
                tsbtnDisconnect.Enabled = true;
                tsbtnConnect.Enabled = false;

                // Editing is enabled for every logged-in user, whatever rights they have.
                btnEdit.Enabled = true;

                tsbtnOptions.Enabled = true;

                //Schnellsuche
                lblQuicksearch1.Enabled = true;
                txtQuickSearch1.Enabled = true;
                lblQuicksearch2.Enabled = true;
                txtQuickSearch2.Enabled = true;
                btnAdvancedSearch.Enabled = true;
                btnDeleteSearch.Enabled = true;

                bool userHasRight;

                //Daten: Exportieren
                userHasRight = BibEnvironment.CurrentUser.CanReadBooks;
                tsbtnDataExport.Enabled = userHasRight;
                btnCreateRef.Enabled = userHasRight;

                //Daten: Importieren
                userHasRight = BibEnvironment.CurrentUser.CanEditOwnBooks;
                tsbtnDataImport.Enabled = userHasRight;
                btnNew.Enabled = userHasRight;
                btnCopy.Enabled = userHasRight;

                userHasRight = BibEnvironment.CurrentUser.CanEditAllBooks;
                btnDelete.Enabled = userHasRight;

                //Ablage
                userHasRight = BibEnvironment.CurrentUser.CanEditKeywords;
                tsbtnKeywords.Enabled = userHasRight;

                //Datebnaverwaltung
                userHasRight = BibEnvironment.CurrentUser.CanEditDatabase;
                tsbtnUserManagement.Enabled = userHasRight;
                tsbtnOwnerManagement.Enabled = userHasRight;
                tsbtnAuthors.Enabled = userHasRight;

                //Datenverwaltung
                tsbtnData.Enabled = userHasRight;
            }
        }
        private void EditAuthorsData()
        {
            // On OK the author changes are written under the current user's ID and the list is
            // reloaded, because the grid shows author names. On Cancel the pending changes are
            // rejected in the controller.
            FormManageAuthors authoresWnd = new FormManageAuthors(mBookDataController, null);
            DialogResult result = authoresWnd.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                try
                {
                    mBookDataController.UpdateAuthors(BibEnvironment.CurrentUser.ID);
                    GetPublicationList();
                }
                catch (Exception ex)
                {
                    // A write error is shown and logged; the list is then not reloaded.
                    TELSAVEL.WinForms.Messages.ShowAndLogMsg("Fehler beim Aktualisieren der Datenbank",
                    "Beim Schreiben der Daten in die Datenbank ist ein Fehler aufgetreten.",
                    "Bitte informieren Sie die Datenbank-Administratoren. Details zum Fehler finden Sie in der Logdatei.",
                    ex,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                mBookDataController.RejectAuthorChanges();
            }
        }
        private void OpenAccountManagementDialog()
        {
            // The user data is read fresh from the database before the account dialog opens.
            mUserController.GetUserDataFromDB();
            FormEditAccountData account = new FormEditAccountData(mUserController, 0);
            account.ShowDialog(this);
        }

        private void OpenOptionsDialog()
        {
            // The list is reloaded only when OK was chosen and the language was changed.
            string formerLanguage = mConfiguration.ApplicationLanguage;
            FormOptions opt = new FormOptions(mConfiguration);
            DialogResult result = opt.ShowDialog(this);
            if (result == DialogResult.OK)
                if (formerLanguage != mConfiguration.ApplicationLanguage)
                    GetPublicationList();
        }

        private void OpenUserManagementDialog()
        {
            // The user data is read fresh before the dialog. On OK the users are written, then the
            // owners. On Cancel the in-memory changes to Users and UserRights are rejected.
            mBookDataController.ReadUserData();

            FormManageUsers manageUserWnd = new FormManageUsers(mBookDataController);
            manageUserWnd.ShowDialog(this);
            if (manageUserWnd.DialogResult == DialogResult.OK)
            {
                mBookDataController.UpdateUserData(BibEnvironment.CurrentUser.ID);
                mBookDataController.UpdateOwners(BibEnvironment.CurrentUser.ID);
            }
            else
            {
                mBookDataController.Users.RejectChanges();
                mBookDataController.UserRights.RejectChanges();
            }
        }

        private void OpenOwnerManagementDialog()
        {
            // The same pattern for owners: the data is read first, written only on OK, and
            // rejected otherwise.
            mBookDataController.ReadUserData();

            FormManageOwners ownersWnd = new FormManageOwners(mBookDataController);
            ownersWnd.ShowDialog(this);
            if (ownersWnd.DialogResult == DialogResult.OK)
            {
                mBookDataController.UpdateOwners(BibEnvironment.CurrentUser.ID);
            }
            else
            {
                mBookDataController.Owners.RejectChanges();
            }
        }

        private void OpenRawDataDialog()
        {
            FormViewRawData rawwDataWnd = new FormViewRawData(mBookDataController);
            rawwDataWnd.ShowDialog(this);
        }

        private void ShowPDF()
        {
            int rowInd = -1;
            if (dgvBooks.SelectedCells == null || dgvBooks.SelectedCells.Count < 1)
                return;

            rowInd = dgvBooks.SelectedCells[0].RowIndex;
            int bookID = Convert.ToInt32(dgvBooks.Rows[rowInd].Cells[0].Value);
            string path;
            BookData.BooksRow book = mBookDataController.Books.FindByID(bookID);

            // Only books whose MediaTypeID is 3 open a document; for any other book the
            // double-click does nothing.
            if (book.MediaTypeID != 3) //nicht HTTP oder FILE
                return;

            path = book.Location;
            if (string.IsNullOrWhiteSpace(path))
            {
                MessageBox.Show(this, "Für diese Publikation wurde keine Datei eingetragen.", "Datei nicht vorhanden",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Web addresses, matched case-insensitively, skip the file check; local paths must
            // exist on disk before the viewer is used.
            if (!path.ToLower().StartsWith("http://") && !path.ToLower().StartsWith("https://"))
            {
                if (!File.Exists(path))
                {
                    MessageBox.Show(this, "Die Datei '" + path + "' wurde nicht gefunden.", "Datei nicht vorhanden",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // The first document creates and shows the viewer; later documents are loaded into the
            // window already open.
            if (mViewerForm == null)
            {
                mViewerForm = new FormPDFViewer();
                mViewerForm.Disposed += mViewerForm_Disposed;
                mViewerForm.ShowDocument(path);
                mViewerForm.Show();
            }
            else
                mViewerForm.ShowDocument(path);
        }

        private void mViewerForm_Disposed(object sender, EventArgs e)
        {
            mViewerForm = null;
        }

        private void ShowOwnerInfo()
        {
            int rowInd = -1;
            if (dgvBooks.SelectedCells == null || dgvBooks.SelectedCells.Count < 1)
                return;

            rowInd = dgvBooks.SelectedCells[0].RowIndex;
            int bookID = Convert.ToInt32(dgvBooks.Rows[rowInd].Cells[0].Value);
            BookData.BooksRow book = mBookDataController.Books.FindByID(bookID);

            FormOwnerInfo ownerInfo = new FormOwnerInfo(book);
            ownerInfo.ShowDialog(this);
        }

        private void CheckISBN()
        {
            int rowInd = -1;
            if (dgvBooks.SelectedCells == null || dgvBooks.SelectedCells.Count < 1)
                return;

            // The selected cell is the ISBN cell, because only that column leads here. Example: "
            // 3-12 345 67x " is trimmed and becomes "3-12-345-67X". An empty value returns without
            // a check.
            string isbn = dgvBooks.SelectedCells[0].Value.ToString();
            isbn = isbn.Trim();
            string isbnNormalised = isbn.Replace(' ', '-');
            isbnNormalised = isbnNormalised.Replace('x', 'X');
            if (string.IsNullOrEmpty(isbnNormalised))
                return;

            // rowInd is reused to hold the check result, which is shown together with the ISBN as
            // it was entered.
            rowInd = BookDataController.CheckISBN(isbnNormalised);
            HelperFunctions.ShowISBNCheckResult(rowInd, isbn);
        }

        private void AddNewBook()
        {
            // A null ID list, the ID 0 and false open the dialog to add a new book. The handler is
            // attached only while the dialog is open and is detached afterwards.
            FormEditBookData addNewBookWnd = new FormEditBookData(mBookDataController, mUserController, null, 0, false);
            addNewBookWnd.BookAdded += BookEditDialog_BookAdded;
            addNewBookWnd.ShowDialog(this);

            if (addNewBookWnd.DialogResult == DialogResult.OK)
                GetPublicationList();

            addNewBookWnd.BookAdded -= BookEditDialog_BookAdded;
        }

        private void EditBook()
        {
            int rowInd = -1;
            if (dgvBooks.SelectedCells == null || dgvBooks.SelectedCells.Count < 1)
                return;

            rowInd = dgvBooks.SelectedCells[0].RowIndex;
            int bookID = Convert.ToInt32(dgvBooks.Rows[rowInd].Cells[0].Value);

            // The IDs of all rows in their current filtered and sorted order are passed along with
            // the selected ID, which is the book the dialog starts with.
            List<int> bookIDs = new List<int>();
            foreach (DataGridViewRow row in dgvBooks.Rows)
                bookIDs.Add(Convert.ToInt32(row.Cells[0].Value));

            FormEditBookData editBookWnd = new FormEditBookData(mBookDataController, mUserController, bookIDs.ToArray(), bookID, false);
            editBookWnd.BookEdited += BookEditDialog_BookAdded;
            editBookWnd.ShowDialog(this);
            if (editBookWnd.DialogResult == System.Windows.Forms.DialogResult.OK)
                GetPublicationList();

            editBookWnd.BookEdited -= BookEditDialog_BookAdded;
        }

        private void CopyBook()
        {
            int rowInd = -1;
            if (dgvBooks.SelectedCells == null || dgvBooks.SelectedCells.Count < 1)
                return;

            rowInd = dgvBooks.SelectedCells[0].RowIndex;
            int bookID = Convert.ToInt32(dgvBooks.Rows[rowInd].Cells[0].Value);

            // The last argument true opens the dialog as a copy of the selected book, with no list
            // of IDs to step through.
            FormEditBookData copyBookWnd = new FormEditBookData(mBookDataController, mUserController, null, bookID, true);
            copyBookWnd.ShowDialog(this);

            if (copyBookWnd.DialogResult == System.Windows.Forms.DialogResult.OK)
                GetPublicationList();
       }

        private void DeleteBook()
        {
            int rowInd = -1;
            if (dgvBooks.SelectedCells == null || dgvBooks.SelectedCells.Count < 1)
                return;

            rowInd = dgvBooks.SelectedCells[0].RowIndex;
            // The title is read only for the confirmation question; nothing is deleted unless the
            // answer is Yes.
            string titel = dgvBooks.Rows[rowInd].Cells["colTitle"].Value.ToString();
            string msg = "Soll das Buch / der Artikel " + titel + " tatsächlich gellöscht werden?";
            DialogResult result = MessageBox.Show(this,
                msg,
                "Bibliophil - Buch löschen?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result != System.Windows.Forms.DialogResult.Yes)
                return;

            try
            {
                int bookID = Convert.ToInt32(dgvBooks.Rows[rowInd].Cells[0].Value);
                // The book is marked for deletion, the change is written under the current user's
                // ID, and the list is reloaded. A failure after the first call can leave the
                // deletion unclear, which is what the error text tells the user.
                mBookDataController.DeleteBook(bookID, BibEnvironment.CurrentUser.ID);
                mBookDataController.UpdateBookData(BibEnvironment.CurrentUser.ID);
                GetPublicationList();
            }
            catch (Exception ex)
            {
                TELSAVEL.WinForms.Messages.ShowAndLogMsg("Fehler beim Löschen des Buchs",
                "Beim Schreiben der Daten in die Datenbank ist ein Fehler aufgetreten. Es ist nicht sicher, dass das Buch tatsächlich gelöscht wurde.",
                " Beenden Sie diese Sitzung und verbinden Sie sich wieder mit der Datenbank, um festzustellen, ob das Buch gelöscht werden konnte." +
                    "\n\nBitte informieren Sie die Datenbank-Administratoren. Details zum Fehler finden Sie in der Logdatei.",
                ex,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ExportBooks()
        {
            //Hiermit werden alle Bücher, die in der Agzeige Berücksichtigt sind, exportiert
            DataView booksToExport = dgvBooks.DataSource as DataView;

            WndExportBooks wnd = new WndExportBooks(mBookDataController, booksToExport);
            wnd.ShowDialog();
        }

        private void ImportBooks()
        {
            FormImportData importWnd = new FormImportData(mBookDataController, mUserController);
            importWnd.ShowDialog();
            // The list is reloaded whatever the import dialog returned.
            GetPublicationList();
        }

        private void CreateSourceReference()
        {
            int rowInd = -1;
            if (dgvBooks.SelectedCells == null || dgvBooks.SelectedCells.Count < 1)
                return;

            rowInd = dgvBooks.SelectedCells[0].RowIndex;
            int bookID = Convert.ToInt32(dgvBooks.Rows[rowInd].Cells[0].Value);
            BookData.BooksRow book = mBookDataController.Books.FindByID(bookID);

            FormCreateSourceReference createSourceWnd = new FormCreateSourceReference(book);
            createSourceWnd.ShowDialog();

        }

        private void SetRowCounter()
        {
            // The grid must already be bound to a DataView. Example: with 120 rows and a filter
            // matching 7, the label reads "7 von 120 Publikationen"; without a filter it reads
            // "120 Publikationen".
            DataView booksView = dgvBooks.DataSource as DataView;
            if (booksView.Count == booksView.Table.Rows.Count)
                lblCount.Text = booksView.Table.Rows.Count.ToString() + " Publikationen";
            else
                lblCount.Text = booksView.Count.ToString() + " von " + booksView.Table.Rows.Count.ToString() + " Publikationen";

            // The "no results" text appears only while a connection exists and the view shows no
            // rows.
            lblNoResults.Visible = booksView.Count == 0 && mBookDataController.CurrentDBConnection != null;
        }

        private void ShowWelcomeScreen()
        {
            try
            {
                if (mConfiguration.ShowWelcomeScreen == false)
                    return;

                //der Abfragemechanismus wird hier verwendet, da es interessante Postionen sind, die vorangegangen sind
                DataView booksView = mBookDataController.GetBookList();
                // Newest entries come first, so the welcome screen shows the most recently added
                // publications.
                booksView.Sort = "RegisterDate DESC";
                FormWelcomeScreen welcomeWnd = new FormWelcomeScreen(booksView);
                welcomeWnd.ShowDialog(this);
                // The screen stays enabled unless the user ticked the option to hide it; the
                // setting is saved with the next configuration write.
                mConfiguration.ShowWelcomeScreen = !welcomeWnd.HideWelcomeScreen;
            }
            catch (Exception ex)
            {
                BibEnvironment.Logger.Log("Exception while opening and showing the welcome screen.", ex);
            }
        }

        private void GetPublicationList()
        {
            try
            {
                // The scroll position, sort column and sort direction are kept across the reload.
                // With no sorted column, the default is colTitle, ascending.
                int firstDisplayIndex = dgvBooks.FirstDisplayedScrollingRowIndex;

                string sortName;
                if (dgvBooks.SortedColumn != null)
                    sortName = dgvBooks.SortedColumn.Name;
                else
                    sortName = "colTitle";

                ListSortDirection sortOrder;
                if (dgvBooks.SortOrder == SortOrder.Descending)
                    sortOrder = ListSortDirection.Descending;
                else
                    sortOrder = ListSortDirection.Ascending;

                // A new view is bound each time, and the stored filter is applied before binding,
                // so the grid never shows the unfiltered list first.
                DataView booksView = mBookDataController.GetBookList();
                booksView.RowFilter = mSearchPattern;
                dgvBooks.DataSource = booksView;
                dgvBooks.Sort(dgvBooks.Columns[sortName], sortOrder);

                // The old scroll position is restored only if that row still exists in the new
                // view.
                if (firstDisplayIndex >= 0 && firstDisplayIndex < (dgvBooks.DataSource as DataView).Count)
                    dgvBooks.FirstDisplayedScrollingRowIndex = firstDisplayIndex;

            }
            catch (MissingDataException ex)
            {
                TELSAVEL.WinForms.Messages.ShowAndLogMsg("Bibliophil Datenbank-Fehler",
                    "Ein Buch verweist auf einen nicht vorhandenen Eintrag.\n" +
                    "Bitte informieren Sie die Datenbank-Administratoren und geben Ihnen die folgenden Informatioen:\n" +
                    ex.AffectedData + "\n" + ex.MissingData,
                    "", ex, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (InvalidExpressionException ex)
            {
                // A filter expression that cannot be parsed or evaluated ends up here; the faulty
                // filter string is also written to the log.
                TELSAVEL.WinForms.Messages.ShowAndLogMsg("Bibliophil Abfrage-Fehler",
                    "Die Suchanfrage ist fehlerhaft und kann daher nicht ausgewertet werden.\n" +
                        "Bitte informieren Sie die Datenbank-Administratoren und geben Ihnen die folgenden Informatioen:\n" +
                        ex.GetType().ToString() + " - " + ex.Message + "\n",
                    "", ex, MessageBoxButtons.OK, MessageBoxIcon.Information);
                BibEnvironment.Logger.Log("Fehlerhafter Suchstring:\n" + mSearchPattern);
            }
            catch (Exception ex)
            {
                TELSAVEL.WinForms.Messages.ShowAndLogMsg("Bibliophil - Unerwarteter Fehler",
                    "Beim Einlesen der Buchdaten ist ein unbekannter Fehler aufgetreten.\n" +
                    "\n" +
                    "Bitte informieren Sie die Datenbank-Administratoren.", "", ex,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ClearPublicationList()
        {
            // The rows are removed from the table behind the view, not just hidden. The next
            // GetPublicationList call binds a new view.
            DataView booksView = dgvBooks.DataSource as DataView;
            if (booksView != null && booksView.Table != null)
                booksView.Table.Rows.Clear();
        }

        /// <summary>
        /// The new filter is stored first and then applied to the bound view. If applying it
        /// throws, mSearchPattern goes back to the previous filter, so GetPublicationList does not
        /// apply the failing filter again. With no view bound, the filter is only stored for the
        /// next reload.
        /// </summary>
        private void SetNewRowFilter(string searchPattern)
        {
            DataView booksView;
            string savedSearchPattern = string.Empty;
            try
            {
                savedSearchPattern = mSearchPattern;
                mSearchPattern = searchPattern;
                booksView = dgvBooks.DataSource as DataView;
                if (booksView != null)
                    booksView.RowFilter = mSearchPattern;
            }
            catch (Exception ex)
            {
                TELSAVEL.WinForms.Messages.ShowAndLogMsg("Bibliophil - Unerwarteter Fehler",
                    "Beim Filtern der Bücher ist ein unerwarteter Fehler aufgetreten.\n" +
                        "\n" +
                        "Bitte informieren Sie die Datenbank-Administratoren. Details zum Fehler finden Sie in der Logdatei.",
                    "",
                    ex,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                mSearchPattern = savedSearchPattern;
            }
        }
    }
}
