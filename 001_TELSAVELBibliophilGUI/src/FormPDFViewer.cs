/*
 * Shows PDF documents in tabs, one viewer control per tab, with a shared toolbar for paging, zoom,
 * the bookmark and text panes, and closing tabs. Local files are loaded at once, while web
 * addresses go through one shared WebLoader whose completion event fills the tab created for the
 * request. mViewerList and the tab pages are kept in the same order, so the selected tab index
 * also picks the active viewer. New documents always go into the last tab, which CreateNewTab has
 * just appended. After each state change, UpdateControls reads the active viewer to set the
 * toolbar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

using PdfiumViewer;

using TELSAVEL.Bibliophil.Data;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Ein Fenster zum Betrachten von PDFs mit "PdfiumViewer"
	/// </summary>
	public class FormPDFViewer : System.Windows.Forms.Form
	{
		/// <summary>
		/// One loader serves every download; its completion handler always writes into the last
		/// tab.
		/// </summary>
		private WebLoader mWebLoader;
		/// <summary>
		/// Parallel to tabcViewer.TabPages: entry i is the viewer hosted on tab page i, so both
		/// collections must be added to and removed from together.
		/// </summary>
		private List<ContrPDFVisAndText> mViewerList;
		private System.Windows.Forms.ToolStripSeparator tsSeparator1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel tslblPage;
		private System.Windows.Forms.ToolStripTextBox tstxtPage;
		private System.Windows.Forms.ToolStripButton tsbtnPreviousPage;
		private System.Windows.Forms.ToolStripButton tsbtnNextPage;
		private System.Windows.Forms.ToolStripButton tsbtnFirstPage;
		private System.Windows.Forms.ToolStripButton tsbtnLastPage;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tabcViewer;
		private System.Windows.Forms.ToolStripButton tsbtnZoomOut;
		private System.Windows.Forms.ToolStripButton tsbtnZoomIn;
		private System.Windows.Forms.ToolStripSeparator tsSeperator2;
		private System.Windows.Forms.ToolStripLabel tslblViewerAreas;
		private System.Windows.Forms.ToolStripButton tsbtnShowBookmarks;
		private System.Windows.Forms.ToolStripButton tsbtnShowText;
		private System.Windows.Forms.ToolStripButton tsbtnCloseTab;

		/// <summary>
		/// Initialisiert eine neue Instanz der Klasse
		/// </summary>
		public FormPDFViewer()
		{
			// Runs first so the toolbar and tab control exist before any other member touches
			// them.
			this.InitializeComponent();

			mWebLoader = new WebLoader();
			mWebLoader.SetLogger(BibEnvironment.Logger);
			mViewerList = new List<ContrPDFVisAndText>();
		}

		/// <summary>
		/// Zeigt das angegebene PDF-Dokument im Viewer an
		/// </summary>
		/// <param name="docURI">Kann der absolute Pfad zu einer PDF-Datei auf dem File-System des Rechners sein, oder eine Web-URI</param>
		public void ShowDocument(string docURI)
		{
			string docTitle = "";
			this.CreateNewTab();

			if (docURI.ToLower().StartsWith("http://") || docURI.ToLower().StartsWith("https://")) //kommt aus dem WWW
			{
				// The new tab shows its loading state and cannot be closed until the download
				// ends; the handler is attached before LoadFile so the completion reaches it.
				this.ActiveViewer.ShowLoadInfo = true;
				this.tsbtnCloseTab.Enabled = false;
				this.mWebLoader.FileLoadingEnded += this.WebLoader_FileLoadingEnded;
				mWebLoader.LoadFile(docURI);
			}
			else //kommt aus dem Filesystem
			{
				PdfDocument pdfDoc = PdfDocument.Load(docURI);
				docTitle = Path.GetFileName(docURI);

				this.InsertDocument(pdfDoc, docTitle);
				this.UpdateControls();
			}
		}
		
		/// <summary>
		/// Zeigt das aus dem Netzwerk geladene PDF an
		/// </summary>
		private void WebLoader_FileLoadingEnded(object sender, FileLoadingEndedEventArgs e)
		{
			if (this.InvokeRequired)
			{
				// Invoke runs the handler again on the UI thread and waits for it; the background
				// call then returns without doing anything itself.
				this.Invoke(new EventHandler<FileLoadingEndedEventArgs>(this.WebLoader_FileLoadingEnded), new object[] { sender, e });
				return;
			}

			//Load-Info wird auf FALSE gesetzt!
			this.mWebLoader.FileLoadingEnded -= this.WebLoader_FileLoadingEnded;
			// The handler detaches itself before anything else, so a later LoadFile call, which
			// attaches it again, does not get two callbacks.
			this.mViewerList[this.mViewerList.Count - 1].ShowLoadInfo = false;

			string additionalInfo;

			string docTitle;
			PdfDocument pdfDoc;
			Stream tmpStream = mWebLoader.PdfStream;

			// Both a success result and a stream are required; otherwise the error branch below
			// runs.
			if (e.Result == FileLoadingResult.Success && tmpStream != null)
			{
				try
				{
					//HTML in sein Kopfteil kontrollieren (bei manchen Servern wird HTML als PDF ausgegeben; bei z.B. Dropbox sind es sogar z.B. Links auf andere Datenquellen!)
					byte[] buffer0 = new byte[15];
					// The first 15 bytes are decoded and compared with the 14-character HTML
					// prefix; the seek back to 0 lets PdfDocument.Load read the stream from its
					// start.
					tmpStream.Read(buffer0, 0, 15);
					string doctype = Encoding.Default.GetString(buffer0);
					tmpStream.Seek(0, SeekOrigin.Begin);

					if (doctype.StartsWith("<!DOCTYPE html"))
					{
						additionalInfo = "Die ausgewählte Datei ist ein HTML-Link. Soll die angegebene Webadresse im Browser geöffnet werden?";

						DialogResult dlgRes = MessageBox.Show(additionalInfo, "Bibliophil - Webadresse öffnen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

						// This path returns early, so it updates the toolbar itself; the tab stays
						// without a document.
						this.UpdateControls();

						if (dlgRes == DialogResult.Yes)
						{
							try
							{
								// The address is rebuilt by joining the loader's SiteURL and
								// FileName.
								System.Diagnostics.Process.Start(this.mWebLoader.SiteURL + this.mWebLoader.FileName);
							}
							catch (Win32Exception w) //OK
							{
								if (w.ErrorCode == -2147467259) //-> "No application is associated with the URI"
								{
									BibEnvironment.Logger.Log("Fehler beim Öffnen des Links '" + e.DocURI + "' im Browser.", w);
									MessageBox.Show("Sie haben auf ihrem Computer keinen Webbrowser installiert oder festgelegt.", "Bibliophil - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
								else
								{
									BibEnvironment.Logger.Log("Fehler beim Öffnen des Links '" + e.DocURI + "' im Browser.", w);
									MessageBox.Show("Wegen eines unerwarteten Fehlers kann der Link nicht angezeigt werden.", "Bibliophil - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							catch (Exception ex) //selten?!
							{
								BibEnvironment.Logger.Log("Fehler beim Öffnen des Links '" + e.DocURI + "' im Browser.", ex);
								MessageBox.Show("Wegen eines unerwarteten Fehlers kann der Link nicht angezeigt werden.", "Bibliophil - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						return;
					}

					pdfDoc = PdfDocument.Load(tmpStream);
					docTitle = pdfDoc.GetInformation().Title;
					// Title chain: PDF metadata title, then the loader's file name, then
					// InsertDocument's "[Kein Titel]" when both are blank.
					if (String.IsNullOrWhiteSpace(docTitle)) docTitle = mWebLoader.FileName; //Dateiname svt. als Titel verwenden

					this.InsertDocument(pdfDoc, docTitle);

				}
				catch (PdfException pdfEx) //selten? PdfiumViewer spuckt nur im Debug-Mode Fehlermeldungen aus
				{
					// Only an invalid format gets its own message; every other PdfError shares the
					// generic one.
					if (pdfEx.Error == PdfError.InvalidFormat)
						additionalInfo = "Die ausgewählte Datei ist kein PDF-Dokument, besitzt ein nicht unterstütztes BDF-Format oder ist beschädigt.";
					else
						additionalInfo = "Die ausgewählte Datei konnte aus einem unbekannten Grund nicht geladen werden.";

					BibEnvironment.Logger.Log("Fehler beim Laden der Datei '" + e.DocURI + "': " + pdfEx.Error.ToString(), pdfEx);
					MessageBox.Show(additionalInfo, "Bibliophil - Fehler beim Daten-Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch (Exception ex) //selten?
				{
					additionalInfo = "Die ausgewählte Datei konnte aus einem unbekannten Grund nicht geladen werden.";

					BibEnvironment.Logger.Log("Fehler beim Laden der Datei '" + e.DocURI + "'.", ex);
					MessageBox.Show(additionalInfo, "Bibliophil - Fehler beim Daten-Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else //wenn die Datei nicht geladen werden kann
			{
				if (e.Result == FileLoadingResult.AuthorizationRequired) //z.B. Nutzername / PW wird verlangt
				{
					// On OK the same URI is retried with the entered credentials, and the result
					// comes back through this handler again; on cancel the tab stays empty.
					FormLogonDownload frmLogonDL = new FormLogonDownload(mWebLoader.SiteURL);
					frmLogonDL.ShowDialog(this);


					if (frmLogonDL.DialogResult == DialogResult.OK) //neu probieren, wenn im Auth-Dialog auf OK geklickt wurde 
					{
						Tuple<string, string> userData = frmLogonDL.GetUserData();

						this.mViewerList[this.mViewerList.Count - 1].ShowLoadInfo = true;
						this.tsbtnCloseTab.Enabled = false;
						this.mWebLoader.FileLoadingEnded += this.WebLoader_FileLoadingEnded;
						mWebLoader.LoadFile(e.DocURI, userData.Item1, userData.Item2);
					}

				}
				else
				{
					// Any other failure shows the loader's own error text.
					MessageBox.Show(mWebLoader.ErrorMessage, "Bibliophil - Fehler beim Daten-Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			//Den Viewer- und andere Control-Status neu setzen (muss immer am Ende des Event stehen)!
			this.UpdateControls();
		}

		#region UI-Elemente

		/// <summary>
		/// Der aktive Viewer im Viewer-TabControl
		/// </summary>
		private ContrPDFVisAndText ActiveViewer { get { return this.mViewerList[this.tabcViewer.SelectedIndex]; } }

		/// <summary>
		/// Springt auf die erste Seite
		/// </summary>
		private void tsbtnFirstPage_Click(object sender, EventArgs e)
		{
			// Page numbers start at 1, so the last page is PageCount.
			this.ActiveViewer.Page = 1;
		}

		/// <summary>
		/// Springt auf die vorherige Seite
		/// </summary>
		private void tsbtnPreviousPage_Click(object sender, EventArgs e)
		{
			this.ActiveViewer.Page--;
		}

		/// <summary>
		/// Springt auf die nächste Seite
		/// </summary>
		private void tsbtnNextPage_Click(object sender, EventArgs e)
		{
			this.ActiveViewer.Page++;
		}

		/// <summary>
		/// Springt auf die letzte Seite
		/// </summary>
		private void tsbtnLastPage_Click(object sender, EventArgs e)
		{
			this.ActiveViewer.Page = this.ActiveViewer.PageCount;
		}

		/// <summary>
		/// Verkleinert die Ansicht
		/// </summary>
		private void tsbtnZoomOut_Click(object sender, EventArgs e)
		{
			this.ActiveViewer.ZoomOut();
		}

		/// <summary>
		/// Vergrößert die Ansicht
		/// </summary>
		private void tsbtnZoomIn_Click(object sender, EventArgs e)
		{
			this.ActiveViewer.ZoomIn();
		}

		/// <summary>
		/// Zeigt das Bookmark-Rechteck im Viewer
		/// </summary>
		private void tsbtnShowBookmarks_Click(object sender, EventArgs e)
		{
			this.ActiveViewer.ShowBookmarks = !this.ActiveViewer.ShowBookmarks;
			// The button color follows the new pane state; see SetTuggleButtonAppearance.
			this.SetTuggleButtonAppearance(this.tsbtnShowBookmarks, this.ActiveViewer.ShowBookmarks);
		}

		/// <summary>
		/// Zeigt das extrahiertem Text im Viewer
		/// </summary>
		private void tsbtnShowText_Click(object sender, EventArgs e)
		{
			this.ActiveViewer.ShowTextArea = !this.ActiveViewer.ShowTextArea;
			this.SetTuggleButtonAppearance(this.tsbtnShowText, this.ActiveViewer.ShowTextArea);
		}

		/// <summary>
		/// Schließt den aktuellen View-Tab
		/// </summary>
		private void tsbtnCloseTab_Click(object sender, EventArgs e)
		{
			TabPage tpToRemove = this.tabcViewer.SelectedTab;
			ContrPDFVisAndText contrViewerToRemove = this.ActiveViewer;

			// The handler is detached before disposal so the form stops receiving events from this
			// viewer.
			contrViewerToRemove.DisplayRectangleChanged -= this.PdfViewer_DisplayRectangleChanged;
			// The list entry is removed before the tab page: removing the page can raise
			// SelectedIndexChanged, whose handler indexes mViewerList by the new selection.
			this.mViewerList.Remove(contrViewerToRemove);
			this.tabcViewer.TabPages.Remove(tpToRemove);

			contrViewerToRemove.Dispose(); contrViewerToRemove = null;
			tpToRemove.Dispose(); tpToRemove = null;
		}

		/// <summary>
		/// Wählt den geklickten View-Tab als aktiven View-Tab aus
		/// </summary>
		private void tabcViewer_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateControls();
		}

		/// <summary>
		/// Zeigt die aktuelle Seite im Viewer an; hier im Header-Bereich
		/// </summary>
		private void PdfViewer_DisplayRectangleChanged(object sender, EventArgs e)
		{
			// Reads the active viewer rather than the sender, so the box always shows the visible
			// tab's page.
			this.tstxtPage.Text = this.ActiveViewer.Page.ToString();
		}

		#endregion

		#region allg. private Methoden

		/// <summary>
		/// Erzeugt einen neuen View-Tab mit einem leeren "ContrPDFVisAndText"
		/// </summary>
		private void CreateNewTab()
		{
			ContrPDFVisAndText newContrView = new ContrPDFVisAndText();
			// Names count from the current tab count, e.g. with 2 tabs the new pair is "vwr_3" and
			// "tabp_3".
			newContrView.Name = "vwr_" + (this.tabcViewer.TabPages.Count + 1).ToString();

			TabPage newTabPage = new TabPage("[Kein Dokument]");
			newTabPage.Name = "tabp_" + (this.tabcViewer.TabPages.Count + 1).ToString();

			newTabPage.Controls.Add(newContrView);
			newContrView.Dock = DockStyle.Fill;

			// A new tab starts with bookmarks hidden and the button off; InsertDocument turns both
			// on when the document has bookmarks.
			newContrView.ShowBookmarks = false;
			tsbtnShowBookmarks.Enabled = false;

			//Behind-the-scenes-Aktionen
			// The viewer is listed before its page is added: Mono raises SelectedIndexChanged while adding the
			// first page, and the handler reads mViewerList at the new index.
			this.mViewerList.Add(newContrView);
			this.tabcViewer.TabPages.Add(newTabPage);
			this.tabcViewer.SelectedIndex = this.tabcViewer.TabPages.Count - 1; //wir wählen immer den letzten Tab aus, da dieser auch zum Eingeben / Handeln der PDFs genutzt wird

			// For the first tab, SelectedIndex is already 0 after the add, so this assignment
			// changes nothing and no selection event updates the toolbar.
			if (this.tabcViewer.SelectedIndex == 0) this.UpdateControls(); //fix für Umschalten zum 1. Tab (nach PDF wurde im Einzelansicht-Tab angezeigt)
		}

		/// <summary>
		/// Füllt einen neuen View-Tab mit dem angegebenen Dokument
		/// </summary>
		private void InsertDocument(PdfDocument pdfDoc, string docTitle)
		{
			// Targets the last viewer, which assumes CreateNewTab ran for this document.
			int index = this.mViewerList.Count - 1;

			if (string.IsNullOrWhiteSpace(docTitle)) docTitle = "[Kein Titel]";
			this.tabcViewer.TabPages[index].Text = docTitle;

			ContrPDFVisAndText contrViewer = this.mViewerList[index];
			contrViewer.Document = pdfDoc;

			if (contrViewer.Document.Bookmarks != null && contrViewer.Document.Bookmarks.Count > 0)
			{
				contrViewer.ShowBookmarks = true;
				tsbtnShowBookmarks.Enabled = true;
			}

			// Each document opens fitted to the viewer height.
			contrViewer.ZoomFit(PdfViewerZoomMode.FitHeight);
			// Attached only once a document is set, so page-box updates start with real content.
			contrViewer.DisplayRectangleChanged += this.PdfViewer_DisplayRectangleChanged;
		}

		/// <summary>
		/// Modifiziert die Oberfläche defaultgerecht, (de)aktiviert Controls, stellt die Breite sowie andere Positionsdetails der Darstellung des PDFs im Viewer ein
		/// </summary>
		private void UpdateControls()
		{
			// True only when the active viewer holds a document; an empty or still-loading tab
			// disables navigation and zoom.
			bool folderContainsData = this.ActiveViewer.Document != null;

			//Schaltflächen, die nur aktiv sein dürfen, wenn auch ein Dokument vorhanden ist
			this.tsbtnFirstPage.Enabled = folderContainsData;
			this.tsbtnPreviousPage.Enabled = folderContainsData;
			this.tsbtnNextPage.Enabled = folderContainsData;
			this.tsbtnLastPage.Enabled = folderContainsData;
			this.tsbtnZoomOut.Enabled = folderContainsData;
			this.tsbtnZoomIn.Enabled = folderContainsData;
			// The && short-circuit keeps Bookmarks from being read when Document is null.
			this.tsbtnShowBookmarks.Enabled = folderContainsData && this.ActiveViewer.Document.Bookmarks != null && this.ActiveViewer.Document.Bookmarks.Count > 0;

			//Texteingabefeld anpassen
			this.tstxtPage.Text = this.ActiveViewer.Page.ToString();

			//Tuggle-Buttons anpassen
			SetTuggleButtonAppearance(this.tsbtnShowBookmarks, this.ActiveViewer.ShowBookmarks);
			SetTuggleButtonAppearance(this.tsbtnShowText, this.ActiveViewer.ShowTextArea);

			//tsbtnCloseTab (de)aktivieren --> Nicht im PDF-Load-Info-Modus, oder wenn mehr als ein Tab vorhanden ist
			this.tsbtnCloseTab.Enabled = !(this.mViewerList[this.mViewerList.Count - 1].ShowLoadInfo) && tabcViewer.TabPages.Count > 1;
		}

		/// <summary>
		/// Setzt die Darstellung eines Tuggle-Buttons in abhängigkeit seines Zustands (Ansatz? Oder Abwahl?)
		/// </summary>
		private void SetTuggleButtonAppearance(ToolStripButton button, bool isActive)
		{
			// Inactive buttons use LightSteelBlue, the toolbar's own background, so only active
			// panes stand out.
			if (isActive) button.BackColor = System.Drawing.Color.SteelBlue;
			else button.BackColor = System.Drawing.Color.LightSteelBlue;
		}

		#endregion

		#region generierter Code

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			// Only the container's components are disposed here; viewers removed by
			// tsbtnCloseTab_Click are disposed there.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPDFViewer));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tslblPage = new System.Windows.Forms.ToolStripLabel();
			this.tstxtPage = new System.Windows.Forms.ToolStripTextBox();
			this.tsbtnFirstPage = new System.Windows.Forms.ToolStripButton();
			this.tsbtnPreviousPage = new System.Windows.Forms.ToolStripButton();
			this.tsbtnNextPage = new System.Windows.Forms.ToolStripButton();
			this.tsbtnLastPage = new System.Windows.Forms.ToolStripButton();
			this.tsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtnZoomOut = new System.Windows.Forms.ToolStripButton();
			this.tsbtnZoomIn = new System.Windows.Forms.ToolStripButton();
			this.tsSeperator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tslblViewerAreas = new System.Windows.Forms.ToolStripLabel();
			this.tsbtnShowBookmarks = new System.Windows.Forms.ToolStripButton();
			this.tsbtnShowText = new System.Windows.Forms.ToolStripButton();
			this.tsbtnCloseTab = new System.Windows.Forms.ToolStripButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabcViewer = new System.Windows.Forms.TabControl();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.Color.LightSteelBlue;
			this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblPage,
            this.tstxtPage,
            this.tsbtnFirstPage,
            this.tsbtnPreviousPage,
            this.tsbtnNextPage,
            this.tsbtnLastPage,
            this.tsSeparator1,
            this.tsbtnZoomOut,
            this.tsbtnZoomIn,
            this.tsSeperator2,
            this.tslblViewerAreas,
            this.tsbtnShowBookmarks,
            this.tsbtnShowText,
            this.tsbtnCloseTab});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1038, 26);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tslblPage
			// 
			this.tslblPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.tslblPage.Name = "tslblPage";
			this.tslblPage.Size = new System.Drawing.Size(98, 23);
			this.tslblPage.Text = "Aktuelle Seite:";
			// 
			// tstxtPage
			// 
			this.tstxtPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.tstxtPage.Name = "tstxtPage";
			this.tstxtPage.ReadOnly = true;
			this.tstxtPage.Size = new System.Drawing.Size(50, 26);
			this.tstxtPage.ToolTipText = "Zum Springen auf eine Seite hier die Seitenzahl eingeben";
			// 
			// tsbtnFirstPage
			// 
			this.tsbtnFirstPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbtnFirstPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.tsbtnFirstPage.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnFirstPage.Image")));
			this.tsbtnFirstPage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnFirstPage.Name = "tsbtnFirstPage";
			this.tsbtnFirstPage.Size = new System.Drawing.Size(30, 23);
			this.tsbtnFirstPage.Text = "<<";
			this.tsbtnFirstPage.ToolTipText = "Zur ersten Seite springen";
			this.tsbtnFirstPage.Click += new System.EventHandler(this.tsbtnFirstPage_Click);
			// 
			// tsbtnPreviousPage
			// 
			this.tsbtnPreviousPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbtnPreviousPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.tsbtnPreviousPage.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnPreviousPage.Image")));
			this.tsbtnPreviousPage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnPreviousPage.Name = "tsbtnPreviousPage";
			this.tsbtnPreviousPage.Size = new System.Drawing.Size(23, 23);
			this.tsbtnPreviousPage.Text = "<";
			this.tsbtnPreviousPage.ToolTipText = "Zur vorherigen Seite gehen";
			this.tsbtnPreviousPage.Click += new System.EventHandler(this.tsbtnPreviousPage_Click);
			// 
			// tsbtnNextPage
			// 
			this.tsbtnNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbtnNextPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.tsbtnNextPage.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNextPage.Image")));
			this.tsbtnNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnNextPage.Name = "tsbtnNextPage";
			this.tsbtnNextPage.Size = new System.Drawing.Size(23, 23);
			this.tsbtnNextPage.Text = ">";
			this.tsbtnNextPage.ToolTipText = "Zur nächsten Seite gehen";
			this.tsbtnNextPage.Click += new System.EventHandler(this.tsbtnNextPage_Click);
			// 
			// tsbtnLastPage
			// 
			this.tsbtnLastPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbtnLastPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.tsbtnLastPage.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnLastPage.Image")));
			this.tsbtnLastPage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnLastPage.Name = "tsbtnLastPage";
			this.tsbtnLastPage.Size = new System.Drawing.Size(30, 23);
			this.tsbtnLastPage.Text = ">>";
			this.tsbtnLastPage.ToolTipText = "Zur letzten Seite springen";
			this.tsbtnLastPage.Click += new System.EventHandler(this.tsbtnLastPage_Click);
			// 
			// tsSeparator1
			// 
			this.tsSeparator1.Name = "tsSeparator1";
			this.tsSeparator1.Size = new System.Drawing.Size(6, 26);
			// 
			// tsbtnZoomOut
			// 
			this.tsbtnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.tsbtnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnZoomOut.Image")));
			this.tsbtnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnZoomOut.Name = "tsbtnZoomOut";
			this.tsbtnZoomOut.Size = new System.Drawing.Size(23, 23);
			this.tsbtnZoomOut.Text = "-";
			this.tsbtnZoomOut.ToolTipText = "Ansicht verkleinern";
			this.tsbtnZoomOut.Click += new System.EventHandler(this.tsbtnZoomOut_Click);
			// 
			// tsbtnZoomIn
			// 
			this.tsbtnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.tsbtnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnZoomIn.Image")));
			this.tsbtnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnZoomIn.Name = "tsbtnZoomIn";
			this.tsbtnZoomIn.Size = new System.Drawing.Size(23, 23);
			this.tsbtnZoomIn.Text = "+";
			this.tsbtnZoomIn.ToolTipText = "Ansicht vergrößern";
			this.tsbtnZoomIn.Click += new System.EventHandler(this.tsbtnZoomIn_Click);
			// 
			// tsSeperator2
			// 
			this.tsSeperator2.Name = "tsSeperator2";
			this.tsSeperator2.Size = new System.Drawing.Size(6, 26);
			// 
			// tslblViewerAreas
			// 
			this.tslblViewerAreas.Name = "tslblViewerAreas";
			this.tslblViewerAreas.Size = new System.Drawing.Size(68, 23);
			this.tslblViewerAreas.Text = "Anzeigen:";
			// 
			// tsbtnShowBookmarks
			// 
			this.tsbtnShowBookmarks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbtnShowBookmarks.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnShowBookmarks.Image")));
			this.tsbtnShowBookmarks.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnShowBookmarks.Name = "tsbtnShowBookmarks";
			this.tsbtnShowBookmarks.Size = new System.Drawing.Size(81, 23);
			this.tsbtnShowBookmarks.Text = "Bookmarks";
			this.tsbtnShowBookmarks.Click += new System.EventHandler(this.tsbtnShowBookmarks_Click);
			// 
			// tsbtnShowText
			// 
			this.tsbtnShowText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbtnShowText.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnShowText.Image")));
			this.tsbtnShowText.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnShowText.Name = "tsbtnShowText";
			this.tsbtnShowText.Size = new System.Drawing.Size(82, 23);
			this.tsbtnShowText.Text = "Extrah. Text";
			this.tsbtnShowText.Click += new System.EventHandler(this.tsbtnShowText_Click);
			// 
			// tsbtnCloseTab
			// 
			this.tsbtnCloseTab.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbtnCloseTab.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbtnCloseTab.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnCloseTab.Image")));
			this.tsbtnCloseTab.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnCloseTab.Name = "tsbtnCloseTab";
			this.tsbtnCloseTab.Size = new System.Drawing.Size(23, 23);
			this.tsbtnCloseTab.Text = "Tab schließen";
			this.tsbtnCloseTab.Click += new System.EventHandler(this.tsbtnCloseTab_Click);
			// 
			// tabcViewer
			// 
			this.tabcViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabcViewer.Location = new System.Drawing.Point(0, 26);
			this.tabcViewer.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.tabcViewer.Name = "tabcViewer";
			this.tabcViewer.SelectedIndex = 0;
			this.tabcViewer.Size = new System.Drawing.Size(1038, 695);
			this.tabcViewer.TabIndex = 1;
			this.tabcViewer.SelectedIndexChanged += new System.EventHandler(this.tabcViewer_SelectedIndexChanged);
			// 
			// FormPDFViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1038, 721);
			this.Controls.Add(this.tabcViewer);
			this.Controls.Add(this.toolStrip1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.Name = "FormPDFViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Bibliophil - PDFs betrachten";
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		#endregion //generierter Code

	}
}
