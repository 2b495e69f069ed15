/*
 * Sits between the application and a single database connector, keeping one BookData dataset and
 * one ApplicationData dataset through which the reads, in-memory edits and writes go. ConnectToDB
 * picks a connector by the configured database type. ReadBaseDataFromDB then fills the lookup
 * tables, keywords and authors. CheckTranslations must run next, because the list methods return
 * empty lists until it has recorded, per item type, whether the application language has enough
 * translations. Edits are made on the in-memory tables and reach the database only when the
 * matching Update method stamps user and date columns and hands the dataset to the connector.
 * GetBookList flattens books and their relations into a display table using icons from LoadImages,
 * while CheckISBN and CheckAuthors check user input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Xml.Serialization;

using TELSAVEL.BaseLib;

namespace TELSAVEL.Bibliophil.Data
{
    /// <summary>
    /// Controller class for all datasets in the Biblophfil application.
    /// It provides access methods to all the data in the datasets.
    /// </summary>
	public class BookDataController
    {
        /// <summary>
        /// Prepended to a default text whenever the list for its item type lacks translations, so a
        /// content type "X" is offered as "!!? X".
        /// </summary>
        private const string cMissingTranslationMarker = "!!? ";

        /// <summary>
        /// Handed to each data connector created in InitDataConnector.
        /// </summary>
        private SimpleLog mLogger;

        /// <summary>
        /// Supplies the connection list used by ConnectToDB and the ApplicationLanguage that the
        /// translation filters and queries compare against; the public constructor assigns it right
        /// after the private one sets it to null.
        /// </summary>
        private Configuration mConfiguration;

        /// <summary>
        /// Filled by ReadBaseDataFromDB; GetSupportedLanguages reads its AppLanguages table and
        /// DisConnectFromDB clears it.
        /// </summary>
        private ApplicationData mApplicationData;

        /// <summary>
        /// The dataset shared by the read, edit and update methods; the public properties hand out
        /// its tables, so edits made through them are what the Update methods write.
        /// </summary>
        private BookData mBookData;

        // create the needed connector class
        private IDataConnector mDataConnector;

        /// <summary>
        /// Indexed by ContentTypeID minus one in GetBookList, so the order of the Add calls in
        /// LoadImages decides which ID gets which icon.
        /// </summary>
        private List<Image> mContentTypeIcons;

        /// <summary>
        /// Indexed through GetMediaTypeIcon; slot 0 is the fallback for media type IDs outside 1 to
        /// 8.
        /// </summary>
        private List<Image> mMediaTypeIcons;

        /// <summary>
        /// One flag per item type, true when the application language has fewer translations than
        /// items. It is empty until CheckTranslations runs, which makes the list methods return
        /// empty lists, and DisConnectFromDB empties it again.
        /// </summary>
        private Dictionary<eItemTypes, bool> mMissingTranslation;

        #region Constructors

        /// <summary>
        /// Sets up state for each instance; reachable only through the public constructor, which
        /// chains to it.
        /// </summary>
        private BookDataController()
        {
            mConfiguration = null;

            mApplicationData = new ApplicationData();

            mBookData = new BookData();
            // These default view filters hide rows whose Deleted flag is set, so controls bound to
            // DefaultView show only active users, rights, owners, authors and books while the
            // flagged rows stay in the tables to be written back.
            mBookData.Users.DefaultView.RowFilter = "Deleted = 'false'";
            mBookData.UserRights.DefaultView.RowFilter = "Deleted = 'false'";
            mBookData.Owners.DefaultView.RowFilter = "Deleted = 'false'";
            mBookData.Authors.DefaultView.RowFilter = "Deleted = 'false'";
            mBookData.Books.DefaultView.RowFilter = "Deleted = 'false'";

            // The icon lists start empty; LoadImages fills them and must run before GetBookList.
            mContentTypeIcons = new List<Image>();
            mMediaTypeIcons = new List<Image>();

            mMissingTranslation = new Dictionary<eItemTypes, bool>();
            // There is no connection until ConnectToDB succeeds.
            CurrentDBConnection = null;
        }

        /// <summary>
        /// Both arguments are required because the logger goes to the connectors and the
        /// configuration supplies connection data and the application language.
        /// </summary>
        public BookDataController(SimpleLog logger, Configuration configuration)
            : this()
        {
            // check input
            if (logger == null)
                throw new ArgumentNullException("logger", "The logger instance must not be null.");
            if (configuration == null)
                throw new ArgumentNullException("configuration", "The configuration instance must not be null.");

            mLogger = logger;
            mConfiguration = configuration;
            // the CSV export of a book row reads the application language from here
            mBookData.ExtendedProperties["Configuration"] = configuration;
        }

        #endregion

        #region Images

        public void LoadImages()
        {
            // Clearing first keeps a repeated call from appending a second set and shifting the
            // indexes. Image.FromFile throws if a file is missing, leaving the list partly filled,
            // and the paths are relative to the working directory.
            mContentTypeIcons.Clear();
            mContentTypeIcons.Add(Image.FromFile(@"../Images/ContentTypeBook.png"));
            mContentTypeIcons.Add(Image.FromFile(@"../Images/ContentTypeArticle.png"));
            mContentTypeIcons.Add(Image.FromFile(@"../Images/ContentTypeExcerpt.png"));

            // The order here is the index GetMediaTypeIcon uses: slot 0 for the unknown type, then
            // slots 1 to 6.
            mMediaTypeIcons.Clear();
            mMediaTypeIcons.Add(Image.FromFile(@"../Images/MediaTypeUnknown.png"));
            mMediaTypeIcons.Add(Image.FromFile(@"../Images/MediaTypeBook.png"));
            mMediaTypeIcons.Add(Image.FromFile(@"../Images/MediaTypeCopy.png"));
            mMediaTypeIcons.Add(Image.FromFile(@"../Images/MediaTypePdf.png"));
            mMediaTypeIcons.Add(Image.FromFile(@"../Images/MediaTypeOffice.png"));
            mMediaTypeIcons.Add(Image.FromFile(@"../Images/MediaTypeDisk.png"));
            mMediaTypeIcons.Add(Image.FromFile(@"../Images/MediaTypeEBook.png"));
        }

        #endregion
        
        #region Connection to DB

		/// <summary>
        /// Connect the library to a DB defined in the configuration.
        /// </summary>
        /// <param name="index">Index of the DB in the configuration list of DB data.</param>
        /// <returns>OK if connection was successfull.</returns>
        public ErrorCodes ConnectToDB(int index, string accessKey)
        {
            // Unknown is only the starting value; it is replaced by the connector's result, or an
            // exception leaves the method first.
            ErrorCodes res = ErrorCodes.Unknown;

            // Checked before anything else, so a bad index throws before a connector is created.
            if ((index < 0) || (index >= mConfiguration.DBConnectionDataList.Count))
                throw new ArgumentOutOfRangeException("index", index, "The index must be greater then -1 and smaller then the length of the connection data list.");

            // Assigns a new connector instance to mDataConnector; an unknown type throws here,
            // before any connect attempt.
            InitDataConnector(mConfiguration.DBConnectionDataList[index].DBtype);

            // connect to DB
            res = mDataConnector.ConnectToDB(mConfiguration.DBConnectionDataList[index].Host, mConfiguration.DBConnectionDataList[index].ConnectionData, accessKey);
            // Only a successful connect keeps the connector. On failure both it and
            // CurrentDBConnection become null, so calls that use mDataConnector without a null
            // check, such as ReadBaseDataFromDB, need a successful connect first.
            if (res == ErrorCodes.OK)
                CurrentDBConnection = mConfiguration.DBConnectionDataList[index];
            else
            {
                CurrentDBConnection = null;
                mDataConnector = null;
            }

            // Raised after both success and failure, so listeners read CurrentDBConnection to
            // learn the outcome.
            if (CurrentDBConnectionChanged != null)
                CurrentDBConnectionChanged(this, EventArgs.Empty);

            return res;
        }

        public void DisConnectFromDB()
        {
            // Works without a prior connection: the connector is closed only if one exists, while
            // the data is cleared either way.
            if (mDataConnector != null)
                mDataConnector.DisConnectFromDB();

            // Clearing the datasets and the translation flags returns the controller to its state
            // before ReadBaseDataFromDB and CheckTranslations, so both can run again after the
            // next ConnectToDB; CheckTranslations adds its flags with Dictionary.Add, which throws
            // on keys left from an earlier run.
            mBookData.Clear();
            mApplicationData.Clear();
            CurrentDBConnection = null;
            mDataConnector = null;
            mMissingTranslation.Clear();

            if (CurrentDBConnectionChanged != null)
                CurrentDBConnectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Maps the configured type name to a connector; the comparison is exact and
        /// case-sensitive, so "mysql" reaches the default branch and throws.
        /// </summary>
        private void InitDataConnector(string dbType)
        {
            // create the needed connector class
            switch (dbType)
            {
                case "MySQL":
                    mDataConnector = new MySQL.DataConnector(mLogger);
                    break;
                case "SQLite":
                    mDataConnector = new SQLite.DataConnector(mLogger);
                    break;
                // An empty type name gets its own message; any other unmatched value, including
                // one made only of whitespace, reaches the default branch.
                case "":
                    throw new ArgumentException("The variable for the database type must nut be null or empty or consisting of only whitespace characters.", "dbType");
                default:
                    throw new ArgumentException("The variable for the database type contains a invalid string: " + dbType, "dbType");
            }
        }

        #endregion

        #region DB version

        public string ReadDBVersion()
        {
            // Needs a successful ConnectToDB first, since mDataConnector is null otherwise.
            return mDataConnector.ReadVersion();
        }

        #endregion
        
        #region Base data

        public void ReadBaseDataFromDB()
        {
            // Reads application data first, then the lookup tables, keywords and authors;
            // CheckTranslations and the list methods read these tables, so this call comes before
            // them.
            mDataConnector.ReadApplicationData(mApplicationData);
            mDataConnector.ReadBaseData(mBookData);
            mDataConnector.ReadKeywords(mBookData);
            mDataConnector.ReadAuthors(mBookData);
        }

        public string CheckTranslations()
        {
            // Collects one German message per item type whose translations are incomplete; an
            // empty result means all five types have enough translations.
            string check = string.Empty;
            int itemCount = mBookData.Contenttypes.Count;

            // Each call also records that type's flag, so all five calls run on each pass and the
            // list methods can index every key afterwards.
            check += CheckTranslations(eItemTypes.ContentType, itemCount, "Inhaltstypen");

            itemCount = mBookData.Categories.Count;
            check += CheckTranslations(eItemTypes.Category, itemCount, "Kategorien");

            itemCount = mBookData.Mediatypes.Count;
            check += CheckTranslations(eItemTypes.MediaType, itemCount, "Medientypen");

            itemCount = mBookData.Languages.Count;
            check += CheckTranslations(eItemTypes.Language, itemCount, "Sprachen");
            
            // Uses the Keywords view, which counts only keywords not flagged deleted, unlike the
            // full table counts above.
            itemCount = Keywords.Count;
            check += CheckKeywordTranslations(itemCount);

            return check;
        }
               /// <summary>
               /// Counts Translations rows of the given item type in the application language and
               /// compares them with the item count. For example, 7 categories and 5 matching
               /// translations give a message that 2 of 7 are missing and store true for Category,
               /// while 7 or more translations store false, because only too few count as missing.
               /// </summary>
               private string CheckTranslations(eItemTypes type, int itemCount, string typeStr)
        {
            string check = string.Empty;
            DataView view;
            string rowFilter;
            // check for the translations for the content types
            rowFilter = "ItemTypeID = " + ((int)type).ToString() + " AND LanguageID = '" + mConfiguration.ApplicationLanguage + "'";
            // AsDataView gives a fresh view, so setting RowFilter here leaves the table's
            // DefaultView unchanged.
            view = mBookData.Translations.AsDataView();
            view.RowFilter = rowFilter;
            int translationCount = view.Count;
            if (itemCount > translationCount)
            {
                check += "Von " + itemCount.ToString() + " Übersetzungen für die " + typeStr + " fehlen "+ (itemCount - translationCount).ToString()+".\n";
                check += "Es werden die Standardtexte verwendet.\n";
            }
            // Dictionary.Add throws if the type is already present, so this runs once per type
            // between disconnects.
            mMissingTranslation.Add(type, (itemCount > translationCount));

            return check;
        }

        /// <summary>
        /// The same check for keywords, but KeywordTranslations has no item type column, so only
        /// the language is filtered. The item count passed in excludes deleted keywords, while this
        /// count includes every translation row of the language.
        /// </summary>
        private string CheckKeywordTranslations(int itemCount)
        {
            string check = string.Empty;
            DataView view;
            string rowFilter;
            rowFilter = "LanguageID = '" + mConfiguration.ApplicationLanguage + "'";
            view = mBookData.KeywordTranslations.AsDataView();
            view.RowFilter = rowFilter;
            int translationCount = view.Count;
            if (itemCount > translationCount)
            {
                check += "Von " + itemCount.ToString() + " Übersetzungen für die Schlagworte fehlen " + (itemCount - translationCount).ToString() + ".\n";
                check += "Es werden die Standardtexte verwendet.\n";
            }
            mMissingTranslation.Add(eItemTypes.Keyword, (itemCount > translationCount));

            return check;
        }

        /// <summary>
        /// Lists each row of AppLanguages with Name as the shown text and LanguageID as the value;
        /// unlike the other list methods it does not depend on CheckTranslations.
        /// </summary>
        public IList<ValueItem<string>> GetSupportedLanguages()
        {
            List<ValueItem<string>> languageList = new List<ValueItem<string>>();

            for(int i = 0; i < mApplicationData.AppLanguages.Rows.Count; i++)
            {
                ApplicationData.AppLanguagesRow langRow = mApplicationData.AppLanguages.Rows[i] as ApplicationData.AppLanguagesRow;
                languageList.Add(new ValueItem<string>(langRow.Name, langRow.LanguageID));
            }

            return languageList;
        }

        /// <summary>
        /// Returns an empty list until CheckTranslations has run. When translations are missing,
        /// each content type row is listed under its default text with the marker; otherwise the
        /// list comes from GetTranslations.
        /// </summary>
        public IList<ValueItem<int>> GetContentTypeList()
        {
            IList<ValueItem<int>> contentTypeList = new List<ValueItem<int>>();
            if (mMissingTranslation.Count == 0)
                return contentTypeList;

            if (mMissingTranslation[eItemTypes.ContentType])
            {
                // This loop starts at row 0, while the category, media type and language loops
                // below start at row 1 and so leave out the first row of their tables.
                for (int i = 0; i < mBookData.Contenttypes.Rows.Count; i++)
                {
                    BookData.ContenttypesRow contentTypeRow = mBookData.Contenttypes.Rows[i] as BookData.ContenttypesRow;
                    contentTypeList.Add(new ValueItem<int>(cMissingTranslationMarker + contentTypeRow.Type, contentTypeRow.ID));
                }
            }
            else
                contentTypeList = GetTranslations(mBookData.Contenttypes, eItemTypes.ContentType);

            return contentTypeList;
        }

        /// <summary>
        /// Follows the same scheme as GetContentTypeList for categories, with the fallback loop
        /// starting at row 1.
        /// </summary>
        public IList<ValueItem<int>> GetCategoriesList()
        {
            IList<ValueItem<int>> categoriestList = new List<ValueItem<int>>();
            if (mMissingTranslation.Count == 0)
                return categoriestList;

            if (mMissingTranslation[eItemTypes.Category])
            {
                for (int i = 1; i < mBookData.Categories.Rows.Count; i++)
                {
                    BookData.CategoriesRow categoryRow = mBookData.Categories.Rows[i] as BookData.CategoriesRow;
                    categoriestList.Add(new ValueItem<int>(cMissingTranslationMarker + categoryRow.Category, categoryRow.ID));
                }
            }
            else
                categoriestList = GetTranslations(mBookData.Categories, eItemTypes.Category);

            return categoriestList;
        }

        /// <summary>
        /// Follows the same scheme for media types; a new list is created only on the two paths
        /// that need one.
        /// </summary>
        public IList<ValueItem<int>> GetMediaTypesList()
        {
            IList<ValueItem<int>> mediaTypeList;

            if (mMissingTranslation.Count == 0)
                return new List<ValueItem<int>>();

            if (mMissingTranslation[eItemTypes.MediaType])
            {
                mediaTypeList = new List<ValueItem<int>>();

                for (int i = 1; i < mBookData.Mediatypes.Rows.Count; i++)
                {
                    BookData.MediatypesRow mediaTypeRow = mBookData.Mediatypes.Rows[i] as BookData.MediatypesRow;
                    mediaTypeList.Add(new ValueItem<int>(cMissingTranslationMarker + mediaTypeRow.Type, mediaTypeRow.ID));
                }
            }
            else
                mediaTypeList = GetTranslations(mBookData.Mediatypes, eItemTypes.MediaType);
 
            return mediaTypeList;
        }
 
        /// <summary>
        /// Follows the same scheme for book languages from the Languages table, not the application
        /// languages of GetSupportedLanguages.
        /// </summary>
        public IList<ValueItem<int>> GetLanguageList()
        {
            IList<ValueItem<int>> languageList = new List<ValueItem<int>>();
            if (mMissingTranslation.Count == 0)
                return languageList;

            if (mMissingTranslation[eItemTypes.Language])
            {
                for (int i = 1; i < mBookData.Languages.Rows.Count; i++)
                {
                    BookData.LanguagesRow languageRow = mBookData.Languages.Rows[i] as BookData.LanguagesRow;
                    languageList.Add(new ValueItem<int>(cMissingTranslationMarker + languageRow.Language, languageRow.ID));
                }
            }
            else
                languageList = GetTranslations(mBookData.Languages, eItemTypes.Language);

            return languageList;
        }

        /// <summary>
        /// Pairs each item row with each translation row and keeps translations whose ItemID
        /// matches, whose type is the given one and whose language is the application language, so
        /// items without such a translation are absent. The shown text is Notation and the value is
        /// the ItemID, translations for item ID 0 are skipped, and the order follows the item
        /// table, then the translations table.
        /// </summary>
        private IList<ValueItem<int>> GetTranslations(DataTable itemTable, eItemTypes itemTypeID)
        {
            List<ValueItem<int>> retList = new List<ValueItem<int>>();

            var queryResult = from table1 in itemTable.AsEnumerable()
                              from table2 in mBookData.Translations.AsEnumerable()
                              where table1.Field<int>("ID") == table2.Field<int>("ItemID") &&
                                    table2.Field<int>("ItemTypeID") == (int)itemTypeID && 
                                    table2.Field<string>("LanguageID") == mConfiguration.ApplicationLanguage
                              select table2;

            DataRow row;

            // queryResult is a deferred LINQ query, so Count and each ElementAt enumerate the
            // cross join again.
            int count = queryResult.Count();
            for (int i = 0; i < count; i++)
            {
                row = queryResult.ElementAt(i);
                if(Convert.ToInt32(row["itemID"]) != 0)
                    retList.Add(new ValueItem<int>(row["Notation"].ToString(), Convert.ToInt32(row["itemID"])));
            }

            return retList;
        }

        /// <summary>
        /// Exposes the whole dataset; UpdateOwnersForUser uses it to reach the relation table.
        /// </summary>
        public BookData BookDataSet
        {
            get
            {
                return mBookData;
            }
        }

        #endregion

        /**************************************************************/

        #region User data

        public void ReadUserData()
        {
            // Does nothing when not connected; the other read methods call the connector without
            // this check.
            if (mDataConnector != null)
                mDataConnector.ReadUsersAndOwners(mBookData);
        }

        /// <summary>
        /// Stamps added and changed rows of both tables before the connector writes them, so the
        /// stamps are part of what is stored.
        /// </summary>
        public void UpdateUserData(int userID)
        {
            SetUserInfo(mBookData.Users, userID);
            SetUserInfo(mBookData.UserRights, userID);

            mDataConnector.UpdateUsers(mBookData);
        }

        public BookData.UsersDataTable Users
        {
            get
            {
                return mBookData.Users;
            }
        }

        public BookData.UserRightsDataTable UserRights
        {
            get
            {
                return mBookData.UserRights;
            }
        }

        /// <summary>
        /// Flags the specified user item as deleted. 
        /// This change must be written to DB by calling UpdateUserData.
        /// </summary>
        /// <param name="itemID">The ID of the user.</param>
        /// <param name="userID">The ID of the user performing the deletion.</param>
        public bool DeleteUser(int itemID, int userID)
        {
            // itemID must exist in Users, since FindByID returns null otherwise and the next line
            // would fail. User-owner relation rows are removed with DataRow.Delete, while the
            // rights rows and the user go through DeleteItem, and isOK stays true only if each
            // DeleteItem call returns true.
            bool isOK = true;
            BookData.UsersRow uRow = Users.FindByID(itemID);
            // delete the dependend relations
            BookData.Rel_User_OwnerRow[] uOwnerRows = uRow.GetRel_User_OwnerRows();
            foreach(BookData.Rel_User_OwnerRow uelRow in uOwnerRows)
                uelRow.Delete();
            BookData.UserRightsRow[] uRightsRows = uRow.GetUserRightsRows();
            foreach (BookData.UserRightsRow uRightsRow in uRightsRows)
                isOK &= mBookData.UserRights.DeleteItem(uRightsRow.UserID, userID);
            // delete the item itself
            isOK &= mBookData.Users.DeleteItem(itemID, userID);

            return isOK;
        }

        /// <summary>
        /// Builds a detached table with the columns ID, Name and Associated, holding each owner not
        /// flagged deleted and marking those linked to the user. UpdateOwnersForUser reads column 0
        /// as the owner ID and column 2 as the flag by position, so this column order must stay.
        /// </summary>
        public DataTable GetOwnersForUser(BookData.UsersRow uRow)
        {
            BookData.Rel_User_OwnerRow[] Rel_User_OwnerRows = uRow.GetRel_User_OwnerRows();
            
            DataTable retTable = new DataTable("tmp_OwnersForUser");
            retTable.Columns.Add("ID", typeof(int));
            retTable.Columns.Add("Name", typeof(string));
            retTable.Columns.Add("Associated", typeof(bool));

            bool associated;
            // create a table with all owners and whether they are associated to the user
            foreach (BookData.OwnersRow oRow in mBookData.Owners)
            {
                // Deleted here is the soft-delete flag column, not DataRowState; the loop walks
                // the table itself, so the DefaultView filter does not apply.
                if (oRow.Deleted) continue;

                associated = false;
                foreach (BookData.Rel_User_OwnerRow userOwnerRow in Rel_User_OwnerRows)
                {
                    if (userOwnerRow.OwnerID == oRow.ID)
                    {
                        associated = true;
                        break;
                    }
                }
                retTable.Rows.Add(new object[] { oRow.ID, oRow.FullName, associated });
            }
            return retTable;
        }

        /// <summary>
        /// Compares the edited table with the user's current relation rows. A checked owner without
        /// a relation gets a new row, an unchecked owner with one has it deleted, and unchanged
        /// entries are left alone. The relation rows are fetched once, before the loop.
        /// </summary>
        public void UpdateOwnersForUser(BookData.UsersRow uRow, DataTable table)
        {
            // get the rows associated with the specified user from the dataset
            BookData.Rel_User_OwnerRow[] Rel_User_OwnerRows = uRow.GetRel_User_OwnerRows();
            // get the number of rows the dataset table has and how many rows are associated with the user
            int tableRowCount = table.Rows.Count;
            int userOwnerRowCount = Rel_User_OwnerRows.Length;

            BookData.Rel_User_OwnerRow dsUserOwnerRow, newUserOwnerRow;
            int ownerID;
            bool newAssociation;
            bool tableRowFound;
            // check each entry if it was changed
            for (int i = 0; i < tableRowCount; i++)
            {
                // Reads the columns by position: 0 is the owner ID and 2 is the Associated flag,
                // as built by GetOwnersForUser.
                ownerID = Convert.ToInt32(table.Rows[i][0]);
                newAssociation = Convert.ToBoolean(table.Rows[i][2]);

                tableRowFound = false;
                dsUserOwnerRow = null;
                for(int j=0; j<userOwnerRowCount; j++)
                {
                    if(Rel_User_OwnerRows[j].OwnerID == ownerID)
                    {
                        tableRowFound = true;
                        dsUserOwnerRow = Rel_User_OwnerRows[j];
                        break;
                    }
                }
                if(newAssociation && !tableRowFound)
                {
                    newUserOwnerRow = BookDataSet.Rel_User_Owner.NewRel_User_OwnerRow();
                    newUserOwnerRow.UserID = uRow.ID;
                    newUserOwnerRow.OwnerID = ownerID;
                    BookDataSet.Rel_User_Owner.AddRel_User_OwnerRow(newUserOwnerRow);
                }
                else if(!newAssociation && tableRowFound)
                {
                    // This is a real DataRow deletion, not the Deleted flag used for items.
                    dsUserOwnerRow.Delete();
                }
            }

            // Writes the relation changes at once, unlike the Delete methods, which wait for an
            // Update call.
            mDataConnector.UpdateUserOwnerRelations(BookDataSet);
        }

        #endregion

        #region Owner data

        /// <summary>
        /// Reads users and owners together through the same connector call as ReadUserData, but
        /// without its null check.
        /// </summary>
        public void ReadOwners()
        {
            mDataConnector.ReadUsersAndOwners(mBookData);
        }

        /// <summary>
        /// Stamps added and changed owner rows, then lets the connector write the dataset.
        /// </summary>
        public void UpdateOwners(int userID)
        {
            SetUserInfo(mBookData.Owners, userID);

            mDataConnector.UpdateOwners(mBookData);
        }

        public BookData.OwnersDataTable Owners
        {
            get
            {
                return mBookData.Owners;
            }
        }

        /// <summary>
        /// The first entry has ID 0, "Alle" for search filters and "- unbekannt -" otherwise, so ID
        /// 0 stands for that first choice. Owners flagged deleted are skipped, and the order
        /// follows the table rows.
        /// </summary>
        public IList<ValueItem<int>> GetOwnerList(bool isForSearch)
        {
            List<ValueItem<int>> ownerList = new List<ValueItem<int>>();

            if (isForSearch)
                ownerList.Add(new ValueItem<int>("Alle", 0));
            else
                ownerList.Add(new ValueItem<int>("- unbekannt -", 0));

            for (int i = 0; i < mBookData.Owners.Rows.Count; i++)
            {
                BookData.OwnersRow ownerRow = mBookData.Owners.Rows[i] as BookData.OwnersRow;

                if (!ownerRow.Deleted)
                    ownerList.Add(new ValueItem<int>(ownerRow.FullName, ownerRow.ID));
            }

            return ownerList;
        }

        /// <summary>
        /// Flags the specified owner item as deleted. 
        /// This change must be written to DB by calling UpdateOwners.
        /// </summary>
        /// <param name="itemID">The ID of the owner.</param>
        /// <param name="userID">The ID of the user performing the deletion.</param>
        public bool DeleteOwner(int itemID, int userID)
        {
            // The owner must exist. Its user links are removed with DataRow.Delete and the owner
            // itself goes through DeleteItem, and nothing is sent to the database until
            // UpdateOwners.
            bool isOK = true;
            BookData.OwnersRow odRow = Owners.FindByID(itemID);
            BookData.Rel_User_OwnerRow[] uOwnerRows = odRow.GetRel_User_OwnerRows();
            foreach (BookData.Rel_User_OwnerRow uelRow in uOwnerRows)
                uelRow.Delete();
            isOK &= mBookData.Owners.DeleteItem(itemID, userID);

            return isOK;
        }

        /// <summary>
        /// This overload lists users for the given owner: each user not flagged deleted, with
        /// Associated set when a relation links it to the owner. It uses the same column layout as
        /// the user overload, so UpdateOwnersForUser with an OwnersRow can read it back by
        /// position.
        /// </summary>
        public DataTable GetOwnersForUser(BookData.OwnersRow oRow)
        {
            BookData.Rel_User_OwnerRow[] Rel_User_OwnerRows = oRow.GetRel_User_OwnerRows();

            DataTable retTable = new DataTable("tmp_UsersForOwner");
            retTable.Columns.Add("ID", typeof(int));
            retTable.Columns.Add("Name", typeof(string));
            retTable.Columns.Add("Associated", typeof(bool));

            bool associated;
            // create a table with all users and whether they are associated to the owner
            foreach (BookData.UsersRow uRow in mBookData.Users)
            {
                if (uRow.Deleted) continue;

                associated = false;
                foreach (BookData.Rel_User_OwnerRow userOwnerRow in Rel_User_OwnerRows)
                {
                    if (userOwnerRow.UserID == uRow.ID)
                    {
                        associated = true;
                        break;
                    }
                }
                retTable.Rows.Add(new object[] { uRow.ID, uRow.FullName, associated });
            }
            return retTable;
        }

        /// <summary>
        /// Mirrors the user overload with the roles swapped: column 0 holds user IDs, and new
        /// relation rows take the owner's ID.
        /// </summary>
        public void UpdateOwnersForUser(BookData.OwnersRow oRow, DataTable table)
        {
            // get the rows associated with the specified owner from the dataset
            BookData.Rel_User_OwnerRow[] Rel_User_OwnerRows = oRow.GetRel_User_OwnerRows();
            // get the number of rows the dataset table has and how many rows are associated with the owner
            int tableRowCount = table.Rows.Count;
            int userOwnerRowCount = Rel_User_OwnerRows.Length;

            BookData.Rel_User_OwnerRow dsUserOwnerRow, newUserOwnerRow;
            int userID;
            bool newAssociation;
            bool tableRowFound;
            // check each entry if it was changed
            for (int i = 0; i < tableRowCount; i++)
            {
                userID = Convert.ToInt32(table.Rows[i][0]);
                newAssociation = Convert.ToBoolean(table.Rows[i][2]);

                tableRowFound = false;
                dsUserOwnerRow = null;
                for (int j = 0; j < userOwnerRowCount; j++)
                {
                    if (Rel_User_OwnerRows[j].UserID == userID)
                    {
                        tableRowFound = true;
                        dsUserOwnerRow = Rel_User_OwnerRows[j];
                        break;
                    }
                }
                if (newAssociation && !tableRowFound)
                {
                    newUserOwnerRow = BookDataSet.Rel_User_Owner.NewRel_User_OwnerRow();
                    newUserOwnerRow.UserID = userID;
                    newUserOwnerRow.OwnerID = oRow.ID;
                    BookDataSet.Rel_User_Owner.AddRel_User_OwnerRow(newUserOwnerRow);
                }
                else if (!newAssociation && tableRowFound)
                {
                    dsUserOwnerRow.Delete();
                }
            }

            mDataConnector.UpdateUserOwnerRelations(BookDataSet);
        }

        #endregion

        #region Authors data

        public void ReadAuthors()
        {
            mDataConnector.ReadAuthors(mBookData);
        }

        /// <summary>
        /// Stamps author rows only, then writes through the connector.
        /// </summary>
        public void UpdateAuthors(int userID)
        {
            SetUserInfo(mBookData.Authors, userID);
            mDataConnector.UpdateAuthors(mBookData);
        }

        public void RejectAuthorChanges()
        {
            // Rejecting the book-author relations as well restores links removed by DeleteAuthor,
            // so a cancelled author edit leaves books and authors matching.
            mBookData.Authors.RejectChanges();
            mBookData.Rel_Book_Author.RejectChanges();
        }

        /// <summary>
        /// Get the datatable of all authors.
        /// </summary>
        public BookData.AuthorsDataTable Authors
        {
            get
            {
                return mBookData.Authors;
            }
        }

        /// <summary>
        /// Flags the specified author item as deleted. 
        /// This change must be written to DB by calling UpdateAuthors.
        /// </summary>
        /// <param name="itemID">The ID of the autor.</param>
        /// <param name="userID">The ID of the user performning the deletion.</param>
        public bool DeleteAuthor(int itemID, int userID)
        {
            bool isOK = true;
            // The author must exist. Its book links are removed with DataRow.Delete and the author
            // goes through DeleteItem, so RejectAuthorChanges can undo both.
            BookData.AuthorsRow authorRow = Authors.FindByID(itemID);
            BookData.Rel_Book_AuthorRow[] ba_rows = authorRow.GetRel_Book_AuthorRows();
            foreach (BookData.Rel_Book_AuthorRow rel_ba_row in ba_rows)
                rel_ba_row.Delete();
            isOK &= mBookData.Authors.DeleteItem(itemID, userID);

            return isOK;
        }

        #endregion

        #region Keyword data

        /// <summary>
        /// Read in the keywords from the DB.
        /// </summary>
        public void ReadKeywords()
        {
            // Makes the same connector call as ReadBaseDataFromDB, to refresh keywords alone.
            mDataConnector.ReadKeywords(mBookData);
        }

        /// <summary>
        /// SetUserInfo writes the CreationDate, CreatedBy, ChangeDate, ChangedBy and related delete
        /// columns, so each table it gets, here both keyword tables, must have them.
        /// </summary>
        public void UpdateKeywords(int userID)
        {
            SetUserInfo(mBookData.Keywords, userID);
            SetUserInfo(mBookData.KeywordTranslations, userID);

            mDataConnector.UpdateKeywords(mBookData);
        }
        /// <summary>
        /// Translations and book-keyword links go back to their last accepted state together with
        /// the keywords.
        /// </summary>
        public void RejectKeywordChanges()
        {
            mBookData.Keywords.RejectChanges();
            mBookData.KeywordTranslations.RejectChanges();
            mBookData.Rel_Book_Keyword.RejectChanges();
        }

        /// <summary>
        /// Get the dataset of all valid keywords.
        /// </summary>
        public DataView Keywords
        {
            get
            {
                // Returns a new view on each get, filtered to keywords not flagged deleted, sorted
                // by Keyword and showing current rows, so changing its filter does not affect
                // other callers.
                DataView ret = new DataView(mBookData.Keywords, "Deleted = 'false'", "Keyword", DataViewRowState.CurrentRows);
                return ret;
            }
        }

        /// <summary>
        /// Returns an empty list until CheckTranslations has run. When keyword translations are
        /// missing, the default texts of keywords not flagged deleted are used with the marker;
        /// otherwise the translations. Either way the list is sorted in place by the default
        /// comparison of ValueItem before it is returned.
        /// </summary>
        public IList<ValueItem<int>> GetKeywordList()
        {
            List<ValueItem<int>> keywordList = new List<ValueItem<int>>();
            if (mMissingTranslation.Count == 0)
                return keywordList;

            if (mMissingTranslation[eItemTypes.Keyword])
            {
                for (int i = 0; i < mBookData.Keywords.Rows.Count; i++)
                {
                    BookData.KeywordsRow keywordRow = mBookData.Keywords.Rows[i] as BookData.KeywordsRow;
                    // The loop walks Rows directly instead of a filtered view, so the Deleted flag
                    // is tested on each row.
                    if (!keywordRow.Deleted)
                        keywordList.Add(new ValueItem<int>(cMissingTranslationMarker + keywordRow.Keyword, keywordRow.ID));
                }
            }
            else
            {
                keywordList = GetKeywordTranslations();
            }
            // sort the list
            keywordList.Sort();

            return keywordList;
        }

        /// <summary>
        /// Works like GetTranslations but for keywords: it joins keywords not flagged deleted with
        /// their translations in the application language and skips item ID 0, with Notation as the
        /// text and ItemID as the value.
        /// </summary>
        private List<ValueItem<int>> GetKeywordTranslations()
        {
            List<ValueItem<int>> retList = new List<ValueItem<int>>();

            var queryResult = from table1 in mBookData.Keywords.AsEnumerable()
                              from table2 in mBookData.KeywordTranslations.AsEnumerable()
                              where !table1.Field<bool>("deleted") && 
                                    table1.Field<int>("ID") == table2.Field<int>("ItemID") &&
                                    table2.Field<string>("LanguageID") == mConfiguration.ApplicationLanguage
                              select table2;

            DataRow row;

            int count = queryResult.Count();
            for (int i = 0; i < count; i++)
            {
                row = queryResult.ElementAt(i);
                if (Convert.ToInt32(row["itemID"]) != 0)
                    retList.Add(new ValueItem<int>(row["Notation"].ToString(), Convert.ToInt32(row["itemID"])));
            }

            return retList;
        }

        /// <summary>
        /// Flags the specified keyword item as deleted. 
        /// This change must be written to DB by calling UpdateKeywords.
        /// </summary>
        /// <param name="itemID">The ID of the keyword.</param>
        /// <param name="userID">The ID of the user performing the deletion.</param>
        public bool DeleteKeyword(int itemID, int userID)
        {
            // Only the keyword is flagged; its book links and translations stay, and nothing is
            // written until UpdateKeywords.
            return mBookData.Keywords.DeleteItem(itemID, userID);
        }

        #endregion

        #region Book data

        /// <summary>
        /// Read in the books from the DB.
        /// </summary>
        public void ReadBookDataFromDB()
        {
            // After the books load, the relation rows are checked for parents that did not
            // resolve, such as a link to an author absent from the Authors table.
            mDataConnector.ReadBookData(mBookData);
            // check, if all links are OKs
            BookData.Rel_Book_AuthorRow[] bookAuthorRows;
            BookData.Rel_Book_KeywordRow[] bookKeywordRows;
            bool unresolvedAuthorLink = false;
            bool unresolvedKeywordLink = false;
            // Each scan stops at its first unresolved link, and once one kind is found unresolved
            // it is not checked again for later books.
            foreach(BookData.BooksRow bRow in mBookData.Books)
            {
                if(!unresolvedAuthorLink)
                {
                    bookAuthorRows = bRow.GetRel_Book_AuthorRows();
                    foreach(BookData.Rel_Book_AuthorRow bAuthorRow in bookAuthorRows)
                    {
                        if(bAuthorRow.AuthorsRow == null)
                        {
                            unresolvedAuthorLink = true;
                            break;
                        }
                    }
                }
                if (!unresolvedKeywordLink)
                {
                    bookKeywordRows = bRow.GetRel_Book_KeywordRows();
                    foreach (BookData.Rel_Book_KeywordRow bKeywordRow in bookKeywordRows)
                    {
                        if (bKeywordRow.KeywordsRow == null)
                        {
                            unresolvedKeywordLink = true;
                            break;
                        }
                    }
                }
            }

            // if necessary, read missing data
            if(unresolvedAuthorLink) mDataConnector.ReadAuthors(mBookData);
            // Missing parents are loaded once, then the book data is read again with them present;
            // no second check follows the reread.
            if(unresolvedKeywordLink) mDataConnector.ReadKeywords(mBookData);
            // and reread the books if necessary
            if(unresolvedAuthorLink || unresolvedKeywordLink)
                mDataConnector.ReadBookData(mBookData);
        }

        public void UpdateBookData(int userID)
        {
            // Only Books rows are stamped; the relation tables go to the connector as they are.
            SetUserInfo(mBookData.Books, userID);

            mDataConnector.UpdateBookData(mBookData);
        }

        /// <summary>
        /// Get the datatable of all books.
        /// </summary>
        public BookData.BooksDataTable Books
        {
            get
            {
                return mBookData.Books;
            }
        }

        /// <summary>
        /// Create a database view suited for GUI display of books.
        /// </summary>
        public DataView GetBookList()
        {
            // Builds a new detached table on each call, one row per book not flagged deleted, and
            // returns a view over it, so edits to the view do not reach mBookData.
            string mainAuthor;
            string authors;
            string languages;
            string title;
            string subtitle;
            string keywords;
            Image contentTypeIcon, mediaTypeIcon;

            BookData.Rel_Book_AuthorRow[] bookAuthorRows;
            BookData.Rel_Book_LanguageRow[] bookLanguageRows;
            IList<ValueItem<int>> languageItems;
            BookData.Rel_Book_KeywordRow[] bookKeywordRows;
            IList<ValueItem<int>> keywordItems;
            IList<ValueItem<int>> categoryItems;

            // The view follows later changes to the table, so it sees the columns and rows added
            // below. Rows.Add fills columns by position, so the column order must match the value
            // array further down.
            var booksBindingList = new DataTable("BookList");
            DataView bookListView = new DataView(booksBindingList);

            // creating a DataTable for a BindingList
            booksBindingList.Columns.Add("ID", typeof(int));
            booksBindingList.Columns.Add("ContentTypeID", typeof(int));
            booksBindingList.Columns.Add("ContentType", typeof(Image));
            booksBindingList.Columns.Add("MediaTypeID", typeof(int));
            booksBindingList.Columns.Add("MediaType", typeof(Image));
            booksBindingList.Columns.Add("Title", typeof(string));
            booksBindingList.Columns.Add("Subtitle", typeof(string));
            booksBindingList.Columns.Add("Volume", typeof(string));
            booksBindingList.Columns.Add("AuthorFullName", typeof(string));
            booksBindingList.Columns.Add("AllAuthors", typeof(string));
            booksBindingList.Columns.Add("Publisher", typeof(string));
            booksBindingList.Columns.Add("PublishingYear", typeof(string));
            booksBindingList.Columns.Add("ISBN", typeof(string));
            booksBindingList.Columns.Add("Languages", typeof(string));
            booksBindingList.Columns.Add("Keywords", typeof(string));
            booksBindingList.Columns.Add("CategoryID", typeof(int));
            booksBindingList.Columns.Add("Category", typeof(string));
            booksBindingList.Columns.Add("PrimarySource", typeof(bool));
            booksBindingList.Columns.Add("Owner", typeof(string));
            booksBindingList.Columns.Add("IsLent", typeof(bool));
            booksBindingList.Columns.Add("Comment", typeof(string));
            booksBindingList.Columns.Add("Location", typeof(string));
            booksBindingList.Columns.Add("WebURI", typeof(string));
            booksBindingList.Columns.Add("WebsiteName", typeof(string));
            booksBindingList.Columns.Add("RegisterDate", typeof(DateTime));

            // checked here for speed reasons ----
            languageItems = GetLanguageList();
            // The three lookup lists are built once per call instead of per book. They already
            // hold translated texts or marked default texts, and they are empty if
            // CheckTranslations has not run, which leaves the language, keyword and category
            // columns blank.
            keywordItems = GetKeywordList();
            categoryItems = GetCategoriesList();

            // iterate over books
            foreach (BookData.BooksRow bRow in mBookData.Books)
            {
                // Books flagged deleted are left out; the DefaultView filter does not apply
                // because the loop walks the table itself.
                if (bRow.Deleted) continue;

                mainAuthor = "";
                authors = "";
                languages = "";
                keywords = "";
                bookAuthorRows = bRow.GetRel_Book_AuthorRows();
                bookLanguageRows = bRow.GetRel_Book_LanguageRows();
                bookKeywordRows = bRow.GetRel_Book_KeywordRows();

                // Needs LoadImages first. Content type IDs 1 to 3 map to slots 0 to 2, and any
                // other ID throws ArgumentOutOfRangeException.
                contentTypeIcon = mContentTypeIcons[bRow.ContentTypeID - 1];
                mediaTypeIcon = GetMediaTypeIcon(bRow);

                // Article rows show the article title, and an article primary author becomes the
                // main author. If several relations have that type, the last one wins. The
                // all-authors column starts with the article authors and the book authors follow
                // in the loop below.
                if (bRow.ContentTypeID == 2)    // article
                { // use the article title and find main author of article
                    title = bRow.TitleArticle;
                    subtitle = bRow.SubTitleArticle;
                    foreach (BookData.Rel_Book_AuthorRow bAuthorRow in bookAuthorRows)
                    {
                        if (bAuthorRow.AuthorsRow == null)
                            throw new MissingDataException("A book references to a not existing author.", "book ID " + bRow.ID.ToString(), "author ID " + bAuthorRow.AuthorID.ToString());
                        // find main sources author
                        if (bAuthorRow.AuthorType == (int)eAuthorType.PrimaryAuthorArticle)
                            mainAuthor = bAuthorRow.AuthorsRow.FullName;
                        // add sources and article authors to all authors column
                        if (bAuthorRow.AuthorType == (int)eAuthorType.PrimaryAuthorArticle || bAuthorRow.AuthorType == (int)eAuthorType.SecondaryAuthorArticle)
                            authors = authors + bAuthorRow.AuthorsRow.FullName + "; ";
                    }
                }
                else // other types
                { // use the book title and find main author
                    // Other content types use the book title, and only a book primary author can
                    // become the main author.
                    title = bRow.Title;
                    subtitle = bRow.SubTitle;
                    foreach (BookData.Rel_Book_AuthorRow bAuthorRow in bookAuthorRows)
                    {
                        if (bAuthorRow.AuthorsRow == null)
                            throw new MissingDataException("A book references to a not existing author.", "book ID " + bRow.ID.ToString(), "author ID " + bAuthorRow.AuthorID.ToString());
                        // find main sources author
                        if (bAuthorRow.AuthorType == (int)eAuthorType.PrimaryAuthorBook)
                            mainAuthor = bAuthorRow.AuthorsRow.FullName;
                    }
                }
                // add book authors to all authors column
                foreach (BookData.Rel_Book_AuthorRow bAuthorRow in bookAuthorRows)
                {
                    // Each name is followed by "; ", so authors X and Y give "X; Y; " with the
                    // separator left at the end.
                    if (bAuthorRow.AuthorsRow == null)
                        throw new MissingDataException("A book references to a not existing author.", "book ID " + bRow.ID.ToString(), "author ID " + bAuthorRow.AuthorID.ToString());
                    // add sources author and secondary sources authors to all authors column
                    if (bAuthorRow.AuthorType == (int)eAuthorType.PrimaryAuthorBook || bAuthorRow.AuthorType == (int)eAuthorType.SecondaryAuthorBook)
                        authors = authors + bAuthorRow.AuthorsRow.FullName + "; ";
                }
                // iterate over all keywords
                foreach (BookData.Rel_Book_KeywordRow bKeywordRow in bookKeywordRows)
                {
                    // A link whose keyword row is absent stops the whole list with
                    // MissingDataException instead of skipping that book.
                    if (bKeywordRow.KeywordsRow == null)
                        throw new MissingDataException("A book references to a not existing keyword.", "book ID " + bRow.ID.ToString(), "keyword ID " + bKeywordRow.KeywordID.ToString());
                    // The separator is added with the keyword, so a keyword missing from
                    // keywordItems, because it is deleted or untranslated, leaves no empty slot.
                    foreach (ValueItem<int> keywordItem in keywordItems)
                    {
                        if (keywordItem.ID == bKeywordRow.KeywordID)
                            keywords += (keywords.Length > 0 ? ", " : "") + keywordItem.Item;
                    }
                }
                // iterate over languages 
                foreach (BookData.Rel_Book_LanguageRow bLanguageRow in bookLanguageRows)
                {
                    // Languages are joined like keywords, so a book linked to languages shown as A
                    // and B gets "A, B".
                    if (bLanguageRow.LanguagesRow == null)
                        throw new MissingDataException("A book references to a not existing language.", "book ID " + bRow.ID.ToString(), "language ID " + bLanguageRow.LanguageID.ToString());
                    // As with keywords, a language absent from languageItems adds no separator.
                    foreach (ValueItem<int> languageItem in languageItems)
                    {
                        if (languageItem.ID == bLanguageRow.LanguageID)
                            languages += (languages.Length > 0 ? ", " : "") + languageItem.Item;
                    }
                }
                // get the one category
                string cat = String.Empty;
                // If no category item matches, the column stays empty; if several match, the last
                // one wins.
                foreach (ValueItem<int> categoryItem in categoryItems)
                {
                    if (categoryItem.ID == bRow.CategoryID)
                        cat = categoryItem.Item;
                }

                string owner;
                // A book whose owner does not resolve to a row shows an empty owner.
                if (bRow.OwnersRow != null)
                    owner = bRow.OwnersRow.FullName;
                else
                    owner = "";

                // The values follow the column order above; RegisterDate takes the book's
                // CreationDate.
                booksBindingList.Rows.Add(new Object[] {bRow.ID,
                                                        bRow.ContentTypeID,
                                                        contentTypeIcon,
                                                        bRow.MediaTypeID,
                                                        mediaTypeIcon,
                                                        title,
                                                        subtitle,
                                                        bRow.Volume,
                                                        mainAuthor,
                                                        authors,
                                                        bRow.Publisher,
                                                        bRow.PublishingYear,
                                                        bRow.ISBN,
                                                        languages,
                                                        keywords,
                                                        bRow.CategoryID,
                                                        cat,
                                                        bRow.PrimarySource,
                                                        owner,
                                                        bRow.IsLent,
                                                        bRow.Comment,
                                                        bRow.Location,
                                                        bRow.WebURI,
                                                        bRow.WebsiteName,
                                                        bRow.CreationDate});
            }
            return bookListView;
        }

        /// <summary>
        /// Adds a new author to the book author table.
        /// The modifications are not written to the DB. Use UpdateBookData() 
        /// for this after all the adds were made.
        /// </summary>
        /// <param name="bookID">The ID of the book, the author is found in.</param>
        /// <param name="authorID">The ID of the author.</param>
        /// <param name="authorType">The author type.</param>
        /// <param name="position">The position of the author in the list of authors.</param>
        public void AddAuthorToBook(int bookID, int authorID, eAuthorType authorType, int position)
        {
            // Position is stored as given, without any check for duplicates or gaps.
            BookData.Rel_Book_AuthorRow newRow = mBookData.Rel_Book_Author.NewRel_Book_AuthorRow();

            newRow.BookID = bookID;
            newRow.AuthorID = authorID;
            newRow.AuthorType = (int)authorType;
            newRow.Position = position;
            
            mBookData.Rel_Book_Author.AddRel_Book_AuthorRow(newRow);
        }

        /// <summary>
        /// Adds a new language to the book language table.
        /// The modifications are not written to the DB. Use UpdateBookData() 
        /// for this after all the adds were made.
        /// </summary>
        /// <param name="bookID">The ID of the book, the language is found in.</param>
        /// <param name="languageID">The ID of the language.</param>
        public void AddLanguageToBook(int bookID, int languageID)
        {
            BookData.Rel_Book_LanguageRow newRow = mBookData.Rel_Book_Language.NewRel_Book_LanguageRow();
            
            newRow.BookID = bookID;
            newRow.LanguageID = languageID;

            mBookData.Rel_Book_Language.AddRel_Book_LanguageRow(newRow);
        }

        /// <summary>
        /// Adds a new keyword to the book keyword table.
        /// The modifications are not written to the DB. Use UpdateBookData() 
        /// for this after all the adds were made.
        /// </summary>
        /// <param name="bookID">The ID of the book, the keyword is found in.</param>
        /// <param name="keywordID">The ID of the keyword.</param>
        public void AddKeywordToBook(int bookID, int keywordID)
        {
            BookData.Rel_Book_KeywordRow newRow = mBookData.Rel_Book_Keyword.NewRel_Book_KeywordRow();

            newRow.BookID = bookID;
            newRow.KeywordID = keywordID;

            mBookData.Rel_Book_Keyword.AddRel_Book_KeywordRow(newRow);
        }

        /// <summary>
        /// Flags the specified book item as deleted and deletes the dependend relations. 
        /// This change must be written to DB by calling UpdateBookData.
        /// </summary>
        /// <param name="itemID">The ID of the book.</param>
        /// <param name="userID">The ID of the user performning the deletion.</param>
        public bool DeleteBook(int itemID, int userID)
        {
            // The book must exist. All three kinds of relation rows are removed with
            // DataRow.Delete before the book goes through DeleteItem, whose result is returned.
            BookData.BooksRow bookRow = BookDataSet.Books.FindByID(itemID);
            BookData.Rel_Book_AuthorRow[] ba_rows = bookRow.GetRel_Book_AuthorRows();
            BookData.Rel_Book_KeywordRow[] bk_rows;
            BookData.Rel_Book_LanguageRow[] bl_rows;

            // delete author relations
            foreach (BookData.Rel_Book_AuthorRow rel_ba_row in ba_rows)
                rel_ba_row.Delete();
            // delete keyword relations
            bk_rows = bookRow.GetRel_Book_KeywordRows();
            foreach (BookData.Rel_Book_KeywordRow rel_bk_row in bk_rows)
                rel_bk_row.Delete();
            // delete language relations
            bl_rows = bookRow.GetRel_Book_LanguageRows();
            foreach (BookData.Rel_Book_LanguageRow rel_bl_row in bl_rows)
                rel_bl_row.Delete();
            // delete the book
            return mBookData.Books.DeleteItem(itemID, userID);
        }

        #endregion

        /**************************************************************/

        #region Helper functions

        public event EventHandler<EventArgs> CurrentDBConnectionChanged;

        /// <summary>
        /// Outside the constructor, only ConnectToDB and DisConnectFromDB set it: the chosen
        /// connection data after a successful connect, null after a failed one or a disconnect.
        /// </summary>
        public DbConnectionData CurrentDBConnection { get; private set; }

        /// <summary>
        /// Set the user info fields of all modified rows in the specified datatable.
        /// </summary>
        /// <param name="table">The datatable had to be modified.</param>
        /// <param name="userID">The ID of the user performing the creation or changed.</param>
        private void SetUserInfo(DataTable table, int userID)
        {
            // Rows are stamped by state. Added rows get creation and change stamps, and Modified
            // rows get change stamps plus delete stamps when their Deleted flag is set. Unchanged
            // rows and rows in the Deleted state are skipped, and an added row never gets delete
            // stamps.
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    // DateTime.Now is read separately for each column, so the stamps of one row
                    // can differ slightly.
                    row["CreationDate"] = DateTime.Now;
                    row["CreatedBy"] = userID;
                    row["ChangeDate"] = DateTime.Now;
                    row["ChangedBy"] = userID;
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    row["ChangeDate"] = DateTime.Now;
                    row["ChangedBy"] = userID;
                    if ((bool)row["Deleted"])
                    {
                        row["DeleteDate"] = DateTime.Now;
                        row["DeletedBy"] = userID;
                    }
                }
            }
        }

        /// <summary>
        /// Media type IDs 1 to 5 each have their own icon in slots 1 to 5, IDs 6, 7 and 8 share
        /// slot 6, and any other ID, including 0, gets slot 0. LoadImages must have filled the list
        /// first.
        /// </summary>
        private Image GetMediaTypeIcon(BookData.BooksRow bRow)
        {
            Image retImg = null;

            switch (bRow.MediaTypeID)
            {
                case 1:
                    retImg = mMediaTypeIcons[1];
                    break;
                case 2:
                    retImg = mMediaTypeIcons[2];
                    break;
                case 3:
                    retImg = mMediaTypeIcons[3];
                    break;
                case 4:
                    retImg = mMediaTypeIcons[4];
                    break;
                case 5:
                    retImg = mMediaTypeIcons[5];
                    break;
                case 6:
                case 7:
                case 8:
                    retImg = mMediaTypeIcons[6];
                    break;
                default:
                    retImg = mMediaTypeIcons[0];
                    break;
            }
            return retImg;
        }

        /// <summary>
        /// Turns split author name lists into AuthorInfo entries appended to foundAuthors, then
        /// resolves them against the Authors table. Names are trimmed and empty ones skipped; the
        /// first name of each list becomes the primary author at position 1 and each later one a
        /// secondary author at its index plus one. For example, a book list of "A" and " B " adds A
        /// as primary book author at 1 and B as secondary at 2, and the result holds the entries
        /// without a matching author row.
        /// </summary>
        public List<AuthorInfo> CheckAuthors(List<AuthorInfo> foundAuthors, string[] bookAuthorList, string[] articleAuthorList)
        {
            List<AuthorInfo> retList;

            if (bookAuthorList != null && bookAuthorList.Length > 0)
            {
                AddAuthorInfoToList(foundAuthors, bookAuthorList[0].Trim(), eAuthorType.PrimaryAuthorBook, 1);
                for (int i = 1; i < bookAuthorList.Length; i++)
                    AddAuthorInfoToList(foundAuthors, bookAuthorList[i].Trim(), eAuthorType.SecondaryAuthorBook, i + 1);
            }
            if (articleAuthorList != null && articleAuthorList.Length > 0)
            {
                AddAuthorInfoToList(foundAuthors, articleAuthorList[0].Trim(), eAuthorType.PrimaryAuthorArticle, 1);
                for (int i = 1; i < articleAuthorList.Length; i++)
                    AddAuthorInfoToList(foundAuthors, articleAuthorList[i].Trim(), eAuthorType.SecondaryAuthorArticle, i + 1);
            }

            // foundAuthors is changed in place: entries with an empty name are removed and
            // resolved entries get their AuthorRow.
            retList = CheckAuthors(foundAuthors);

            return retList;
        }

        /// <summary>
        /// Walking backwards means RemoveAt(i) shifts only entries already visited. A name match
        /// takes the first row FindAuthorbyName returns, and unmatched entries are inserted at the
        /// front of the result, which keeps them in list order.
        /// </summary>
        private List<AuthorInfo> CheckAuthors(List<AuthorInfo> foundAuthors)
        {
            BookData.AuthorsRow[] authorRows;
            List<AuthorInfo> unresolvedAuthors = new List<AuthorInfo>();

            // An empty input returns a new empty list, so callers get a list in every case.
            if (foundAuthors.Count == 0) return unresolvedAuthors;

            // for speed reasons iterate from last to first
            for (int i = foundAuthors.Count - 1; i >= 0; i--)
            {
                // remove empty entries
                if (foundAuthors[i].FullName == String.Empty)
                {
                    foundAuthors.RemoveAt(i);
                    continue;
                }
                // try to find an actual author row
                authorRows = mBookData.Authors.FindAuthorbyName(foundAuthors[i].FullName);
                if (authorRows.Length == 0)
                    unresolvedAuthors.Insert(0, foundAuthors[i]);
                else
                    foundAuthors[i].AuthorRow = authorRows[0];
            }

            return unresolvedAuthors;
        }

        /// <summary>
        /// Names that are empty after trimming add nothing; the position is stored as given, so
        /// positions can skip a number.
        /// </summary>
        private void AddAuthorInfoToList(List<AuthorInfo> foundAuthors, string line, eAuthorType type, int position)
        {
            if (line.Length > 0)
            {
                AuthorInfo authorInfo = new AuthorInfo(line, type, position);
                foundAuthors.Add(authorInfo);
            }
        }

        #endregion

        #region ISBN check

        /// <summary>
        /// Check the ISBN format and checksum
        /// </summary>
        /// <param name="number">The ISBN number to check.</param>
        /// <returns>The format and checksum error state:<list type="bullet">
        /// <item><description>0 = format not recognized</description></item>
        /// <item><description>1 = checksum error <c>ISBN13 1234567890-123-X</c></description></item>
        /// <item><description>2 = OK <c>ISBN13 1234567890-123-X</c></description></item>
        /// <item><description>3 = checksum error <c>ISBN10 1234567890-X</c></description></item>
        /// <item><description>4 = OK <c>ISBN10 1234567890-X</c></description></item>
        /// <item><description>5 = checksum error <c>ISSN 1234-567X</c></description></item>
        /// <item><description>6 = OK <c>ISSN 1234-567X</c></description></item>
        /// </list></returns>
        public static int CheckISBN(string number)
        {
            // The format is chosen by total length: 17 characters try ISBN-13, 13 try ISBN-10 and
            // 9 try ISSN, while any other length or a pattern mismatch returns 0. The patterns are
            // anchored only at the start, but with the fixed length they span the whole string.
            // Separators are removed before the checksum, and number must not be null.
            string pattern13, pattern10, patternISSN;
            Regex reg;
            Match match;
            int[] digits;
            // digit first sums the weighted digits and then holds the computed check digit; each
            // branch uses it once.
            int digit = 0;
            string checkDigit;

            // ISBN13 std
            pattern13 = @"^(\d{3})([\- ])([0123456789\- ]{11})([\- ])([0123456789xX])";
            // ISBN10 std
            pattern10 = @"^([0123456789\- ]{11})([\- ])([0123456789xX])";
            // simple ISSN
            patternISSN = @"^(\d{4})([\- ])(\d{3})([0123456789xX])";

            if (number.Length == 17)
            { // try ISBN13
                reg = new Regex(pattern13);
                match = reg.Match(number);
                if (match.Success == true)
                {
                    // ISBN-13 example: "978-3-16-148410-0" becomes 9783161484100. Weighting the
                    // first 12 digits 1, 3, 1, 3 and so on gives 100, 10 minus 0 is 10, and 10 %
                    // 10 = 0 matches the 13th digit, so the result is 2.
                    number = number.Replace("-", "").Replace(" ", "");
                    digits = ConvertStringToIntArray(number.Substring(0, 12));
                    for (int i = 0; i < digits.Length; i += 2)
                        digit += digits[i] + 3 * digits[i + 1];
                    // The final modulo turns a result of 10 into 0, so the check digit stays a
                    // single decimal digit.
                    digit = 10 - (digit % 10);
                    digit %= 10;
                    if(digit.ToString() == number[12].ToString())
                        return 2;
                    else
                        return 1;
                }
            }
            else if (number.Length == 13)
            { // try ISBN10
                reg = new Regex(pattern10);
                match = reg.Match(number);
                if (match.Success == true)
                {
                    // ISBN-10 example: "3-16-148410-X" becomes 316148410X. Weights 1 to 9 give
                    // 131, and 131 % 11 = 10 is written as "X", which matches the tenth character,
                    // so the result is 4.
                    number = number.Replace("-", "").Replace(" ", "");
                    digits = ConvertStringToIntArray(number.Substring(0, 9));
                    for (int i = 0; i < digits.Length; i++)
                        digit += (i + 1) * digits[i];
                    // Here the check digit is the weighted sum modulo 11, with 10 written as X.
                    digit %= 11;
                    if (digit == 10) checkDigit = "X"; else checkDigit = digit.ToString();
                    if (checkDigit == number[9].ToString())
                        return 4;
                    else
                        return 3;
                }

            }
            else if (number.Length == 9)
            { // try ISSN
                reg = new Regex(patternISSN);
                match = reg.Match(number);
                if (match.Success == true)
                {
                    // ISSN example: "0317-8471" becomes 03178471. Weighting 0317847 by 8 down to 2
                    // gives 120, and 11 minus 120 % 11 is 1, which matches the last character, so
                    // the result is 6.
                    number = number.Replace("-", "").Replace(" ", "");
                    digits = ConvertStringToIntArray(number.Substring(0, 7));
                    for (int i = 0; i < digits.Length; i++)
                        digit += (8 - i) * digits[i];
                    digit = 11 - (digit % 11);
                    // A remainder of 0 would give 11, which this modulo turns into 0, while 10 is
                    // written as X.
                    digit %= 11;
                    if (digit == 10) checkDigit = "X"; else checkDigit = digit.ToString();
                    if (checkDigit == number[7].ToString())
                        return 6;
                    else
                        return 5;
                }
            }

            return 0;
        }

        /// <summary>
        /// Converts each character to its digit value; a character that is not a digit makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        private static int[] ConvertStringToIntArray(string number)
        {
            int[] digits = new int[number.Length];
            for (int i = 0; i < number.Length; i++)
            {
                digits[i] = Convert.ToInt32(number[i].ToString());
            }

            return digits;
        }
        #endregion
    }
}
