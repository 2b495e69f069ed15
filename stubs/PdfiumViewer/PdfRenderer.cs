// Stand-in page view of the PdfiumViewer package: a renderer is not rebuilt, so each page is painted as a white
// sheet of the page's proportions with its number; zoom and scrolling work on those sheets.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PdfiumViewer
{
    public class PdfRenderer : Panel
    {
        private const int cPageGap = 8;
        private PdfDocument mDocument;
        private double mZoom = 1;
        private int mPage;

        public PdfRenderer()
        {
            AutoScroll = true;
            BackColor = Color.Gray;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public event EventHandler DisplayRectangleChanged;

        public PdfViewerZoomMode ZoomMode { get; set; }

        /// <summary>
        /// The zoom factor; 1 fits the page into the view as ZoomMode says.
        /// </summary>
        public double Zoom
        {
            get { return mZoom; }
            set { mZoom = value; UpdateScrollSize(); }
        }

        /// <summary>
        /// The 0-based current page; setting it scrolls to its top.
        /// </summary>
        public int Page
        {
            get { return mPage; }
            set
            {
                if (mDocument == null) return;
                mPage = Math.Max(0, Math.Min(value, mDocument.PageCount - 1));
                AutoScrollPosition = new Point(-AutoScrollPosition.X, PageTop(mPage));
                OnDisplayRectangleChanged();
            }
        }

        public void Load(PdfDocument document)
        {
            mDocument = document;
            mZoom = 1;
            mPage = 0;
            UpdateScrollSize();
        }

        public void ZoomIn() { Zoom = mZoom * 1.2; }

        public void ZoomOut() { Zoom = mZoom / 1.2; }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            PageFromScrollPosition();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            PageFromScrollPosition();
        }

        /// <summary>
        /// After the user scrolled: the page in the middle of the view becomes the current page.
        /// </summary>
        private void PageFromScrollPosition()
        {
            if (mDocument == null) return;
            int middle = -AutoScrollPosition.Y + ClientSize.Height / 2;
            mPage = 0;
            while (mPage < mDocument.PageCount - 1 && PageTop(mPage + 1) <= middle) mPage++;
            OnDisplayRectangleChanged();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mDocument == null) return;
            for (int page = 0; page < mDocument.PageCount; page++)
            {
                Size size = PageSize(page);
                Rectangle sheet = new Rectangle(AutoScrollPosition.X + cPageGap, AutoScrollPosition.Y + PageTop(page), size.Width, size.Height);
                if (!sheet.IntersectsWith(e.ClipRectangle)) continue;
                // Where PdfiumViewer draws the rendered page image, this stub fills the sheet
                // white and writes the 1-based page number in gray.
                e.Graphics.FillRectangle(Brushes.White, sheet);
                TextRenderer.DrawText(e.Graphics, (page + 1).ToString(), Font, sheet, Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        private void OnDisplayRectangleChanged()
        {
            if (DisplayRectangleChanged != null) DisplayRectangleChanged(this, EventArgs.Empty);
        }

        private Size PageSize(int page)
        {
            SizeF pageSize = mDocument.PageSizes[page];
            double scale = ZoomMode == PdfViewerZoomMode.FitWidth
                ? (ClientSize.Width - 2 * cPageGap) / pageSize.Width
                : ZoomMode == PdfViewerZoomMode.FitHeight
                    ? (ClientSize.Height - 2 * cPageGap) / pageSize.Height
                    : Math.Min((ClientSize.Width - 2 * cPageGap) / pageSize.Width, (ClientSize.Height - 2 * cPageGap) / pageSize.Height);
            scale = Math.Max(scale, 0.05) * mZoom;
            return new Size((int)(pageSize.Width * scale), (int)(pageSize.Height * scale));
        }

        private int PageTop(int page)
        {
            return Enumerable.Range(0, page).Sum(p => PageSize(p).Height + cPageGap) + cPageGap;
        }

        private void UpdateScrollSize()
        {
            if (mDocument == null) return;
            AutoScrollMinSize = new Size(Enumerable.Range(0, mDocument.PageCount).Max(p => PageSize(p).Width) + 2 * cPageGap, PageTop(mDocument.PageCount));
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollSize();
        }
    }
}
