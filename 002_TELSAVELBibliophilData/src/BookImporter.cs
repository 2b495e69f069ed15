/*
 * Checks and imports delimited text lines that describe books into the book data held by a
 * BookDataController. The caller runs CheckData first: its CheckLines step maps each header name
 * to its column index in mDateHeaderList, and every later check and all of ImportData read cells
 * through that map, so ImportData on an instance that has not checked the same header finds no
 * columns. A failing header, row-format or language check ends CheckData at once, while the
 * remaining checks all run and their findings are collected. ImportData builds one book row per
 * data line and resolves names to IDs through the controller's lists. It raises CompleteData when
 * a content type, owner or keyword stays unresolved, saves each row at once and reports progress
 * through BookImported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELSAVEL.BaseLib;

namespace TELSAVEL.Bibliophil.Data
{
    /// <summary>
    /// Holds the column map between CheckData and ImportData, so one instance serves one file: the
    /// map is filled by CheckData and never cleared, and checking another file needs a new
    /// instance.
    /// </summary>
    public class BookImporter

    {
        /// <summary>
        /// Double quote that encloses cell text; Split leaves it in the cell, and readers strip it
        /// with Trim(cTextQualifier).
        /// </summary>
        public const char cTextQualifier = '\"';

        /// <summary>
        /// Supplies the legal column names, the lookup lists that turn names into IDs, and the
        /// tables that imported rows and links go into.
        /// </summary>
        private BookDataController mBookDataController;
        private BookData mImportData;
        /// <summary>
        /// Maps each header column name to its zero-based index in a row, as filled by CheckLines;
        /// a name absent here counts as a missing column for every reader in the class.
        /// </summary>
        private SortedList<string, int> mDateHeaderList;

        /// <summary>
        /// Raised by ImportData when a row's content type, owner or some keyword stays unresolved;
        /// the handler can cancel the rest of the import or return default content type and owner
        /// IDs for later rows.
        /// </summary>
        public event EventHandler<CompleteDataEventArgs> CompleteData;
        /// <summary>
        /// Progress from ImportData: once before the first row with index 0, then after each saved
        /// row with its title, the next row's title and the row index out of lines.Length - 1.
        /// </summary>
        public event EventHandler<BookImportedEventArgs> BookImported;

        /// <summary>
        /// Creates the empty column map; it is reachable only through the public constructor, so
        /// every instance also has a controller.
        /// </summary>
        private BookImporter()
        {
            mDateHeaderList = new SortedList<string, int>();
            mImportData = new BookData();
        }

        public BookImporter(BookDataController controller) : this ()
        {
            mBookDataController = controller;
        }

        /// <summary>
        /// Returns only problems, not an OK entry, so an empty list means every check passed.
        /// lines[0] is the header row and the rest are data rows; the list delimiter separates
        /// several names within one cell.
        /// </summary>
        public List<ImportResult> CheckData(string[] lines, char fieldDelimiter, char listDelimiter)
        {
            ImportResult ir;
            List<ImportResult> ret;


            List<string> missingAuthors = new List<string>();

            ret = new List<ImportResult>();
            // Must run first because it fills mDateHeaderList, which the later checks read. Its
            // failures and language failures return at once; the later checks all run and add
            // their findings to ret.
            ir = CheckLines(lines, fieldDelimiter, mDateHeaderList);
            if (ir.Result != eImpoirtResult.OK)
            {
                ret.Add(ir);
                return ret;
            }

            // check languages
            if (mDateHeaderList.ContainsKey("languages"))
            {
                ir = CheckLanguages(lines, fieldDelimiter, listDelimiter);
                if (ir.Result != eImpoirtResult.OK)
                {
                    ret.Add(ir);
                    return ret;
                }
            }

            // Only the column's absence is reported here; a blank content type cell reads as 0 at
            // import time and triggers CompleteData.
            if (!mDateHeaderList.ContainsKey("content type"))
                ret.Add(new ImportResult(eImpoirtResult.DataErrorMissingContentType, false, 0, "In den Importdaten fehlt die Angabe zum Umfang der Publikation."));

            // check keywords
            if (mDateHeaderList.ContainsKey("keywords"))
            {
                ir = CheckKeywords(lines, fieldDelimiter, listDelimiter);
                if (ir.Result != eImpoirtResult.OK)
                    ret.Add(ir);
            }

            // Either author column is enough; CheckAuthors treats a missing one as an empty cell.
            if (mDateHeaderList.ContainsKey("authors book") || mDateHeaderList.ContainsKey("authors article"))
            {
                // check authors
                ir = CheckAuthors(lines, fieldDelimiter, listDelimiter);
                if (ir.Result != eImpoirtResult.OK)
                    ret.Add(ir);
            }
            else 
                ret.Add(new ImportResult(eImpoirtResult.DataErrorNoAuthorFields, false, 0, "In den Importdaten fehlen die Autoren."));

            if (mDateHeaderList.ContainsKey("owner"))
            {
                ir = CheckOwner(lines, fieldDelimiter, listDelimiter);
                if (ir.Result != eImpoirtResult.OK)
                    ret.Add(ir);
            }
            else
                ret.Add(new ImportResult(eImpoirtResult.DataErrorMissingOwner, false, 0, "In den Importdaten fehlen die Besitzer."));

            return ret;

        }

        /// <summary>
        /// The header line is split with string.Split, not the quote-aware Split, so a quoted
        /// header name never matches. Each name must be one that the controller's CSV header
        /// produces, and a repeated name makes SortedList.Add throw an ArgumentException. The int
        /// in a failure result is the offending column index or row index in lines. lines must hold
        /// at least the header line, or lines[0] throws IndexOutOfRangeException.
        /// </summary>
        private ImportResult CheckLines(string[] lines, char fieldDelimiter, SortedList<string, int> fieldList)
        {
            int fi;
            string data,cellData;
            string[] fields, columnNames;
            List<string> legalColymnNames;
            string line;
            int fieldNameCount;

            // The legal names are the full CSV header the controller would write, split with the
            // same delimiter.
            data = mBookDataController.Books.CreateCsvHeader(fieldDelimiter.ToString(), true);
            columnNames = data.Split(fieldDelimiter);
            legalColymnNames = columnNames.ToList();
            fieldNameCount = columnNames.Length;

            fi = 0;
            fields = lines[0].Split(fieldDelimiter);
            foreach (string cellName in fields)
            {
                if (!legalColymnNames.Contains(cellName))
                    return new ImportResult(eImpoirtResult.FileErrorUnknownColumnName, true, fi, cellName);
                fieldList.Add(cellName, fi);
                fi++;
            }

            if (!fieldList.ContainsKey("title book"))
                return new ImportResult(eImpoirtResult.FileErrorMissingTitleColumn, true, fi);

            // Data rows start at index 1. Each row needs exactly as many cells as the header has
            // columns and a non-blank title. In each boolean column that is present, it needs a
            // value IsBoolValue accepts after spaces are trimmed. The first failing row ends the
            // check.
            for (int i = 1; i < lines.Length; i++)
            {
                line = (i + 1).ToString();
                fields = Split(lines[i], fieldDelimiter);
                if (fields.Length != fieldList.Count)
                    return new ImportResult(eImpoirtResult.FileErrorWrongFieldCount, true, i, fieldNameCount, fields.Length);
                if (string.IsNullOrWhiteSpace(fields[fieldList["title book"]]))
                    return new ImportResult(eImpoirtResult.DataErrorNoBookTitle, true, i);

                if (fieldList.ContainsKey("is editor"))
                {
                    // Quotes are not trimmed here, so a quoted "true" is rejected; GetBoolValue
                    // reads the cell the same way, so rows accepted here do not make it throw
                    // during import.
                    cellData = fields[fieldList["is editor"]].Trim();
                    if (!IsBoolValue(cellData))
                        return new ImportResult(eImpoirtResult.DataErrorNoBoolValue, true, i, "is editor");
                }

                if (fieldList.ContainsKey("is web source"))
                {
                    cellData = fields[fieldList["is web source"]].Trim();
                    if (!IsBoolValue(cellData))
                        return new ImportResult(eImpoirtResult.DataErrorNoBoolValue, true, i, "is web source");
                }

                if (fieldList.ContainsKey("is lent"))
                {
                    cellData = fields[fieldList["is lent"]].Trim();
                    if (!IsBoolValue(cellData))
                        return new ImportResult(eImpoirtResult.DataErrorNoBoolValue, true, i, "is lent");
                }

                if (fieldList.ContainsKey("is primary source"))
                {
                    cellData = fields[fieldList["is primary source"]].Trim();
                    if (!IsBoolValue(cellData))
                        return new ImportResult(eImpoirtResult.DataErrorNoBoolValue, true, i, "is primary source");
                }
            }
            // On success the int carries the number of header columns.
            return new ImportResult(eImpoirtResult.OK, false, fi);
        }

        /// <summary>
        /// Counts rows, not names: a row with several unknown authors adds one. For example, three
        /// data rows of which two name an unknown author give the message for 2 publications. The
        /// result is not flagged, so it is reported alongside the other findings.
        /// </summary>
        private ImportResult CheckAuthors(string[] lines, char fieldDelimiter, char listDelimiter)
        {
            string authorFieldBook, authorFiedArticle;
            string[] fieldsBook, fieldsArticle, fields;
            int missingCounter = 0;
            string missingText;


            List<AuthorInfo> existingAuthors, missingAuthors;

            for (int i = 1; i < lines.Length; i++)
            {
                fields = Split(lines[i], fieldDelimiter);

                // CheckData requires only one of the two author columns; a missing one holds no author.
                authorFieldBook = mDateHeaderList.ContainsKey("authors book") ? fields[mDateHeaderList["authors book"]] : string.Empty;
                authorFiedArticle = mDateHeaderList.ContainsKey("authors article") ? fields[mDateHeaderList["authors article"]] : string.Empty;

                // An empty cell splits into one empty name, which is passed to the controller like
                // any other.
                fieldsBook = Split(authorFieldBook, listDelimiter);
                for (int n = 0; n < fieldsBook.Length; n++) fieldsBook[n] = fieldsBook[n].Trim(cTextQualifier);
                fieldsArticle = Split(authorFiedArticle, listDelimiter);
                for (int n = 0; n < fieldsArticle.Length; n++) fieldsArticle[n] = fieldsArticle[n].Trim(cTextQualifier);

                existingAuthors = new List<AuthorInfo>();
                // A fresh list of found authors for each row; only whether any author is missing
                // matters here.
                missingAuthors = mBookDataController.CheckAuthors(existingAuthors, fieldsBook, fieldsArticle);

                if (missingAuthors.Count > 0)
                    missingCounter++;
            }

            if (missingCounter > 0)
            {
                if (missingCounter == 1)
                    missingText = "Für eine Publikation wurden nicht alle Autoren gefunden.";
                else
                    missingText = "Für " + missingCounter.ToString() + " Publikationen wurden nicht alle Autoren gefunden.";
                return new ImportResult(eImpoirtResult.DataErrorMissingAuthor, false, 0,  missingText);
            }

            else
                return new ImportResult(eImpoirtResult.OK, false, 0);
        }
        /// <summary>
        /// Unknown languages block the import, since the result is flagged true. Only known
        /// languages are later linked in ImportData. As in CheckKeywords, each affected row counts
        /// once.
        /// </summary>
        private ImportResult CheckLanguages(string[] lines, char fieldDelimiter, char listDelimiter)
        {
            string languages;
            string[] fields, langFields;
            string lang;
            IList<ValueItem<int>> languageIDs;
            List<string> missingLanguages;
            int language_missing_count;
            bool languageFound;
            bool lineHasMissing;
            string missingText;

            // Names are compared with ==, so matching is case-sensitive, and only quotes are
            // trimmed, so a space after the list delimiter makes a name unknown.
            languageIDs = mBookDataController.GetLanguageList();
            missingLanguages = new List<string>();
            language_missing_count = 0;
            for (int i = 1; i < lines.Length; i++)
            {
                fields = Split(lines[i], fieldDelimiter);
                languages = fields[mDateHeaderList["languages"]];
                langFields = Split(languages, listDelimiter);
                lineHasMissing = false;
                foreach (string sLang in langFields)
                {
                    languageFound = false;
                    lang = sLang.Trim(cTextQualifier);
                    // An empty cell holds no language.
                    if (lang == string.Empty) continue;
                    foreach (ValueItem<int> item in languageIDs)
                        if (lang == item.Item)
                        {
                            languageFound = true;
                            break;
                        }
                    if (!languageFound)
                    {
                        lineHasMissing = true;
                        // Each unknown name is listed once in first-seen order, while
                        // language_missing_count counts affected rows. Example: rows holding "xx"
                        // and "xx;yy" list xx and yy and report 2 publications.
                        if (!missingLanguages.Contains(lang))
                            missingLanguages.Add(lang);
                    }
                }
                if (lineHasMissing) language_missing_count++;
            }
            if (language_missing_count > 0)
            {
                missingText = "Folgende Sprachen wurden nicht gefunden:\n";
                foreach (string s in missingLanguages)
                    missingText += "- " + s + "\n";
                if (language_missing_count == 1)
                    missingText += "Es ist eine Publikation betroffen.";
                else
                    missingText += "Es sind " + language_missing_count.ToString() + " Publikationen betroffen.";
                return new ImportResult(eImpoirtResult.DataErrorMissingLanguage, true, 0, missingText);
            }
            else
                return new ImportResult(eImpoirtResult.OK, false, 0);
        }
        /// <summary>
        /// Same scan as CheckLanguages against the controller's keyword list, but the result is not
        /// flagged, so unknown keywords do not stop CheckData; at import time they make ImportData
        /// raise CompleteData.
        /// </summary>
        private ImportResult CheckKeywords(string[] lines, char fieldDelimiter, char listDelimiter)
        {
            string keywords;
            string[] fields, keyFields;
            string key;
            IList<ValueItem<int>> keywordIDs;
            List<string> missingKeywords;
            int keyword_missing_count;
            bool kwFound = false;
            bool lineHasMissing;
            string missingText;

            keywordIDs = mBookDataController.GetKeywordList();
            missingKeywords = new List<string>();
            keyword_missing_count = 0;
            for (int i = 1; i < lines.Length; i++)
            {
                fields = Split(lines[i], fieldDelimiter);
                keywords = fields[mDateHeaderList["keywords"]];
                keyFields = Split(keywords, listDelimiter);
                lineHasMissing = false;
                foreach (string sKeyword in keyFields)
                {
                    kwFound = false;
                    key = sKeyword.Trim(cTextQualifier);
                    // An empty cell holds no keyword.
                    if (key == string.Empty) continue;
                    foreach (ValueItem<int> item in keywordIDs)
                        if (key == item.Item)
                        {
                            kwFound = true;
                            break;
                        }
                    if (!kwFound)
                    {
                        lineHasMissing = true;
                        if (!missingKeywords.Contains(key))
                            missingKeywords.Add(key);
                    }
                }
                if (lineHasMissing) keyword_missing_count++;
            }
            if (keyword_missing_count > 0)
            {
                missingText = "Folgende Schlagworte wurden nicht gefunden:\n";
                foreach (string s in missingKeywords)
                    missingText += "- " + s + "\n";
                if (keyword_missing_count == 1)
                    missingText += "Es ist eine Publikation betroffen.";
                else
                    missingText += "Es sind " + keyword_missing_count.ToString() + " Publikationen betroffen.";
                return new ImportResult(eImpoirtResult.DataErrorMissingKeyword, false, 0, missingText);
            }
            else
                return new ImportResult(eImpoirtResult.OK, false, 0);
        }
        /// <summary>
        /// Reads one owner per row through GetStringValue, so quotes and then whitespace are
        /// trimmed. Unlike the keyword and language scans, empty cells are not skipped: each row
        /// whose owner text matches no listed owner is counted, and its text joins the message list
        /// once.
        /// </summary>
        private ImportResult CheckOwner(string[] lines, char fieldDelimiter, char listDelimiter)
        {
            string owner;
            string[] fields;
            IList<ValueItem<int>> ownerIDs;
            List<string> missingOwners;
            int owner_missing_count;
            bool ownerFound;
            string missingText;

            ownerIDs = mBookDataController.GetOwnerList(false);
            missingOwners = new List<string>();
            owner_missing_count = 0;
            for (int i = 1; i < lines.Length; i++)
            {
                fields = Split(lines[i], fieldDelimiter);
                owner = GetStringValue(fields, "owner");
                ownerFound = false;
                foreach (ValueItem<int> item in ownerIDs)
                    if (owner == item.Item)
                    {
                        ownerFound = true;
                        break;
                    }
                if (!ownerFound)
                {
                    if (!missingOwners.Contains(owner))
                        missingOwners.Add(owner);
                    owner_missing_count++;
                }
                
            }
            if (owner_missing_count > 0)
            {
                missingText = "Folgende Besitzer wurden nicht gefunden:\n";
                foreach (string s in missingOwners)
                    missingText += "- " + s + "\n";
                if (owner_missing_count == 1)
                    missingText += "Es ist eine Publikation betroffen.";
                else
                    missingText += "Es sind " + owner_missing_count.ToString() + " Publikationen betroffen.";
                return new ImportResult(eImpoirtResult.DataErrorMissingOwner, false, 0, missingText);
            }
            else
                return new ImportResult(eImpoirtResult.OK, false, 0);
        }
        /// <summary>
        /// Expects mDateHeaderList from a prior CheckData on the same header. Each data row becomes
        /// one book row, saved before the next row is read, so earlier rows stay stored when a
        /// handler cancels or a later row throws. ret receives no error here, so the method returns
        /// a single OK result on completion and on cancel; bad cells surface as exceptions from
        /// Convert.ToInt32, DateTime.Parse or GetBoolValue.
        /// </summary>
        public List<ImportResult> ImportData (string[] lines, char fieldDelimiter, char listDelimiter)
        {
            bool needCompleteEvent, needSearchKeywords, needSearchOwner;
            string line;
            string stringVal;
            string[] fields;
            List<ImportResult> ret;


            List<string> searchedKeywords;
            List<AuthorInfo> missingAuthors, foundAuthors;
            List<int> languagesFields = null;
            List<int> keywordFields = null;
            List<string> missingKeywords = null;
            BookData.BooksRow book;
            IList<ValueItem<int>> languageIDs;
            // Zero means no default; both values are replaced from the CompleteData handler and
            // apply only to rows read after that.
            int defaultContentTypeID = 0;
            int defaultOwnerID = 0;

            searchedKeywords = new List<string>();
            ret = new List<ImportResult>();
            if (BookImported != null)
                BookImported(this, new BookImportedEventArgs("", "", 0, lines.Length - 1));



            for (int i = 1; i < lines.Length; i++)
            {
                needCompleteEvent = false;
                needSearchKeywords = false;
                needSearchOwner = false;
                missingAuthors = null;
                foundAuthors = null;


                line = (i + 1).ToString();
                fields = Split(lines[i], fieldDelimiter);

                book = mBookDataController.Books.NewBooksRow();

                // components of a book
                book.ContentTypeID = GetIntValue(fields, "content type");
                // A missing or blank content type reads as 0 and falls back to the default; if
                // that is still 0, this row needs CompleteData.
                if (book.ContentTypeID == 0)
                    book.ContentTypeID = defaultContentTypeID;

                needCompleteEvent = book.ContentTypeID == 0;

                // basic data
                book.Title = GetStringValue(fields, "title book");
                book.SubTitle = GetStringValue(fields, "subtitle book");
                book.Volume = GetStringValue(fields, "volume");
                book.TitleArticle = GetStringValue(fields, "title article");
                book.SubTitleArticle = GetStringValue(fields, "subtitle article");
                book.Chapter = GetStringValue(fields, "chapter");

                // authors
                GetAuthors(fields, listDelimiter, out foundAuthors, out missingAuthors);
                book.AuthorIsEditor = GetBoolValue(fields, "is editor");

                book.Publisher = GetStringValue(fields, "publisher");
                book.PublishingPlace = GetStringValue(fields, "publishing place");
                book.PublishingYear = GetStringValue(fields, "publishing year");
                book.ISBN = GetStringValue(fields, "ISBN");
                book.Pages = GetStringValue(fields, "pages book");
                book.PagesArticle = GetStringValue(fields, "pages article");

                // category
                GetCategory(fields, book);

                // content
                book.PrimarySource = GetBoolValue(fields, "is primary source");

                // media type
                GetMediaType(fields, book);

                // linguistical content
                languagesFields = new List<int>();
                // Unknown languages are dropped silently here, since CheckLanguages stops files
                // that contain any. Names are compared after only quotes are trimmed.
                if (mDateHeaderList.ContainsKey("languages"))
                {
                    stringVal = fields[mDateHeaderList["languages"]];
                    string[] langFields = Split(stringVal, listDelimiter);
                    languageIDs = mBookDataController.GetLanguageList();
                    foreach (string sLang in langFields)
                    {
                        foreach (ValueItem<int> item in languageIDs)
                        {
                            if (sLang.Trim(cTextQualifier) == item.Item)
                            {
                                languagesFields.Add(item.ID);
                                break;
                            }
                        }
                    }
                }

                // Without a "keywords" column GetKeywords finds no keyword and none is missing.
                needSearchKeywords = !GetKeywords(fields, listDelimiter, out keywordFields, out missingKeywords);
                book.WebURI = GetStringValue(fields, "web URL");
                book.WebsiteName = GetStringValue(fields, "web site name");
                book.WebSource = GetBoolValue(fields, "is web source");
                stringVal = GetStringValue(fields, "last query");
                // DateTime.Parse uses the current culture. An empty or missing "last query" value
                // means no date, stored as DateTime.MinValue.
                book.WebLastQuery = string.IsNullOrWhiteSpace(stringVal) ? DateTime.MinValue : DateTime.Parse(stringVal);
                book.Comment = GetStringValue(fields, "comment");

                // False when neither the owner text nor the current default gives a nonzero owner
                // ID.
                needSearchOwner = !GetOwner(fields, book, defaultOwnerID);

                // book state
                book.Location = GetStringValue(fields, "location");
                book.IsLent = GetBoolValue(fields, "is lent");
                book.LentTo = GetStringValue(fields, "lent to");

                // Without a subscriber the row is still saved: content type or owner stay 0, and
                // unresolved keywords are simply not linked, since keywordFields holds only found
                // IDs.
                if (needCompleteEvent | needSearchOwner | needSearchKeywords)
                {
                    if (CompleteData != null)
                    {
                        CompleteDataEventArgs cde = new CompleteDataEventArgs(book, foundAuthors, keywordFields, missingKeywords);
                        CompleteData(this, cde);
                        // Cancel ends the import before this row is saved; rows saved earlier
                        // remain stored.
                        if (cde.Cancel)
                        {
                            if (ret.Count == 0)
                                ret.Add(new ImportResult(eImpoirtResult.OK, false, 0));
                            return ret;
                        }
                        else
                        {
                            // The defaults are kept for the following rows; this row keeps
                            // whatever the book row holds when the handler returns.
                            defaultContentTypeID = cde.DefaultContentTypeID;
                            defaultOwnerID = cde.DefaultOwnerID;
                        }
                    }
                }

                // Runs for every row, even with an empty list, so the author table is reread and
                // written each time; it stores the new row in each missing AuthorInfo.
                SaveAuthors(missingAuthors);
                // Each found author carries its row, author type and position as set by the
                // controller's CheckAuthors.
                foreach (AuthorInfo author in foundAuthors)
                {
                    mBookDataController.AddAuthorToBook(book.ID, author.AuthorRow.ID, author.AuthorType, author.Position);
                }

                foreach (int languageID in languagesFields)
                    mBookDataController.AddLanguageToBook(book.ID, languageID);


                foreach (int keywordID in keywordFields)
                    mBookDataController.AddKeywordToBook(book.ID, keywordID);


                mBookDataController.Books.AddBooksRow(book);
                // Writes after every row with the current user's ID, which is why earlier books
                // survive a cancel or a later exception.
                mBookDataController.UpdateBookData(BibEnvironment.CurrentUser.ID);

                // The next row's title is only for the progress event and is empty on the last
                // row. Example: with lines.Length 4 the events carry indexes 0, 1, 2 and 3, each
                // out of 3.
                if (i < lines.Length - 1)
                { 
                    fields = Split(lines[i + 1], fieldDelimiter);
                    stringVal = GetStringValue(fields, "title book");
                }
                else
                    stringVal = string.Empty;
                if (BookImported != null)
                    BookImported(this, new BookImportedEventArgs(book.Title, stringVal, i, lines.Length - 1));
            }

            if (ret.Count == 0)
                ret.Add(new ImportResult(eImpoirtResult.OK, false, 0));

            return ret;
        }

        /// <summary>
        /// Reads both author cells as CheckAuthors does and returns true when the controller
        /// reports no missing author. Authors it knows come back in foundAuthors, unknown ones in
        /// missingAuthors.
        /// </summary>
        private bool GetAuthors(string[] lineFields, char listDelimiter, out List<AuthorInfo> foundAuthors, out List<AuthorInfo> missingAuthors)
        {
            string authorFieldBook, authorFiedArticle;
            string[] fieldsBook, fieldsArticle;
            bool ret;


            authorFieldBook = mDateHeaderList.ContainsKey("authors book") ? lineFields[mDateHeaderList["authors book"]] : string.Empty;
            authorFiedArticle = mDateHeaderList.ContainsKey("authors article") ? lineFields[mDateHeaderList["authors article"]] : string.Empty;

            fieldsBook = Split(authorFieldBook, listDelimiter);
            for (int n = 0; n < fieldsBook.Length; n++) fieldsBook[n] = fieldsBook[n].Trim(cTextQualifier);
            fieldsArticle = Split(authorFiedArticle, listDelimiter);
            for (int n = 0; n < fieldsArticle.Length; n++) fieldsArticle[n] = fieldsArticle[n].Trim(cTextQualifier);

            foundAuthors = new List<AuthorInfo>();
            missingAuthors = mBookDataController.CheckAuthors(foundAuthors, fieldsBook, fieldsArticle);
            ret = missingAuthors.Count == 0;

            return ret;
        }

        

        /// <summary>
        /// Sets the ID of the category whose text equals the trimmed cell; an empty cell never
        /// matches. When nothing matches, CategoryID keeps the value NewBooksRow gave it and false
        /// is returned, a result ImportData ignores.
        /// </summary>
        private bool GetCategory (string[] fields, BookData.BooksRow book)
        {
            string stringVal;

            IList<ValueItem<int>> categoryIDs = mBookDataController.GetCategoriesList();
            stringVal = GetStringValue(fields, "category type");
            bool categoryFound = false;
            foreach (ValueItem<int> item in categoryIDs)
                if (stringVal == item.Item && !string.IsNullOrEmpty(stringVal))
                {
                    book.CategoryID = item.ID;
                    categoryFound = true;
                    break;
                }

            return categoryFound;
        }

        /// <summary>
        /// Same lookup as GetCategory, against the media type list and setting MediaTypeID.
        /// </summary>
        private bool GetMediaType(string[] fields, BookData.BooksRow book)
        {
            string stringVal;

            IList<ValueItem<int>> mediaIDs = mBookDataController.GetMediaTypesList();
            stringVal = GetStringValue(fields, "media type");
            bool mediaFound = false;
            foreach (ValueItem<int> item in mediaIDs)
                if (stringVal == item.Item && !string.IsNullOrEmpty(stringVal))
                {
                    book.MediaTypeID = item.ID;
                    mediaFound = true;
                    break;
                }

            return mediaFound;
        }

        /// <summary>
        /// Unknown names go to missingKeyxwords in file order, and duplicates are kept. Returns
        /// true when every name matched. An empty cell holds no keyword.
        /// </summary>
        private bool GetKeywords(string[] lineFields, char listDelimiter, out List<int> foundKeywordIDs, out List<string> missingKeyxwords)
        {
            string keywordField;
            string[] keywordNames;
            string keyName;
            IList<ValueItem<int>> kewordIDs;

            foundKeywordIDs = new List<int>();
            missingKeyxwords = new List<string>();
            // Without a keywords column the cell is empty, Split yields one empty name, and the
            // loop skips it, so both lists stay empty and the method returns true.
            keywordField = mDateHeaderList.ContainsKey("keywords") ? lineFields[mDateHeaderList["keywords"]] : string.Empty;
            keywordNames = Split(keywordField, listDelimiter);
            kewordIDs = mBookDataController.GetKeywordList();
            bool keywordFound;
            foreach (string sKey in keywordNames)
            {
                keywordFound = false;
                keyName = sKey.Trim(cTextQualifier);
                if (keyName == string.Empty) continue;
                foreach (ValueItem<int> item in kewordIDs)
                {
                    if (keyName == item.Item)
                    {
                        keywordFound = true;
                        foundKeywordIDs.Add(item.ID);
                        break;
                    }
                }
                if (!keywordFound)
                {
                    missingKeyxwords.Add(keyName);
                }
            }
            return missingKeyxwords.Count == 0;
        }

        /// <summary>
        /// Sets OwnerID from the matching owner, or else from defaultOwnerID, and returns whether
        /// the result is nonzero. Example: an unknown owner with default 0 gives OwnerID 0 and
        /// false, which raises CompleteData; once the handler returns DefaultOwnerID 5, later
        /// unknown owners get 5 and true.
        /// </summary>
        private bool GetOwner(string[] fields, BookData.BooksRow book, int defaultOwnerID)
        {
            string stringVal;

            IList<ValueItem<int>> ownerIDs = mBookDataController.GetOwnerList(false);
            stringVal = GetStringValue(fields, "owner");
            bool ownerFound = false;
            foreach (ValueItem<int> item in ownerIDs)
                if (stringVal == item.Item && !string.IsNullOrEmpty(stringVal))
                {
                    book.OwnerID = item.ID;
                    ownerFound = true;
                    break;
                }

            if (!ownerFound)
            {
                book.OwnerID = defaultOwnerID;
                ownerFound = book.OwnerID != 0;
            }

            return ownerFound;
        }

        /// <summary>
        /// Creates an author row from each AuthorInfo's name parts, stores that row back in its
        /// AuthorRow so the caller can link it, and then writes the table with the current user's
        /// ID. ReadAuthors reloads the table before any row is added.
        /// </summary>
        private void SaveAuthors(List<AuthorInfo> newAuthors)
        {

            mBookDataController.ReadAuthors();
            BookData.AuthorsRow author;
            foreach (AuthorInfo ai in newAuthors)
            {
                author = mBookDataController.Authors.NewAuthorsRow();
                author.FirstName = ai.FirstName;
                author.LastName = ai.LastName;
                author.Title = ai.Title;
                mBookDataController.Authors.AddAuthorsRow(author);
                ai.AuthorRow = author;
            }
            mBookDataController.UpdateAuthors(BibEnvironment.CurrentUser.ID);

        }

        /// <summary>
        /// Splits text on the delimiter but keeps delimiters inside double quotes. Backslash
        /// escapes first become placeholders: a backslash pair becomes \ecs and backslash-quote
        /// becomes \tqu, so an escaped quote neither opens nor closes a quoted part. The quotes
        /// stay in the cells. An empty string yields one empty cell.
        /// </summary>
        private static string[] Split (string str, char feldtrennzeichen)
        {
            // Backslash pairs are replaced first, so a backslash pair followed by a quote leaves
            // that quote as a real quote instead of an escaped one.
            str = str.Replace(@"\\", @"\ecs");
            str = str.Replace(@"\""", @"\tqu");
            string[] ret = str.Split('"');
            // Splitting on the quote puts quoted parts at odd indexes. Worked example with ';':
            // a;"b;c";d splits into a; , b;c and ;d, index 1 becomes b\ftzc, and the final split
            // gives a, "b;c" with its quotes, and d.
            for (int i = 1; i < ret.Length; i+= 2)
            {
                ret[i] = ret[i].Replace(feldtrennzeichen.ToString(), @"\ftz");
            }
            str = string.Join("\"", ret);
            ret = str.Split(feldtrennzeichen);
            // Placeholders turn back into the delimiter, a plain quote and one backslash; \ecs is
            // restored last, so the backslash it yields cannot combine with following text into
            // \ftz or \tqu and be replaced again.
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = ret[i].Replace(@"\ftz", feldtrennzeichen.ToString());
                ret[i] = ret[i].Replace(@"\tqu", "\"");
                ret[i] = ret[i].Replace(@"\ecs", @"\");
            }
            return ret;
        }

        /// <summary>
        /// Accepts true or false in any letter case, or exactly 0 or 1; empty or blank text is not
        /// a bool. Callers trim spaces first, since none are removed here.
        /// </summary>
        static private bool IsBoolValue(string fieldContent)
        {
            if (string.IsNullOrWhiteSpace(fieldContent))
                return false;
            else if (fieldContent.ToLower() == "false" || fieldContent.ToLower() == "true")
                return true;
            else if (fieldContent == "0" || fieldContent == "1")
                return true;
            else
                return false;

        }
        /// <summary>
        /// Reads a boolean cell by IsBoolValue's rules after spaces are trimmed; a missing column
        /// reads as false. Any other text throws ArgumentException, which CheckLines rules out for
        /// rows it accepted.
        /// </summary>
        private bool GetBoolValue(string[] fields, string fieldName)
        {
            string stringVal;

            if (mDateHeaderList.ContainsKey(fieldName))
            {
                stringVal = fields[mDateHeaderList[fieldName]].Trim();
                if (stringVal.ToLower() == "false" || stringVal == "0")
                    return false;
                else if (stringVal.ToLower() == "true" || stringVal == "1")
                    return true;
                else
                    throw new System.ArgumentException("The given string can not be converted into a boolean: '" + stringVal + "'", "fieldContent");
            }
            else
                return false;
        }
        /// <summary>
        /// Quotes are trimmed before whitespace, so spaces outside the quotes keep them: a cell
        /// holding a space, "x" and a space yields "x" with its quotes. A missing column gives an
        /// empty string.
        /// </summary>
        private string GetStringValue(string[] fields, string fieldName)
        {
            if (mDateHeaderList.ContainsKey(fieldName))
                return fields[mDateHeaderList[fieldName]].Trim(cTextQualifier).Trim();
            else
                return string.Empty;
        }
        /// <summary>
        /// Trims as GetStringValue does; a blank cell or missing column gives 0, and non-numeric
        /// text makes Convert.ToInt32 throw a FormatException.
        /// </summary>
        private int GetIntValue(string[] fields, string fieldName)
        {
            string stringVal;
            if (mDateHeaderList.ContainsKey (fieldName))
            {
                stringVal = fields[mDateHeaderList[fieldName]].Trim(cTextQualifier).Trim();
                if (!string.IsNullOrWhiteSpace (stringVal))
                    return Convert.ToInt32(stringVal);
                else
                    return 0;
            }
            else
                return 0;
        }

    }
}
