/*
 * Extends the typed dataset generated from BookData.xsd with soft deletion, "Last, First" names,
 * author lookups and a CSV export of books. Deletion only sets the Deleted, DeleteDate and
 * DeletedBy columns, so rows stay in their tables. For the CSV export, CreateCsvHeader names the
 * columns from sCsvColumns and CreateCsvExport builds the matching values per book through Quote,
 * Bool and AuthorList. Category, media type, language and keyword texts come from ItemText in the
 * application language. That language is read from the Configuration stored in the dataset's
 * ExtendedProperties under "Configuration", which must be present before exporting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace TELSAVEL.Bibliophil.Data
{
    /// <summary>
    /// Handgeschriebene Ergänzungen der aus BookData.xsd erzeugten Klassen.
    /// </summary>
    public partial class BookData
    {
        #region delete

        /// <summary>
        /// Markiert die Zeile als gelöscht (sie bleibt erhalten und wird mit dem nächsten Update geschrieben).
        /// </summary>
        /// <returns>false, wenn es die Zeile nicht gibt.</returns>
        private static bool DeleteItem(DataRow row, int userID)
        {
            // A null row, such as when FindByID found no row for the ID, changes nothing and
            // returns false.
            if (row == null) return false;
            // Setting a value moves an unchanged row to the Modified state, so the next update of
            // the table writes these three columns. A newly added row stays Added.
            row["Deleted"] = true;
            row["DeleteDate"] = DateTime.Now;
            row["DeletedBy"] = userID;
            return true;
        }

        public partial class BooksDataTable
        {
            public bool DeleteItem(int itemID, int userID) { return BookData.DeleteItem(FindByID(itemID), userID); }
        }

        public partial class AuthorsDataTable
        {
            public bool DeleteItem(int itemID, int userID) { return BookData.DeleteItem(FindByID(itemID), userID); }
        }

        public partial class KeywordsDataTable
        {
            public bool DeleteItem(int itemID, int userID) { return BookData.DeleteItem(FindByID(itemID), userID); }
        }

        public partial class OwnersDataTable
        {
            public bool DeleteItem(int itemID, int userID) { return BookData.DeleteItem(FindByID(itemID), userID); }
        }

        public partial class UsersDataTable
        {
            public bool DeleteItem(int itemID, int userID) { return BookData.DeleteItem(FindByID(itemID), userID); }
        }

        public partial class UserRightsDataTable
        {
            /// <summary>
            /// This table is searched by user ID, so itemID here is the ID of a user, not of a
            /// rights row.
            /// </summary>
            public bool DeleteItem(int itemID, int userID) { return BookData.DeleteItem(FindByUserID(itemID), userID); }
        }

        #endregion

        #region names

        /// <summary>
        /// "Nachname, Vorname" nach den Regeln von AuthorInfo.FullName: leere Teile entfallen, das Komma nur zwischen beiden.
        /// </summary>
        private static string JoinName(string lastName, string firstName)
        {
            // Blank or whitespace parts are filtered out before joining: ("Last", "First") gives
            // "Last, First", ("Last", "") gives "Last", and two blank parts give "".
            return string.Join(", ", new string[] { lastName, firstName }.Where(s => !string.IsNullOrWhiteSpace(s)));
        }

        public partial class AuthorsRow
        {
            public string FullName { get { return JoinName(LastName, FirstName); } }
        }

        public partial class OwnersRow
        {
            public string FullName { get { return JoinName(LastName, FirstName); } }
        }

        public partial class UsersRow
        {
            public string FullName { get { return JoinName(LastName, FirstName); } }
        }

        public partial class AuthorsDataTable
        {
            /// <summary>
            /// Alle Autoren (auch als gelöscht markierte) mit diesem vollen Namen ("Nachname, Vorname").
            /// </summary>
            public AuthorsRow[] FindAuthorbyName(string fullName)
            {
                // Compares exactly and case-sensitively with the joined FullName, so "Last,First"
                // without the space does not match "Last, First".
                return CurrentRows().Where(r => r.FullName == fullName).ToArray();
            }

            /// <summary>
            /// Alle Autoren (auch als gelöscht markierte) mit diesem Vor- und Nachnamen.
            /// </summary>
            public AuthorsRow[] FindAuthorbyName(string firstName, string lastName)
            {
                return CurrentRows().Where(r => r.FirstName == firstName && r.LastName == lastName).ToArray();
            }

            private IEnumerable<AuthorsRow> CurrentRows()
            {
                // Skips rows removed with DataRow.Delete or detached from the table, because
                // reading their fields would throw. Rows only flagged in the Deleted column are
                // still included.
                return Rows.Cast<AuthorsRow>().Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached);
            }
        }

        #endregion

        #region authors of a book

        public partial class BooksRow
        {
            /// <summary>
            /// Die Autoren des Buches (primaryAuthorType: Buch- oder Artikelautoren), der Hauptautor zuerst.
            /// </summary>
            public List<AuthorInfo> GetAuthors(eAuthorType primaryAuthorType)
            {
                // A call with primaryAuthorType 1 keeps links of types 1 and 2, and a call with 3
                // keeps types 3 and 4. Links whose author row is missing are dropped.
                List<AuthorInfo> authors = GetRel_Book_AuthorRows()
                    .Where(r => r.AuthorsRow != null && (r.AuthorType == (int)primaryAuthorType || r.AuthorType == (int)primaryAuthorType + 1))
                    .Select(r => new AuthorInfo(r)).ToList();
                // The order comes from AuthorInfo's own comparison, not from the link rows'
                // Position column.
                authors.Sort();
                return authors;
            }
        }

        #endregion

        #region views

        // Monos DataTableExtensions.AsDataView wirft PlatformNotSupportedException; diese Methoden gehen den Erweiterungen vor.
        public partial class TranslationsDataTable
        {
            /// <summary>
            /// Returns a new view without filter or sort on each call.
            /// </summary>
            public DataView AsDataView() { return new DataView(this); }
        }

        public partial class KeywordTranslationsDataTable
        {
            public DataView AsDataView() { return new DataView(this); }
        }

        #endregion

        #region CSV export

        /// <summary>
        /// Die Spalten der CSV-Datei in der Reihenfolge, in der BookImporter sie liest; die letzten vier nur bei vollständigen Daten.
        /// </summary>
        private static readonly string[] sCsvColumns = {
            "content type", "title book", "subtitle book", "volume", "title article", "subtitle article", "chapter",
            "authors book", "authors article", "is editor", "publisher", "publishing place", "publishing year", "ISBN",
            "pages book", "pages article", "category type", "is primary source", "media type", "languages", "keywords",
            "web URL", "web site name", "is web source", "last query", "comment",
            "owner", "location", "is lent", "lent to" };
        /// <summary>
        /// These are the first 26 of the 30 names in sCsvColumns. The last four (owner, location,
        /// is lent, lent to) follow only in complete exports. This count, the name list and the
        /// value order in CreateCsvExport must change together.
        /// </summary>
        private const int cCsvBookDataColumns = 26;

        public partial class BooksDataTable
        {
            public string CreateCsvHeader(string delimiter, bool complete)
            {
                // With complete set, all 30 names are joined; otherwise the first 26.
                return string.Join(delimiter, sCsvColumns.Take(complete ? sCsvColumns.Length : cCsvBookDataColumns));
            }
        }

        public partial class BooksRow
        {
            /// <summary>
            /// Eine Zeile der CSV-Datei in den Spalten von CreateCsvHeader: Texte in Anführungszeichen (\ und " mit \ maskiert),
            /// Listen als einzeln gequotete Einträge mit dem Listentrenner, Wahrheitswerte und Zahlen ohne Anführungszeichen.
            /// </summary>
            public string CreateCsvExport(string fieldDelimiter, string listDelimiter, bool complete)
            {
                // Each row reaches its dataset through its table, which gives ItemText access to
                // the translation tables.
                BookData data = (BookData)Table.DataSet;
                string language = ((TELSAVEL.Bibliophil.Data.Configuration)data.ExtendedProperties["Configuration"]).ApplicationLanguage;
                // Fixes the application language once, so each translated text in this row uses
                // the same language.
                Func<eItemTypes, int, string, string> itemText = (type, id, defaultText) => data.ItemText(type, id, defaultText, language);

                // The values follow sCsvColumns one by one. A category or media type ID of 0 gives
                // an empty quoted field. A missing category or media row gives null as default
                // text, which ItemText turns into its marker with nothing behind it. Language and
                // keyword lists quote each entry and join them with listDelimiter, for example
                // "A";"B", and an empty list gives an empty unquoted field. The query date uses a
                // fixed invariant format.
                List<string> values = new List<string> {
                    ContentTypeID.ToString(), Quote(Title), Quote(SubTitle), Quote(Volume), Quote(TitleArticle), Quote(SubTitleArticle), Quote(Chapter),
                    AuthorList(1, listDelimiter), AuthorList(3, listDelimiter), Bool(AuthorIsEditor),
                    Quote(Publisher), Quote(PublishingPlace), Quote(PublishingYear), Quote(ISBN), Quote(Pages), Quote(PagesArticle),
                    Quote(CategoryID == 0 ? "" : itemText(eItemTypes.Category, CategoryID, data.Categories.FindByID(CategoryID)?.Category)),
                    Bool(PrimarySource),
                    Quote(MediaTypeID == 0 ? "" : itemText(eItemTypes.MediaType, MediaTypeID, data.Mediatypes.FindByID(MediaTypeID)?.Type)),
                    string.Join(listDelimiter, GetRel_Book_LanguageRows().Where(r => r.LanguagesRow != null)
                        .Select(r => Quote(itemText(eItemTypes.Language, r.LanguageID, r.LanguagesRow.Language)))),
                    string.Join(listDelimiter, GetRel_Book_KeywordRows().Where(r => r.KeywordsRow != null)
                        .Select(r => Quote(itemText(eItemTypes.Keyword, r.KeywordID, r.KeywordsRow.Keyword)))),
                    Quote(WebURI), Quote(WebsiteName), Bool(WebSource),
                    Quote(WebLastQuery.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)), Quote(Comment) };
                if (complete)
                    values.AddRange(new string[] { Quote(OwnersRow == null ? "" : OwnersRow.FullName), Quote(Location), Bool(IsLent), Quote(LentTo) });
                return string.Join(fieldDelimiter, values);
            }

            private string AuthorList(int primaryAuthorType, string listDelimiter)
            {
                // Book authors use types 1 and 2, article authors 3 and 4. They are sorted by type
                // first, then by Position within each type, and each full name is quoted on its
                // own.
                return string.Join(listDelimiter, GetRel_Book_AuthorRows()
                    .Where(r => r.AuthorsRow != null && (r.AuthorType == primaryAuthorType || r.AuthorType == primaryAuthorType + 1))
                    .OrderBy(r => r.AuthorType).ThenBy(r => r.Position).Select(r => Quote(r.AuthorsRow.FullName)));
            }

            private static string Quote(string text)
            {
                // Backslashes are doubled before quotes are escaped, otherwise the backslash added
                // in front of a quote would be doubled too: a"b\ becomes a\"b\\. CRLF is replaced
                // before single CR or LF, so one line break becomes one space. Null becomes "".
                text = (text ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
                return "\"" + text + "\"";
            }

            private static string Bool(bool value)
            {
                // Fixed lowercase words, where bool.ToString would give "True" and "False".
                return value ? "true" : "false";
            }
        }

        /// <summary>
        /// Der Text eines Eintrags in der Anwendungssprache, wie ihn die Listen des BookDataController zeigen;
        /// ohne Übersetzung der Standardtext mit der Markierung fehlender Übersetzungen.
        /// </summary>
        private string ItemText(eItemTypes type, int itemID, string defaultText, string language)
        {
            // Keyword translations come from their own table, skipping rows removed with
            // DataRow.Delete, whose fields could not be read. Other item types come from
            // Translations, matched on item type, item ID and language. When several rows match,
            // the first one wins.
            DataRow translation = type == eItemTypes.Keyword
                ? KeywordTranslations.AsEnumerable().FirstOrDefault(r => r.RowState != DataRowState.Deleted && r.Field<int>("ItemID") == itemID && r.Field<string>("LanguageID") == language)
                : Translations.AsEnumerable().FirstOrDefault(r => r.Field<int>("ItemTypeID") == (int)type && r.Field<int>("ItemID") == itemID && r.Field<string>("LanguageID") == language);
            // Without a translation, the default text gets the marker as a prefix, so a default
            // text "X" becomes "!!? X".
            return translation != null ? translation["Notation"].ToString() : "!!? " + defaultText;
        }

        #endregion
    }
}
