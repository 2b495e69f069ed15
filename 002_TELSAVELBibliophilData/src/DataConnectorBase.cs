/*
 * Wires ADO.NET data adapters to the lib_* tables, independent of any one database provider. The
 * read methods fill a DataSet in one pass, using table mappings that route each result set into a
 * named table. The Create*Adapter methods set up a SELECT and a parameterised INSERT on an
 * adapter, and each parameter is bound to a DataRow column of the same name. A provider-specific
 * subclass supplies the parameter objects through CreateDBParameter. The caller creates each
 * adapter and connection and passes them in, then calls Fill or Update on the adapter itself.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace TELSAVEL.Bibliophil.Data
{
    public abstract class DataConnectorBase
    {
        #region factory

        /// <summary>
        /// Returns a provider-specific parameter whose value is taken from the row column named
        /// sourceColumn when the adapter updates. Callers pass size 0 for non-string types and the
        /// column's maximum length for strings, for example 64 for a keyword.
        /// </summary>
        protected abstract DbParameter CreateDBParameter(string parameterName, Type valueType, int size, string sourceColumn);

        #endregion

        #region read tables

        /// <summary>
        /// Returns the value stored under name 'version' in lib_configuration. It adds a 'Table'
        /// mapping to the given adapter, so the adapter must not already have one, because the
        /// mapping collection rejects a second mapping with the same source name.
        /// </summary>
        protected string ReadVersion(DbDataAdapter daConfiguration, DbConnection connection)
        {
            string tsversion = string.Empty;
            #region read the version
            // A plain DataSet, not a typed one, so the mapping simply creates a table called
            // Configuration as its only table.
            System.Data.DataSet ds = new DataSet();
            daConfiguration.TableMappings.Add("Table", "Configuration");
            using (DbCommand selectCommand = connection.CreateCommand())
            {
                selectCommand.CommandText = "SELECT name, value FROM lib_configuration WHERE name='version'";
                daConfiguration.SelectCommand = selectCommand;
                daConfiguration.Fill(ds);
                // Rows[0] throws if lib_configuration has no 'version' row. Column 1 is 'value',
                // because the SELECT lists name first.
                DataRow row = ds.Tables[0].Rows[0];
                tsversion = row[1].ToString();
            }
            #endregion
            return tsversion;
        }

        /// <summary>
        /// Fills the AppLanguages table of the typed ApplicationData set. The single unnamed result
        /// set is 'Table', which the mapping redirects.
        /// </summary>
        protected void ReadApplicationData(ApplicationData dataSet, DbDataAdapter daAppData, DbConnection connection)
        {
            daAppData.TableMappings.Add("Table", "AppLanguages");

            using (DbCommand selectCommand = connection.CreateCommand())
            {
                selectCommand.CommandText = "SELECT ID, languageID, sortorder, name FROM lib_applanguages";

                daAppData.SelectCommand = selectCommand;
                daAppData.Fill(dataSet);
            }
        }

        /// <summary>
        /// Loads six lookup tables with a single command. The adapter names the result sets Table,
        /// Table1 … Table5 in the order of the SELECTs, so the mapping order must match the
        /// statement order below.
        /// </summary>
        protected void ReadBaseData(BookData dataSet, DbDataAdapter daBaseData, DbConnection connection)
        {
            daBaseData.TableMappings.Add("Table", "Configuration");
            daBaseData.TableMappings.Add("Table1", "Contenttypes");
            daBaseData.TableMappings.Add("Table2", "Mediatypes");
            daBaseData.TableMappings.Add("Table3", "Languages");
            daBaseData.TableMappings.Add("Table4", "Categories");
            daBaseData.TableMappings.Add("Table5", "Translations");

            using (DbCommand selectCommand = connection.CreateCommand())
            {
                // The statements are joined with semicolons into one batch. This requires a
                // provider that accepts several statements in one command text.
                selectCommand.CommandText = "SELECT name, value FROM lib_configuration";
                selectCommand.CommandText += "; SELECT ID, type FROM lib_contenttypes";
                selectCommand.CommandText += "; SELECT ID, type FROM lib_mediatypes";
                selectCommand.CommandText += "; SELECT ID, sortorder, language FROM lib_languages ORDER by sortorder ASC";
                selectCommand.CommandText += "; SELECT ID, category FROM lib_categories ORDER BY ID ASC";
                // Translations are sorted by itemtypeID, then itemID, then languageID, so rows for
                // the same item sit together.
                selectCommand.CommandText += "; SELECT ID, itemtypeID, itemID, languageID, notation FROM lib_translations ORDER BY itemtypeID ASC, itemID ASC, languageID ASC";

                daBaseData.SelectCommand = selectCommand;
                daBaseData.Fill(dataSet);
            }
        }

        #endregion

        #region fill adaptes
     
        /// <summary>
        /// Builds "SELECT fields FROM table" and appends ORDER BY only when order has visible text.
        /// For example, owners with order "`lastname` ASC" give "SELECT … FROM lib_owners ORDER BY
        /// `lastname` ASC". The table name is not back-quoted here, unlike in the INSERT.
        /// </summary>
        private void AddSelectCommand(DbDataAdapter da, DbConnection conn, string fields, string table, string order)
        {
            DbCommand selectCommand = conn.CreateCommand();
            selectCommand.CommandText = "SELECT " + fields + " FROM " + table;
            if (!string.IsNullOrWhiteSpace(order)) selectCommand.CommandText = selectCommand.CommandText + " ORDER BY " + order;
            da.SelectCommand = selectCommand;
        }

        /// <summary>
        /// Builds "INSERT INTO `table` (fields) VALUES (paras)". It adds no parameters, so the
        /// caller must add one for each placeholder in paras.
        /// </summary>
        private void AddInsertCommand(DbDataAdapter da, DbConnection conn, string fields, string paras, string table)
        {
            DbCommand insertCommand = conn.CreateCommand();
            insertCommand.CommandText = "INSERT INTO `" + table + "` (" + fields + ") VALUES (" + paras + ")";
            da.InsertCommand = insertCommand;
        }

        /// <summary>
        /// Sets up the adapter for lib_keywords. This method is the pattern the other
        /// Create*Adapter methods follow: filled and updated rows are accepted, so they end up
        /// Unchanged. The SELECT reads every column. The INSERT column list leaves out creationDate
        /// and changeDate, so the database supplies them, and the placeholders run in the same
        /// order as that list.
        /// </summary>
        protected void CreateKeywordsAdapter(DbDataAdapter da, DbConnection conn)
        {
            da.AcceptChangesDuringFill = true;
            da.AcceptChangesDuringUpdate = true;

            string fields = "`ID`,`deleted`,`keyword`,`creationDate`,`createdby`,`changeDate`,`changedby`,`deleteDate`,`deletedby`";
            // Same as fields minus creationDate and changeDate. This list and insparams must stay
            // aligned column by column.
            string paras = "`ID`,`deleted`,`keyword`,`createdby`,`changedby`,`deleteDate`,`deletedby`";
            string insparams = "@ID, @deleted, @keyword, @createdby, @changedby, @deleteDate, @deletedby";

            AddSelectCommand(da, conn, fields, "lib_keywords", string.Empty);
            AddInsertCommand(da, conn, paras, insparams, "lib_keywords");

            da.InsertCommand.Parameters.Add(CreateDBParameter("@ID", typeof(int), 0, "ID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@deleted", typeof(bool), 0, "deleted"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@keyword", typeof(string), 64, "keyword"));
            // The four log parameters close the list, matching the last four placeholders in
            // insparams.
            da.InsertCommand.Parameters.AddRange(CreateLogParameters());
        }

        /// <summary>
        /// Sets up lib_keywordtranslations. Each row links a notation to a keyword via itemID and a
        /// languageID, which is bound as a string of up to 8 characters rather than an int.
        /// </summary>
        protected void CreateKeywordTranslationsAdapter(DbDataAdapter da, DbConnection conn)
        {
            da.AcceptChangesDuringFill = true;
            da.AcceptChangesDuringUpdate = true;

            string fields = "`ID`,`itemID`,`languageID`,`deleted`,`notation`,`creationDate`,`createdby`,`changeDate`,`changedby`,`deleteDate`,`deletedby`";
            string paras = "`ID`,`itemID`,`languageID`,`deleted`,`notation`,`createdby`,`changedby`,`deleteDate`,`deletedby`";
            string insparams = "@ID, @itemID, @languageID, @deleted, @notation, @createdby, @changedby, @deleteDate, @deletedby";

            AddSelectCommand(da, conn, fields, "lib_keywordtranslations", string.Empty);
            AddInsertCommand(da, conn, paras, insparams, "lib_keywordtranslations");

            da.InsertCommand.Parameters.Add(CreateDBParameter("@ID", typeof(int), 0, "ID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@itemID", typeof(int), 0, "itemID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@languageID", typeof(string), 8, "languageID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@deleted", typeof(bool), 0, "deleted"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@notation", typeof(string), 64, "notation"));
            da.InsertCommand.Parameters.AddRange(CreateLogParameters());
        }

        /// <summary>
        /// Sets up lib_authors with name and title columns, following the same select/insert split
        /// as keywords.
        /// </summary>
        protected void CreateAuthorsAdapter(DbDataAdapter da, DbConnection conn)
        {
            da.AcceptChangesDuringFill = true;
            da.AcceptChangesDuringUpdate = true;

            string fields = "`ID`,`deleted`,`firstname`,`lastname`,`title`,`creationDate`,`createdby`,`changeDate`,`changedby`,`deleteDate`,`deletedby`";
            string paras = "`ID`,`deleted`,`firstname`,`lastname`,`title`,`createdby`,`changedby`,`deleteDate`,`deletedby`";
            string insparams = "@ID, @deleted, @firstname, @lastname, @title, @createdby, @changedby, @deleteDate, @deletedby";

            AddSelectCommand(da, conn, fields, "lib_authors", string.Empty);
            AddInsertCommand(da, conn, paras, insparams, "lib_authors");

            da.InsertCommand.Parameters.Add(CreateDBParameter("@ID", typeof(int), 0, "ID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@deleted", typeof(bool), 0, "deleted"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@firstname", typeof(string), 64, "firstname"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@lastname", typeof(string), 64, "lastname"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@title", typeof(string), 16, "title"));
            da.InsertCommand.Parameters.AddRange(CreateLogParameters());
        }

        /// <summary>
        /// Sets up lib_users. Unlike the other adapters, it uses FillLoadOption.PreserveChanges:
        /// refilling updates the original values but keeps local edits that have not been saved yet
        /// as the current values, so an in-progress change to a user survives a reload.
        /// </summary>
        protected void CreateUsersAdapter(DbDataAdapter da, DbConnection conn)
        {
            da.AcceptChangesDuringFill = true;
            da.AcceptChangesDuringUpdate = true;
            da.FillLoadOption = LoadOption.PreserveChanges;

            string fields = "`ID`,`deleted`,`firstname`,`lastname`,`title`,`displayname`,`email`,`telephone`,`password`,`creationDate`,`createdby`,`changeDate`,`changedby`,`deleteDate`,`deletedby`";
            string paras = "`ID`,`deleted`,`firstname`,`lastname`,`title`,`displayname`,`email`,`telephone`,`password`,`createdby`,`changedby`,`deleteDate`,`deletedby`";
            string insparams = "@ID, @deleted, @firstname, @lastname, @title, @displayname, @email, @telephone, @password, @createdby, @changedby, @deleteDate, @deletedby";

            AddSelectCommand(da, conn, fields, "lib_users", string.Empty);
            AddInsertCommand(da, conn, paras, insparams, "lib_users");

            da.InsertCommand.Parameters.Add(CreateDBParameter("@ID", typeof(int), 0, "ID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@deleted", typeof(bool), 0, "deleted"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@firstname", typeof(string), 64, "firstname"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@lastname", typeof(string), 64, "lastname"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@title", typeof(string), 16, "title"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@displayname", typeof(string), 32, "displayname"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@email", typeof(string), 32, "email"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@telephone", typeof(string), 24, "telephone"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@password", typeof(string), 64, "password"));
            da.InsertCommand.Parameters.AddRange(CreateLogParameters());
        }

        /// <summary>
        /// Sets up lib_userrights, which is keyed by userID rather than ID. The five right flags
        /// are bound as bytes, and User treats any value above 0 as granted.
        /// </summary>
        protected void CreateUserRightsAdapter(DbDataAdapter da, DbConnection conn)
        {
            da.AcceptChangesDuringFill = true;
            da.AcceptChangesDuringUpdate = true;

            string fields = "`userID`,`deleted`,`readbookdata`,`editownbookdata`,`editallbookdata`,`editkeywords`,`editdatabase`,`creationDate`,`createdby`,`changeDate`,`changedby`,`deleteDate`,`deletedby`";
            string paras = "`userID`,`deleted`,`readbookdata`,`editownbookdata`,`editallbookdata`,`editkeywords`,`editdatabase`,`createdby`,`changedby`,`deleteDate`,`deletedby`";
            string insparams = "@userID, @deleted, @readbookdata, @editownbookdata, @editallbookdata, @editkeywords, @editdatabase, @createdby, @changedby, @deleteDate, @deletedby";

            AddSelectCommand(da, conn, fields, "lib_userrights", string.Empty);
            AddInsertCommand(da, conn, paras, insparams, "lib_userrights");

            da.InsertCommand.Parameters.Add(CreateDBParameter("@userID", typeof(int), 0, "userID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@deleted", typeof(bool), 0, "deleted"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@readbookdata", typeof(byte), 0, "readbookdata"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@editownbookdata", typeof(byte), 0, "editownbookdata"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@editallbookdata", typeof(byte), 0, "editallbookdata"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@editkeywords", typeof(byte), 0, "editkeywords"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@editdatabase", typeof(byte), 0, "editdatabase"));
            da.InsertCommand.Parameters.AddRange(CreateLogParameters());
        }

        /// <summary>
        /// Sets up lib_owners. It is the only adapter here whose SELECT is ordered, sorting by last
        /// name.
        /// </summary>
        protected void CreateOwnersAdapter(DbDataAdapter da, DbConnection conn)
        {
            da.AcceptChangesDuringFill = true;
            da.AcceptChangesDuringUpdate = true;

            string fields = "`ID`,`deleted`,`firstname`,`lastname`,`title`,`email`,`telephone`,`facebookname`,`skypename`,`creationDate`,`createdby`,`changeDate`,`changedby`,`deleteDate`,`deletedby`";
            string paras = "`ID`,`deleted`,`firstname`,`lastname`,`title`,`email`,`telephone`,`facebookname`,`skypename`,`createdby`,`changedby`,`deleteDate`,`deletedby`";
            string insparams = "@ID, @deleted, @firstname, @lastname, @title, @email, @telephone, @facebookname, @skypename, @createdby, @changedby, @deleteDate, @deletedby";

            AddSelectCommand(da, conn, fields, "lib_owners", "`lastname` ASC");
            AddInsertCommand(da, conn, paras, insparams, "lib_owners");

            da.InsertCommand.Parameters.Add(CreateDBParameter("@ID", typeof(int), 0, "ID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@deleted", typeof(bool), 0, "deleted"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@firstname", typeof(string), 64, "firstname"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@lastname", typeof(string), 64, "lastname"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@title", typeof(string), 16, "title"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@email", typeof(string), 32, "email"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@telephone", typeof(string), 24, "telephone"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@facebookname", typeof(string), 32, "facebookname"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@skypename", typeof(string), 32, "skypename"));
            da.InsertCommand.Parameters.AddRange(CreateLogParameters());
        }

        /// <summary>
        /// Sets up lib_books. The shared fieldsWOlog list keeps the business columns of the SELECT
        /// and the INSERT in the same order. The log columns are then appended differently to each,
        /// as in the other adapters.
        /// </summary>
        protected void CreateBooksAdapter(DbDataAdapter da, DbConnection conn)
        {
            da.AcceptChangesDuringFill = true;
            da.AcceptChangesDuringUpdate = true;

            string fieldsWOlog = "`ID`,`deleted`,`contenttypeID`,`mediatypeID`,`categoryID`,`primarysource`,`title`,`subtitle`,`volume`,`authoriseditor`,`titlearticle`,`subtitlearticle`,`chapter`,`publisher`,`publishingplace`,`publishingyear`,`ISBN`,`pages`,`pagesarticle`,`websource`,`webURI`,`websitename`,`weblastquery`,`comment`,`ownerID`,`location`,`islent`,`lentto`";
            string fields = fieldsWOlog + ",`creationDate`,`createdby`,`changeDate`,`changedby`,`deleteDate`,`deletedby`";
            string paras = fieldsWOlog + ",`createdby`,`changedby`,`deleteDate`,`deletedby`";
            string insparams = "@ID, @deleted, @contenttypeID, @mediatypeID, @categoryID, @primarysource, @title, @subtitle, @volume, @authoriseditor, @titlearticle, @subtitlearticle, @chapter, @publisher, @publishingplace, @publishingyear, @ISBN, @pages, @pagesarticle, @websource, @webURI, @websitename, @weblastquery, @comment, @ownerID, @location, @islent, @lentto, @createdby, @changedby, @deleteDate, @deletedby";

            AddSelectCommand(da, conn, fields, "lib_books", string.Empty);
            AddInsertCommand(da, conn, paras, insparams, "lib_books");

            da.InsertCommand.Parameters.Add(CreateDBParameter("@ID", typeof(int), 0, "ID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@deleted", typeof(bool), 0, "deleted"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@contenttypeID", typeof(int), 0, "contenttypeID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@mediatypeID", typeof(int), 0, "mediatypeID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@categoryID", typeof(int), 0, "categoryID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@primarysource", typeof(bool), 0, "primarysource"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@title", typeof(string), 128, "title"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@subtitle", typeof(string), 128, "subtitle"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@volume", typeof(string), 24, "volume"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@authoriseditor", typeof(bool), 0, "authoriseditor"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@titlearticle", typeof(string), 128, "titlearticle"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@subtitlearticle", typeof(string), 128, "subtitlearticle"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@chapter", typeof(string), 64, "chapter"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@publisher", typeof(string), 48, "publisher"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@publishingplace", typeof(string), 48, "publishingplace"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@publishingyear", typeof(string), 16, "publishingyear"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@ISBN", typeof(string), 24, "ISBN"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@pages", typeof(string), 24, "pages"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@pagesarticle", typeof(string), 24, "pagesarticle"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@websource", typeof(bool), 0, "websource"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@webURI", typeof(string), 64, "webURI"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@websitename", typeof(string), 64, "websitename"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@weblastquery", typeof(DateTime), 0, "weblastquery"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@comment", typeof(string), 256, "comment"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@ownerID", typeof(int), 0, "ownerID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@location", typeof(string), 128, "location"));
            // islent is bound as int, while the other yes/no columns of this table are bound as
            // bool.
            da.InsertCommand.Parameters.Add(CreateDBParameter("@islent", typeof(int), 0, "islent"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@lentto", typeof(string), 64, "lentto"));
            da.InsertCommand.Parameters.AddRange(CreateLogParameters());
        }

        /// <summary>
        /// Sets up lib_rel_book_author, which has no log columns, so the INSERT writes the same
        /// column list the SELECT reads.
        /// </summary>
        protected void CreateRelBookAuthorAdapter(DbDataAdapter da, DbConnection conn)
        {
            da.AcceptChangesDuringFill = true;
            da.AcceptChangesDuringUpdate = true;

            string fields = "`ID`,`bookID`,`authorID`,`authortype`,`position`";
            string insparams = "@ID, @bookID, @authorID, @authortype, @position";

            AddSelectCommand(da, conn, fields, "lib_rel_book_author", string.Empty);
            AddInsertCommand(da, conn, fields, insparams, "lib_rel_book_author");

            da.InsertCommand.Parameters.Add(CreateDBParameter("@ID", typeof(int), 0, "ID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@bookID", typeof(int), 0, "bookID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@authorID", typeof(int), 0, "authorID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@authortype", typeof(int), 0, "authortype"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@position", typeof(int), 0, "position"));
        }

        protected void CreateRelTableAdapter(DbDataAdapter da, DbConnection conn, string parent1, string parent2)
        {
            da.AcceptChangesDuringFill = true;
            da.AcceptChangesDuringUpdate = true;

            string p1 = parent1 + "ID";
            string p2 = parent2 + "ID";
            string fields = "`ID`, `" + p1 + "`, `" + p2 + "`";
            string insparams = "@ID, @" + p1 + ", @" + p2;
            string table = "lib_rel_" + parent1 + "_" + parent2;

            AddSelectCommand(da, conn, fields, table, string.Empty);
            AddInsertCommand(da, conn, fields, insparams, table);

            da.InsertCommand.Parameters.Add(CreateDBParameter("@ID", typeof(int), 0, "ID"));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@" + p1, typeof(int), 0, p1));
            da.InsertCommand.Parameters.Add(CreateDBParameter("@" + p2, typeof(int), 0, p2));
        }

        /// <summary>
        /// Builds a new array on each call, so every adapter gets its own parameter objects. The
        /// order (createdby, changedby, deleteDate, deletedby) matches the tail of every insparams
        /// string that uses it.
        /// </summary>
        private DbParameter[] CreateLogParameters()
        {
            DbParameter[] parameters = new DbParameter[4];
            parameters[0] = CreateDBParameter("@createdby", typeof(int), 0, "createdby");
            parameters[1] = CreateDBParameter("@changedby", typeof(int), 0, "changedby");
            parameters[2] = CreateDBParameter("@deleteDate", typeof(DateTime), 0, "deleteDate");
            parameters[3] = CreateDBParameter("@deletedby", typeof(int), 0, "deletedby");
            return parameters;
        }

        #endregion
    }
}
