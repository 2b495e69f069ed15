/*
 * Two event-argument types carry data out of a book import. CompleteDataEventArgs hands a handler
 * one book row together with its authors, the IDs of keywords that were found and the keyword
 * strings that were not. Its defaults and Cancel flag can be set by the handler and read back by
 * the code that raised the event. BookImportedEventArgs reports progress after each imported book.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Data.OleDb;
using System.Data.Odbc;
using MySql.Data.MySqlClient;

namespace TELSAVEL.Bibliophil.Data
{
    public class CompleteDataEventArgs : EventArgs
    {
        public CompleteDataEventArgs(BookData.BooksRow bookRow, List<AuthorInfo> authors, List<int> foundKeywordIDs, List<string> missingKeywords)
        {
            BookRow = bookRow;
            this.authors = authors;
            FoundKeywordIDs = foundKeywordIDs;
            MissingKeywords = missingKeywords;
            // DefaultOwnerID is not set here, so it also starts at 0 like DefaultContentTypeID.
            DefaultContentTypeID = 0;
            Cancel = false;
        }

        public BookData.BooksRow BookRow { get; private set; }
        public List<AuthorInfo> authors { get; private set; }
        public List<int> FoundKeywordIDs { get; private set; }
        public List<string> MissingKeywords { get; private set; }
        /// <summary>
        /// Unlike the row and list properties, these three have public setters, so a handler can
        /// supply defaults or set Cancel.
        /// </summary>
        public int DefaultContentTypeID { get; set; }
        public int DefaultOwnerID { get; set; }
        public bool Cancel { get; set; }
    }


    public class BookImportedEventArgs : EventArgs
    {
        /// <summary>
        /// For example, importedBooks 3 and nrOfBooks 10 means three of ten books are done, with
        /// nextTitle naming the one that comes next.
        /// </summary>
        public BookImportedEventArgs(string title, string nextTitle, int importedBooks, int nrOfBooks)
        {
            Title = title;
            NextTitle = nextTitle;
            ImportedBooks = importedBooks;
            NrOfBooks = nrOfBooks;
        }

        public string Title { get; private set; }
        public string NextTitle { get; private set; }
        public int ImportedBooks { get; private set; }
        public int NrOfBooks { get; private set; }
    }
}
