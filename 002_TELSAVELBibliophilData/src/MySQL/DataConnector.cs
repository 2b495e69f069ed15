/*
 * Implements the data connector for MySQL on top of DataConnectorBase. A connect call builds the
 * connection string, opens and closes the connection once as a test, and only then creates one
 * MySqlDataAdapter with a MySqlCommandBuilder per table, all sharing mConnection. The Read and
 * Update methods fill typed DataSet tables from those adapters and write their pending changes
 * back, while version, application and base data use a temporary adapter. DisConnectFromDB or
 * Dispose releases everything, after which ConnectToDB must run again before any Read or Update
 * call.
 */
using MySql.Data.MySqlClient;
using TELSAVEL.BaseLib;
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace TELSAVEL.Bibliophil.Data.MySQL
{
    /// <summary>
    /// Holds one connection and the per-table adapters. The adapter fields stay null until a
    /// connect call gets past its test open.
    /// </summary>
    public class DataConnector : DataConnectorBase, IDataConnector, IDisposable
    {
        /// <summary>
        /// Receives connection failures. The public constructor guarantees it is set.
        /// </summary>
        SimpleLog mLogger;
        MySqlConnection mConnection;
        string mConnectionString;

        /// <summary>
        /// Each adapter pairs with the command builder below it. When Update runs, the builder
        /// supplies any insert, update or delete command the adapter does not set itself.
        /// </summary>
        MySqlDataAdapter mDaKeywords;
        MySqlCommandBuilder mCmdBuilderKeywords;
        MySqlDataAdapter mDaKeywordTranslations;
        MySqlCommandBuilder mCmdBuilderKeywordTranslations;
        MySqlDataAdapter mDaAuthors;
        MySqlCommandBuilder mCmdBuilderAuthors;
        MySqlDataAdapter mDaOwners;
        MySqlCommandBuilder mCmdBuilderOwners;
        MySqlDataAdapter mDaUsers;
        MySqlCommandBuilder mCmdBuilderUsers;
        MySqlDataAdapter mDaUserRights;
        MySqlCommandBuilder mCmdBuilderUserRights;
        MySqlDataAdapter mDaRelUserOwner;
        MySqlCommandBuilder mCmdBuilderRelUserOwner;
        MySqlDataAdapter mDaBooks;
        MySqlCommandBuilder mCmdBuilderBooks;
        MySqlDataAdapter mDaRelBookAuthor;
        MySqlCommandBuilder mCmdBuilderRelBookAuthor;
        MySqlDataAdapter mDaRelBookKeyword;
        MySqlCommandBuilder mCmdBuilderRelBookKeyword;
        MySqlDataAdapter mDaRelBookLanguage;
        MySqlCommandBuilder mCmdBuilderRelBookLanguage;

        /// <summary>
        /// Reachable only through the public constructor's chaining, so every instance has a
        /// logger.
        /// </summary>
        private DataConnector()
        { }

        /// <summary>
        /// Constructor of DataConnector class. Used for initializing the mLogger field.
        /// </summary>
        /// <param name="logger">The logger to use for logging.</param>
        public DataConnector(SimpleLog logger) : this()
        {
            if (logger == null)
                throw new ArgumentNullException("logger", "The logger instance must not be null.");

            mLogger = logger;
        }

        /// <summary>
        /// Dispose objects created so far.
        /// </summary>
        public void Dispose()
        {
            // Every field is null-checked because Dispose can run before any connect or after a
            // failed one, when the adapters were never created.
            if (mConnection != null)
                mConnection.Dispose();
            if (mDaKeywords != null) mDaKeywords.Dispose();
            // Clearing each field makes a second Dispose call skip the adapters and builders.
            mDaKeywords = null;
            if (mCmdBuilderKeywords != null) mCmdBuilderKeywords.Dispose();
            mCmdBuilderKeywords = null;
            if (mDaKeywordTranslations != null) mDaKeywordTranslations.Dispose();
            mDaKeywordTranslations = null;
            if (mCmdBuilderKeywordTranslations != null) mCmdBuilderKeywordTranslations.Dispose();
            mCmdBuilderKeywordTranslations = null;
            if (mDaAuthors != null) mDaAuthors.Dispose();
            mDaAuthors = null;
            if (mCmdBuilderAuthors != null) mCmdBuilderAuthors.Dispose();
            mCmdBuilderAuthors = null;
            if (mDaOwners != null) mDaOwners.Dispose();
            mDaOwners = null;
            if (mCmdBuilderOwners != null) mCmdBuilderOwners.Dispose();
            mCmdBuilderOwners = null;
            if (mDaUsers != null) mDaUsers.Dispose();
            mDaUsers = null;
            if (mCmdBuilderUsers != null) mCmdBuilderUsers.Dispose();
            mCmdBuilderUsers = null;
            if (mDaUserRights != null) mDaUserRights.Dispose();
            mDaUserRights = null;
            if (mCmdBuilderUserRights != null) mCmdBuilderUserRights.Dispose();
            mCmdBuilderUserRights = null;
            if (mDaRelUserOwner != null) mDaRelUserOwner.Dispose();
            mDaRelUserOwner = null;
            if (mCmdBuilderRelUserOwner != null) mCmdBuilderRelUserOwner.Dispose();
            mCmdBuilderRelUserOwner = null;
            if (mDaBooks != null) mDaBooks.Dispose();
            mDaBooks = null;
            if (mCmdBuilderBooks != null) mCmdBuilderBooks.Dispose();
            mCmdBuilderBooks = null;
            if (mDaRelBookAuthor != null) mDaRelBookAuthor.Dispose();
            mDaRelBookAuthor = null;
            if (mCmdBuilderRelBookAuthor != null) mCmdBuilderRelBookAuthor.Dispose();
            mCmdBuilderRelBookAuthor = null;
            if (mDaRelBookKeyword != null) mDaRelBookKeyword.Dispose();
            mDaRelBookKeyword = null;
            if (mCmdBuilderRelBookKeyword != null) mCmdBuilderRelBookKeyword.Dispose();
            mCmdBuilderRelBookKeyword = null;
            if (mDaRelBookLanguage != null) mDaRelBookLanguage.Dispose();
            mDaRelBookLanguage = null;
            if (mCmdBuilderRelBookLanguage != null) mCmdBuilderRelBookLanguage.Dispose();
            mCmdBuilderRelBookLanguage = null;
        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public ErrorCodes ConnectToDB(string host, string connectionKey, string accessKey)
        {
            // Only the host is checked here. The overload this delegates to validates database,
            // user and password.
            if (string.IsNullOrWhiteSpace(host))
                throw new ArgumentException("The connection key must nut be null or empty or consisting of only whitespace characters.", "connectionKey");

            // Yields an empty string when the key cannot be decrypted with accessKey. A
            // connectionKey that is not valid Base64 throws FormatException from the decryption
            // instead.
            string dbConnectionData = Encryption.DecryptConnectionKey(connectionKey, accessKey);
            if (string.IsNullOrEmpty(dbConnectionData))
                return ErrorCodes.WrongDataBaseAccessKey;

            // Splits the decrypted text back into database name, user name and password, in that
            // tuple order.
            var dbConnect = Encryption.ExtractConnectionData(dbConnectionData);
            return ConnectToDB(host, dbConnect.Item1, dbConnect.Item2, dbConnect.Item3);

        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public ErrorCodes ConnectToDB(string host, string database, string user, string pw)
        {
            // Stays DataBaseNotReachable unless the test open below succeeds. Argument errors
            // throw instead of returning a code.
            ErrorCodes result = ErrorCodes.DataBaseNotReachable;
            if (string.IsNullOrWhiteSpace(host))
                throw new ArgumentException("The host name must nut be null or empty or consisting of only whitespace characters.", "host");
            if (string.IsNullOrWhiteSpace(database))
                throw new ArgumentException("The database name must nut be null or empty or consisting of only whitespace characters.", "database");
            if (string.IsNullOrWhiteSpace(user))
                throw new ArgumentException("The user name must nut be null or empty or consisting of only whitespace characters.", "user");
            if (string.IsNullOrWhiteSpace(pw))
                throw new ArgumentException("The password must nut be null or empty or consisting of only whitespace characters.", "pw");

            // Example: host db1, user reader, password x and database books give
            // server=db1;uid=reader;pwd=x;database=books;.
            mConnectionString = "server=" + host + ";uid=" + user + ";pwd=" + pw + ";database=" + database + ";";
            mConnection = new MySqlConnection(mConnectionString);
            try
            {
                // Opening and closing at once only proves the server accepts the credentials.
                // Later, the adapters open the closed connection themselves for each Fill or
                // Update and close it again.
                mConnection.Open();
                mConnection.Close();
                // Reached only after the test open succeeds, so on failure CreateDataAdapters is
                // not called.
                CreateDataAdapters();
                result = ErrorCodes.OK;
            }
            catch (Exception ex)
            {
                // Every exception, including one thrown while creating the adapters, is logged and
                // reported as DataBaseNotReachable.
                mLogger.Log("Fehler beim Verbinden mit der Datenbank.", ex);
            }
            return result;
        }

        /// <summary>
        /// Create mSqlDataAdapters
        /// </summary>
        private void CreateDataAdapters()
        {
            // A base-class helper prepares each adapter on the shared mConnection, and a command
            // builder is then bound to it. The builder derives its commands from the adapter's
            // select command, so that command must exist before the first Update.
            mDaKeywords = new MySqlDataAdapter();
            CreateKeywordsAdapter(mDaKeywords, mConnection);
            mCmdBuilderKeywords = new MySqlCommandBuilder(mDaKeywords);

            mDaKeywordTranslations = new MySqlDataAdapter();
            CreateKeywordTranslationsAdapter(mDaKeywordTranslations, mConnection);
            mCmdBuilderKeywordTranslations = new MySqlCommandBuilder(mDaKeywordTranslations);

            mDaAuthors = new MySqlDataAdapter();
            CreateAuthorsAdapter(mDaAuthors, mConnection);
            mCmdBuilderAuthors = new MySqlCommandBuilder(mDaAuthors);

            mDaOwners = new MySqlDataAdapter();
            CreateOwnersAdapter(mDaOwners, mConnection);
            mCmdBuilderOwners = new MySqlCommandBuilder(mDaOwners);

            mDaUsers = new MySqlDataAdapter();
            CreateUsersAdapter(mDaUsers, mConnection);
            mCmdBuilderUsers = new MySqlCommandBuilder(mDaUsers);

            mDaUserRights = new MySqlDataAdapter();
            CreateUserRightsAdapter(mDaUserRights, mConnection);
            mCmdBuilderUserRights = new MySqlCommandBuilder(mDaUserRights);

            mDaRelUserOwner = new MySqlDataAdapter();
            // The relation tables for user-owner, book-keyword and book-language share one helper,
            // which is given the two linked entity names. Book-author has its own helper.
            CreateRelTableAdapter(mDaRelUserOwner, mConnection, "user", "owner");
            mCmdBuilderRelUserOwner = new MySqlCommandBuilder(mDaRelUserOwner);

            mDaBooks = new MySqlDataAdapter();
            CreateBooksAdapter(mDaBooks, mConnection);
            mCmdBuilderBooks = new MySqlCommandBuilder(mDaBooks);

            mDaRelBookAuthor = new MySqlDataAdapter();
            CreateRelBookAuthorAdapter(mDaRelBookAuthor, mConnection);
            mCmdBuilderRelBookAuthor = new MySqlCommandBuilder(mDaRelBookAuthor);

            mDaRelBookKeyword = new MySqlDataAdapter();
            CreateRelTableAdapter(mDaRelBookKeyword, mConnection, "book", "keyword");
            mCmdBuilderRelBookKeyword = new MySqlCommandBuilder(mDaRelBookKeyword);

            mDaRelBookLanguage = new MySqlDataAdapter();
            CreateRelTableAdapter(mDaRelBookLanguage, mConnection, "book", "language");
            mCmdBuilderRelBookLanguage = new MySqlCommandBuilder(mDaRelBookLanguage);

            // Updates and deletes find their row by the primary key alone: the database sets creationDate and changeDate itself,
            // so the values in the DataSet never equal the stored ones.
            foreach (MySqlCommandBuilder builder in new MySqlCommandBuilder[] { mCmdBuilderKeywords, mCmdBuilderKeywordTranslations, mCmdBuilderAuthors, mCmdBuilderOwners, mCmdBuilderUsers, mCmdBuilderUserRights, mCmdBuilderRelUserOwner, mCmdBuilderBooks, mCmdBuilderRelBookAuthor, mCmdBuilderRelBookKeyword, mCmdBuilderRelBookLanguage })
            	builder.ConflictOption = System.Data.ConflictOption.OverwriteChanges;

        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public void DisConnectFromDB()
        {
            // Closes before Dispose. Dispose releases the connection and every adapter and builder
            // but leaves this field set, so it is cleared afterwards to mark the connector as
            // disconnected.
            if (mConnection != null)
                mConnection.Close();
            Dispose();
            mConnection = null;
        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public string ReadVersion()
        {
            // Uses a short-lived adapter that is disposed when the base helper returns. This needs
            // only mConnection, which ConnectToDB assigns, and not the cached adapters.
            using (var dataAdapter = new MySqlDataAdapter())
            {
                return ReadVersion(dataAdapter, mConnection);
            }
        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public void ReadApplicationData(ApplicationData dataSet)
        {
            // Same pattern as ReadVersion: a throwaway adapter, so no CreateDataAdapters call is
            // needed.
            using (var dataAdapter = new MySqlDataAdapter())
            {
                ReadApplicationData(dataSet, dataAdapter, mConnection);
            }
        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public void ReadBaseData(BookData dataSet)
        {
            using (var dataAdapter = new MySqlDataAdapter())
            {
                ReadBaseData(dataSet, dataAdapter, mConnection);
            }
        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public void ReadKeywords(BookData dataSet)
        {
            // Fill needs the adapters from a successful ConnectToDB. Before that, the fields are
            // null.
            mDaKeywords.Fill(dataSet.Keywords);
            mDaKeywordTranslations.Fill(dataSet.KeywordTranslations);
            // ReadBookData also fills this table. If the table has a primary key, a second Fill
            // refreshes matching rows; otherwise the rows are appended again.
            mDaRelBookKeyword.Fill(dataSet.Rel_Book_Keyword);
        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public void UpdateKeywords(BookData dataSet)
        {
            // Tables are written in parent-to-child order, so inserted keywords and translations
            // reach the database before relation rows added in the same call. Update throws
            // DBConcurrencyException when a generated update or delete affects no row, and the
            // remaining tables are then left unwritten.
            mDaKeywords.Update(dataSet.Keywords);
            mDaKeywordTranslations.Update(dataSet.KeywordTranslations);
            mDaRelBookKeyword.Update(dataSet.Rel_Book_Keyword);
        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public void ReadAuthors(BookData dataSet)
        {
            // Fills only Authors. ReadBookData loads the book-author links, though UpdateAuthors
            // also writes them.
            mDaAuthors.Fill(dataSet.Authors);
        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public void UpdateAuthors(BookData dataSet)
        {
            // Authors go first, so links to new authors follow the rows they refer to.
            mDaAuthors.Update(dataSet.Authors);
            mDaRelBookAuthor.Update(dataSet.Rel_Book_Author);
        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public void ReadUsersAndOwners(BookData dataSet)
        {
            // Owners and users are filled before the rights and user-owner tables that refer to
            // them.
            mDaOwners.Fill(dataSet.Owners);
            mDaUsers.Fill(dataSet.Users);
            mDaUserRights.Fill(dataSet.UserRights);
            mDaRelUserOwner.Fill(dataSet.Rel_User_Owner);
        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public void UpdateUsers(BookData dataSet)
        {
            // Writes only users and their rights. Owner links go through UpdateOwners or
            // UpdateUserOwnerRelations.
            mDaUsers.Update(dataSet.Users);
            mDaUserRights.Update(dataSet.UserRights);
        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public void UpdateOwners(BookData dataSet)
        {
            // The user-owner table is written here as well, so owner changes and their links go
            // out together.
            mDaOwners.Update(dataSet.Owners);
            mDaRelUserOwner.Update(dataSet.Rel_User_Owner);
        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public void UpdateUserOwnerRelations(BookData dataSet)
        {
            // Writes just the link table, for changes that touch no owner or user row.
            mDaRelUserOwner.Update(dataSet.Rel_User_Owner);
        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public void ReadBookData(BookData dataSet)
        {
            // Books are filled first, then the three book link tables.
            mDaBooks.Fill(dataSet.Books);
            mDaRelBookAuthor.Fill(dataSet.Rel_Book_Author);
            mDaRelBookKeyword.Fill(dataSet.Rel_Book_Keyword);
            mDaRelBookLanguage.Fill(dataSet.Rel_Book_Language);
        }

        /// <summary>
        /// Implementation of IDataConnector interface.
        /// </summary>
        public void UpdateBookData(BookData dataSet)
        {
            // On success, each Update accepts the changes of the rows it wrote, so a repeated call
            // sends nothing. After an exception, the earlier tables are already written while the
            // later ones still hold their changes.
            mDaBooks.Update(dataSet.Books);
            mDaRelBookAuthor.Update(dataSet.Rel_Book_Author);
            mDaRelBookKeyword.Update(dataSet.Rel_Book_Keyword);
            mDaRelBookLanguage.Update(dataSet.Rel_Book_Language);
        }

        /// <summary>
        /// Implementation of the create DBParameter method, which is specific for a database type.
        /// </summary>
        protected override DbParameter CreateDBParameter(string parameterName, Type valueType, int size, string sourceColumn)
        {
            DbParameter result = null;
            // Dispatches on Type.Name, so the namespace is ignored. A nullable type such as int?,
            // whose Name is Nullable`1, falls through to default.
            switch (valueType.Name)
            {
                case "Boolean":
                    result = new MySqlParameter(parameterName, MySqlDbType.Bit, 0, sourceColumn);
                    break;
                case "Byte":
                    result = new MySqlParameter(parameterName, MySqlDbType.Byte, 0, sourceColumn);
                    break;
                case "Int32":
                    result = new MySqlParameter(parameterName, MySqlDbType.Int32, 0, sourceColumn);
                    break;
                case "String":
                    // Only strings pass the size on. The other cases pass 0 and ignore the size
                    // argument.
                    result = new MySqlParameter(parameterName, MySqlDbType.String, size, sourceColumn);
                    break;
                case "DateTime":
                    result = new MySqlParameter(parameterName, MySqlDbType.DateTime, 0, sourceColumn);
                    break;
                // Any other type, for example Int64 or Decimal, leaves result null, and that null
                // is returned as is.
                default:
                    break;
            }

            return result;
        }
    }

}
