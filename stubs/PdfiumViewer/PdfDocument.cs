// Stand-in for the PdfiumViewer package, which no package source serves here. It has only the members that
// Bibliophil calls. What a document is (pages, page sizes, text, title, bookmarks, bad format) comes from PdfPig;
// pages are not rendered (see PdfRenderer).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using UglyToad.PdfPig.Outline;

namespace PdfiumViewer
{
    public enum PdfError
    {
        Unknown,
        InvalidFormat
    }

    public class PdfException : Exception
    {
        public PdfException(PdfError error, Exception innerException)
            : base("PDF error: " + error, innerException)
        {
            Error = error;
        }

        public PdfError Error { get; private set; }
    }

    public enum PdfViewerZoomMode
    {
        FitHeight,
        FitWidth,
        FitBest
    }

    public class PdfInformation
    {
        public string Title { get; set; }
    }

    public class PdfBookmark
    {
        public string Title { get; set; }
        public int PageIndex { get; set; }
        public PdfBookmarkCollection Children { get; } = new PdfBookmarkCollection();
    }

    public class PdfBookmarkCollection : Collection<PdfBookmark>
    {
    }

    public class PdfDocument : IDisposable
    {
        private readonly UglyToad.PdfPig.PdfDocument mDocument;

        private PdfDocument(UglyToad.PdfPig.PdfDocument document)
        {
            mDocument = document;
            PageSizes = Enumerable.Range(1, document.NumberOfPages)
                .Select(n => document.GetPage(n)).Select(p => new SizeF((float)p.Width, (float)p.Height)).ToList();
            Bookmarks = new PdfBookmarkCollection();
            if (document.TryGetBookmarks(out Bookmarks bookmarks))
                AddBookmarks(Bookmarks, bookmarks.Roots);
        }

        public static PdfDocument Load(string path)
        {
            return Load(File.ReadAllBytes(path));
        }

        public static PdfDocument Load(Stream stream)
        {
            MemoryStream memory = new MemoryStream();
            stream.CopyTo(memory);
            return Load(memory.ToArray());
        }

        private static PdfDocument Load(byte[] data)
        {
            try
            {
                return new PdfDocument(UglyToad.PdfPig.PdfDocument.Open(data));
            }
            catch (Exception ex)
            {
                // Every exception PdfPig throws while opening becomes InvalidFormat in this stub.
                // PdfiumViewer instead reports Pdfium's error codes as separate PdfError values,
                // such as PasswordProtected.
                throw new PdfException(PdfError.InvalidFormat, ex);
            }
        }

        public int PageCount { get { return PageSizes.Count; } }

        public IList<SizeF> PageSizes { get; private set; }

        public PdfBookmarkCollection Bookmarks { get; private set; }

        public PdfInformation GetInformation()
        {
            return new PdfInformation { Title = mDocument.Information.Title };
        }

        public string GetPdfText(int page)
        {
            return mDocument.GetPage(page + 1).Text;
        }

        public void Dispose()
        {
            mDocument.Dispose();
        }

        private static void AddBookmarks(PdfBookmarkCollection target, IEnumerable<BookmarkNode> nodes)
        {
            foreach (BookmarkNode node in nodes)
            {
                DocumentBookmarkNode documentNode = node as DocumentBookmarkNode;
                PdfBookmark bookmark = new PdfBookmark { Title = node.Title, PageIndex = documentNode != null ? documentNode.PageNumber - 1 : 0 };
                AddBookmarks(bookmark.Children, node.Children);
                target.Add(bookmark);
            }
        }
    }
}
