/*
 * A user control that shows a PDF with a PdfiumViewer renderer in the middle, a bookmark tree
 * docked left, a read-only page-text box docked right and a loading label laid over all of them.
 * Setting Document loads the renderer, rebuilds the bookmark tree and refreshes the text. A page
 * change from the Page setter, a bookmark click or the renderer's DisplayRectangleChanged event
 * ends in UpdatePageText. UpdatePageText extracts text only while the text box is visible. The
 * renderer counts pages from zero, while Page counts from 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PdfiumViewer;

namespace TELSAVEL.Bibliophil.GUI
{
	/// <summary>
	/// Ansicht eines PDF-Dokuments: Seiten, Lesezeichen (links) und der Text der aktuellen Seite (rechts)
	/// </summary>
	public class ContrPDFVisAndText : UserControl
	{
		private PdfRenderer mRenderer;
		private TreeView tvBookmarks;
		private TextBox txtPageText;
		private Label lblLoadInfo;
		private PdfDocument mDocument;

		public ContrPDFVisAndText()
		{
			mRenderer = new PdfRenderer();
			mRenderer.Dock = DockStyle.Fill;
			mRenderer.DisplayRectangleChanged += this.Renderer_DisplayRectangleChanged;

			tvBookmarks = new TreeView();
			tvBookmarks.Dock = DockStyle.Left;
			tvBookmarks.Width = 200;
			tvBookmarks.Visible = false;
			tvBookmarks.AfterSelect += this.tvBookmarks_AfterSelect;

			txtPageText = new TextBox();
			txtPageText.Dock = DockStyle.Right;
			txtPageText.Width = 250;
			txtPageText.Multiline = true;
			txtPageText.ReadOnly = true;
			txtPageText.ScrollBars = ScrollBars.Vertical;
			txtPageText.Visible = false;

			lblLoadInfo = new Label();
			lblLoadInfo.Dock = DockStyle.Fill;
			lblLoadInfo.Text = "Das Dokument wird geladen ...";
			lblLoadInfo.TextAlign = ContentAlignment.MiddleCenter;
			lblLoadInfo.BackColor = Color.White;
			lblLoadInfo.Visible = false;

			// The Fill renderer is added first so that, during docking, the left and right panels
			// take their widths and the renderer gets the remaining space.
			this.Controls.Add(mRenderer);
			this.Controls.Add(tvBookmarks);
			this.Controls.Add(txtPageText);
			this.Controls.Add(lblLoadInfo);
			// Brought to the front so that, while visible, the label covers the renderer and both
			// side panels.
			lblLoadInfo.BringToFront();
		}

		/// <summary>
		/// Wird ausgelöst, wenn sich der sichtbare Bereich (z.B. die Seite) ändert
		/// </summary>
		public event EventHandler DisplayRectangleChanged;

		/// <summary>
		/// Das angezeigte Dokument
		/// </summary>
		public PdfDocument Document
		{
			get { return mDocument; }
			set
			{
				// The field is set before UpdatePageText runs, so the text is read from the new
				// document at the renderer's page.
				mDocument = value;
				mRenderer.Load(value);
				tvBookmarks.Nodes.Clear();
				AddBookmarkNodes(tvBookmarks.Nodes, value.Bookmarks);
				UpdatePageText();
			}
		}

		/// <summary>
		/// Die aktuelle Seite, beginnend mit 1; ohne Dokument 0
		/// </summary>
		public int Page
		{
			// The renderer's zero-based index 0 is reported as page 1.
			get { return mDocument == null ? 0 : mRenderer.Page + 1; }
			set
			{
				if (mDocument == null) return;
				// Clamped to 1..PageCount before converting to zero-based: with 10 pages, 0 gives
				// index 0 and 15 gives index 9.
				mRenderer.Page = Math.Max(1, Math.Min(value, PageCount)) - 1;
				UpdatePageText();
			}
		}

		public int PageCount { get { return mDocument == null ? 0 : mDocument.PageCount; } }

		public void ZoomIn() { mRenderer.ZoomIn(); }

		public void ZoomOut() { mRenderer.ZoomOut(); }

		public void ZoomFit(PdfViewerZoomMode mode)
		{
			mRenderer.ZoomMode = mode;
			mRenderer.Zoom = 1;
		}

		public bool ShowBookmarks
		{
			get { return tvBookmarks.Visible; }
			set { tvBookmarks.Visible = value; }
		}

		public bool ShowTextArea
		{
			get { return txtPageText.Visible; }
			// Refreshing here fills the text once the box is shown and empties it when the box is
			// hidden.
			set { txtPageText.Visible = value; UpdatePageText(); }
		}

		public bool ShowLoadInfo
		{
			get { return lblLoadInfo.Visible; }
			set { lblLoadInfo.Visible = value; }
		}

		protected override void Dispose(bool disposing)
		{
			// The control owns the document it was given and disposes it together with itself.
			if (disposing && mDocument != null)
			{
				mDocument.Dispose();
				mDocument = null;
			}
			base.Dispose(disposing);
		}

		private void AddBookmarkNodes(TreeNodeCollection nodes, PdfBookmarkCollection bookmarks)
		{
			foreach (PdfBookmark bookmark in bookmarks)
			{
				TreeNode node = nodes.Add(bookmark.Title);
				// The tag holds the zero-based page index; tvBookmarks_AfterSelect adds 1 before
				// setting Page.
				node.Tag = bookmark.PageIndex;
				AddBookmarkNodes(node.Nodes, bookmark.Children);
			}
		}

		private void tvBookmarks_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.Page = (int)e.Node.Tag + 1;
		}

		private void Renderer_DisplayRectangleChanged(object sender, EventArgs e)
		{
			UpdatePageText();
			// The text is updated first, then the event is passed on with this control as sender.
			if (DisplayRectangleChanged != null) DisplayRectangleChanged(this, e);
		}

		private void UpdatePageText()
		{
			// A hidden box gets an empty string, so no text extraction runs while it is not shown.
			txtPageText.Text = (mDocument == null || !txtPageText.Visible) ? string.Empty : mDocument.GetPdfText(mRenderer.Page);
		}
	}
}
