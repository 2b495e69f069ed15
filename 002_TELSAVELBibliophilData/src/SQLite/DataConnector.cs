using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Text;
using TELSAVEL.BaseLib;

namespace TELSAVEL.Bibliophil.Data.SQLite
{
	/// <summary>
	/// Diese Klasse dient der Verbindung zur Quelle: SQLite
	/// </summary>
	public class DataConnector : DataConnectorBase, IDataConnector, IDisposable
	{
		#region members.
		private SimpleLog mLogger;
		private SQLiteConnection mConnection;
		private string mConnectionString;
		private SQLiteDataAdapter mDaKeywords;
		private SQLiteCommandBuilder mCmdBuilderKeywords;
		private SQLiteDataAdapter mDaKeywordTranslations;
		private SQLiteCommandBuilder mCmdBuilderKeywordTranslations;
		private SQLiteDataAdapter mDaAuthors;
		private SQLiteCommandBuilder mCmdBuilderAuthors;
		private SQLiteDataAdapter mDaOwners;
		private SQLiteCommandBuilder mCmdBuilderOwners;
		private SQLiteDataAdapter mDaUsers;
		private SQLiteCommandBuilder mCmdBuilderUsers;
		private SQLiteDataAdapter mDaUserRights;
		private SQLiteCommandBuilder mCmdBuilderUserRights;
		private SQLiteDataAdapter mDaRelUserOwner;
		private SQLiteCommandBuilder mCmdBuilderRelUserOwner;
		private SQLiteDataAdapter mDaBooks;
		private SQLiteCommandBuilder mCmdBuilderBooks;
		private SQLiteDataAdapter mDaRelBookAuthor;
		private SQLiteCommandBuilder mCmdBuilderRelBookAuthor;
		private SQLiteDataAdapter mDaRelBookKeyword;
		private SQLiteCommandBuilder mCmdBuilderRelBookKeyword;
		private SQLiteDataAdapter mDaRelBookLanguage;
		private SQLiteCommandBuilder mCmdBuilderRelBookLanguage;
		#endregion members.

		#region private constants
		/// <summary>
		/// <para>Der Name der Datei, in der die SQL Skripte zum Anlegen einer leeren Datenbank abgelegt sind.</para>
		/// <para>Dies Dateiname wird an den Pfad der Datei angehängt, in der sich die Skripte zur Datenbankstruktur befinden.</para>
		/// </summary>
		private const string cCreationFileName = "CreateBibliophilDB_SQLite.sql";
		#endregion private constants

		#region private construction

		/// <summary>
		/// Dieser Konstruktur ist nicht erlaubt, da die Instanz einen logger benötigt.
		/// </summary>
		private DataConnector()
		{ }
		#endregion private construction

		#region public construction

		/// <summary>
		/// Dieser Konstruktor ist der Grundkonstruktor, der immer gerufen werden muss.
		/// </summary>
		/// <param name="logger"></param>
		public DataConnector(SimpleLog logger)
			: this()
		{
			// Logging is used in every error path, so a missing logger is rejected at
			// construction.
			if (logger == null)
				throw new ArgumentNullException("logger", "The logger instance must not be null.");

			this.mLogger = logger;
		}
		#endregion public construction

		#region Dispose

		public void Dispose()
		{
			if (mConnection != null)
				mConnection.Dispose();

			// Setting the field to null makes repeated Dispose calls harmless.
			mConnection = null;
		}

		#endregion Dispose

		#region IDataconnector
		/// <summary>
		/// Es wird eine Verbindung zur Datenbank aufgebaut. Benutzer und Passwort werden nicht verwendet.
		/// </summary>
		/// <param name="host"></param>
		/// <param name="connectionKey"></param>
		/// <param name="accessKey"></param>
		/// <returns></returns>
		public ErrorCodes ConnectToDB(string host, string connectionKey, string accessKey)
		{
			// The user and password are passed as empty strings. The four-argument overload
			// ignores them, and the host as well.
			return ConnectToDB(host, connectionKey, "", "");
		}
		/// <summary>
		/// <para>Es wird eine Verbindung zur Datenbank aufgebaut.</para>
		/// <para>Der Parameter database muss angegeben werden, dient aber nur dem Zweck die Signatur der Methode konform zu halten.</para>
		/// <para>Da es sich um eine SQLite Datenbank handelt, darf der übergebene Name keine Pfadinfromationen enthalten.</para>
		/// </summary>
		/// <param name="host">die Angabe des Hosts (wird ignoriert, Dummy).</param>
		/// <param name="database">da SQLite eine Datei nutzt, enthält der Parameter den Namen der Datenbank. Die Datenbank wird im Benutzerdatenverzeichnis erstellt.</param>
		/// <param name="user">der Datenbankbenutzer (wird ignoriert, Dummy).</param>
		/// <param name="pw">das Passwort des Datenbankbenutzers (wird ignoriert, Dummy).</param>
		/// <returns>ErrorCodes.OK bei Erfolg, sonst den Fehlercode.</returns>
		public ErrorCodes ConnectToDB(string host, string database, string user, string pw)
		{
			// An empty name would combine to the directory path itself, so it is rejected before
			// building the path.
			if (string.IsNullOrWhiteSpace(database))
				throw new ArgumentException("The databse name must nut be null or empty or consisting of only whitespace characters.", "database");

			//Die Datenbank wird immer in das Benutzerdatenverzeichnis geschrieben.
			database = Path.Combine(BibEnvironment.UserDataDirectory, database);
			// The path is placed in the connection string unquoted. A ";" in the name would split
			// it into further keywords.
			this.mConnectionString = @"Data Source=" + database + ";Version=3;";

			bool createDatabaseNow = false;
			string creationFileName;
			ErrorCodes errorCode = ErrorCodes.DataBaseNotReachable;
			string errorText = "Fehler beim Verbinden mit der Datenbank.";
			try
			{
				// The file's existence is checked before Open, because opening an SQLite
				// connection creates a missing file. After Open this check could no longer tell a
				// new database from an existing one.
				if (!File.Exists(database))
				{
					createDatabaseNow = true;
					// While the database is being created, a failure is reported as a creation
					// error. The catch then deletes only the file created by this call.
					errorCode = ErrorCodes.DataBaseCreateError;
					errorText = "Fehler beim Erstellen der Datenbank.";
				}
				this.mConnection = new SQLiteConnection(this.mConnectionString);
				// Open and Close at once only test that the file can be opened. Open also creates
				// the empty file when needed. The adapters open the connection themselves later.
				this.mConnection.Open();
				this.mConnection.Close();
				if (createDatabaseNow)
				{
					creationFileName = BibEnvironment.AppDataDirectory;
					creationFileName = Path.Combine(creationFileName, cCreationFileName);

					CreateSqliteDatabase(creationFileName, this.mConnectionString, this.mConnection);
				}
				// From here on, any failure is a connection error again. An existing database file
				// must not be deleted when adapter setup fails.
				errorCode = ErrorCodes.DataBaseNotReachable;
				errorText = "Fehler beim Verbinden mit der Datenbank.";

				//Adapter einrichten
				CreateDataAdapters();

				errorCode = ErrorCodes.OK;
			}
			catch (Exception ex)
			{
				mLogger.Log(errorText, ex);
				// Only the creation path deletes the file. A failed connection to an existing
				// database leaves it untouched.
				if (errorCode == ErrorCodes.DataBaseCreateError)
					//evtl. vorhandene, teilweise erstellte Datenbankdatei wieder löschen.
					if (File.Exists(database))
						File.Delete(database);
			}
			// Exceptions are logged and turned into an error code, never rethrown. Callers must
			// check the result.
			return errorCode;
		}

		/// <summary>
		/// Die Datenadapter und SQL-Builder für die einzelnen Datentabellen werden angelegt.
		/// Enthält keine Fehlerbehandlung.
		/// </summary>
		private void CreateDataAdapters()
		{
			// Each command builder is created after its adapter has its select command. The
			// builder derives insert, update and delete statements from that select. An adapter
			// without a builder has no write commands for Update.
			this.mDaKeywords = new SQLiteDataAdapter();
			CreateKeywordsAdapter(this.mDaKeywords, this.mConnection);
			this.mCmdBuilderKeywords = new SQLiteCommandBuilder(this.mDaKeywords);

			this.mDaKeywordTranslations = new SQLiteDataAdapter();
			CreateKeywordTranslationsAdapter(this.mDaKeywordTranslations, this.mConnection);
			this.mCmdBuilderKeywordTranslations = new SQLiteCommandBuilder(this.mDaKeywordTranslations);

			this.mDaAuthors = new SQLiteDataAdapter();
			CreateAuthorsAdapter(this.mDaAuthors, this.mConnection);
			this.mCmdBuilderAuthors = new SQLiteCommandBuilder(this.mDaAuthors);

			this.mDaOwners = new SQLiteDataAdapter();
			CreateOwnersAdapter(this.mDaOwners, this.mConnection);
			this.mCmdBuilderOwners = new SQLiteCommandBuilder(this.mDaOwners);

			this.mDaUsers = new SQLiteDataAdapter();
			CreateUsersAdapter(this.mDaUsers, this.mConnection);
			this.mCmdBuilderUsers = new SQLiteCommandBuilder(this.mDaUsers);

			this.mDaUserRights = new SQLiteDataAdapter();
			CreateUserRightsAdapter(this.mDaUserRights, this.mConnection);
			this.mCmdBuilderUserRights = new SQLiteCommandBuilder(this.mDaUserRights);

			this.mDaRelUserOwner = new SQLiteDataAdapter();
			// Relation tables use the generic adapter, keyed by the two entity names. Book–author
			// relations have their own adapter.
			CreateRelTableAdapter(this.mDaRelUserOwner, this.mConnection, "user", "owner");
			this.mCmdBuilderRelUserOwner = new SQLiteCommandBuilder(this.mDaRelUserOwner);

			this.mDaBooks = new SQLiteDataAdapter();
			CreateBooksAdapter(this.mDaBooks, this.mConnection);
			this.mCmdBuilderBooks = new SQLiteCommandBuilder(this.mDaBooks);

			this.mDaRelBookAuthor = new SQLiteDataAdapter();
			CreateRelBookAuthorAdapter(this.mDaRelBookAuthor, this.mConnection);
			this.mCmdBuilderRelBookAuthor = new SQLiteCommandBuilder(this.mDaRelBookAuthor);

			this.mDaRelBookKeyword = new SQLiteDataAdapter();
			CreateRelTableAdapter(this.mDaRelBookKeyword, this.mConnection, "book", "keyword");
			this.mCmdBuilderRelBookKeyword = new SQLiteCommandBuilder(this.mDaRelBookKeyword);

			this.mDaRelBookLanguage = new SQLiteDataAdapter();
			CreateRelTableAdapter(this.mDaRelBookLanguage, this.mConnection, "book", "language");
			this.mCmdBuilderRelBookLanguage = new SQLiteCommandBuilder(this.mDaRelBookLanguage);

			// Updates and deletes find their row by the primary key alone: the database sets creationDate and changeDate itself,
			// so the values in the DataSet never equal the stored ones.
			foreach (SQLiteCommandBuilder builder in new SQLiteCommandBuilder[] { this.mCmdBuilderKeywords, this.mCmdBuilderKeywordTranslations, this.mCmdBuilderAuthors, this.mCmdBuilderOwners, this.mCmdBuilderUsers, this.mCmdBuilderUserRights, this.mCmdBuilderRelUserOwner, this.mCmdBuilderBooks, this.mCmdBuilderRelBookAuthor, this.mCmdBuilderRelBookKeyword, this.mCmdBuilderRelBookLanguage })
				builder.ConflictOption = System.Data.ConflictOption.OverwriteChanges;
		}

		/// <summary>
		/// Die Datenbankverbindung wird getrennt.
		/// </summary>
		public void DisConnectFromDB()
		{
			if (this.mConnection != null)
				this.mConnection.Close();
			// Dispose also nulls the connection, so later calls to read or update still hold
			// adapters bound to the disposed connection.
			this.Dispose();
		}

		/// <summary>
		/// liest die aktuelle Version der Datenbank aus.
		/// </summary>
		/// <returns></returns>
		public string ReadVersion()
		{
			// A temporary adapter is enough for one-off reads, and it is disposed right after use.
			using (SQLiteDataAdapter da = new SQLiteDataAdapter())
			{
				return ReadVersion(da, this.mConnection);
			}
		}

		/// <summary>
		/// Informationen zur Anwendung werden aus der Datenbank gelesen.
		///</summary>
		/// <param name="dataSet"></param>
		public void ReadApplicationData(ApplicationData dataSet)
		{
			using (SQLiteDataAdapter da = new SQLiteDataAdapter())
			{
				ReadApplicationData(dataSet, da, this.mConnection);
			}
		}

		/// <summary>
		/// Die Basisdaten werden aus der Datenbank gelesen.
		/// </summary>
		/// <param name="dataSet">Das zu Befüllende Datenset</param>
		public void ReadBaseData(BookData dataSet)
		{
			using (SQLiteDataAdapter da = new SQLiteDataAdapter())
			{
				ReadBaseData(dataSet, da, this.mConnection);
			}
		}

		/// <summary>
		/// Die Daten für die Klassifizierung werden vollständig aus der Datenbank gelesen.
		/// </summary>
		/// <param name="dataSet">Das zu Befüllende Datenset</param>
		public void ReadKeywords(BookData dataSet)
		{
			// Each adapter must already exist, so ConnectToDB has to have returned OK. Otherwise
			// these fields are null.
			this.mDaKeywords.Fill(dataSet.Keywords);
			this.mDaKeywordTranslations.Fill(dataSet.KeywordTranslations);
			this.mDaRelBookKeyword.Fill(dataSet.Rel_Book_Keyword);
		}

		/// <summary>
		/// Die Daten für die Klassifizierung werden vollständig in die Datenbank geschrieben.
		/// </summary>
		/// <param name="dataSet">Das zu sichernde Datenset</param>
		public void UpdateKeywords(BookData dataSet)
		{
			// Keywords are saved before their translations and book relations, so new parent rows
			// exist before rows that refer to them.
			this.mDaKeywords.Update(dataSet.Keywords);
			this.mDaKeywordTranslations.Update(dataSet.KeywordTranslations);
			this.mDaRelBookKeyword.Update(dataSet.Rel_Book_Keyword);
		}

		/// <summary>
		/// Die Daten für die Autoren werden aus der Datenbank gelesen.
		/// </summary>
		/// <param name="dataSet">Das zu Befüllende Datenset</param>
		public void ReadAuthors(BookData dataSet)
		{
			this.mDaAuthors.Fill(dataSet.Authors);
		}

		/// <summary>
		/// Die Daten für die Autoren werden in die Datenbank geschrieben.
		/// </summary>
		/// <param name="dataSet">Das zu sichernde Datenset</param>
		public void UpdateAuthors(BookData dataSet)
		{
			this.mDaAuthors.Update(dataSet.Authors);
		}

		/// <summary>
		/// Alle Verwaltungsdaten und deren Verknüpfungen werden gelesen.
		/// </summary>
		/// <param name="dataSet">Das zu Befüllende Datenset</param>
		public void ReadUsersAndOwners(BookData dataSet)
		{
			// Owners and users are read before rights and relations, which refer to them.
			this.mDaOwners.Fill(dataSet.Owners);
			this.mDaUsers.Fill(dataSet.Users);
			this.mDaUserRights.Fill(dataSet.UserRights);
			this.mDaRelUserOwner.Fill(dataSet.Rel_User_Owner);
		}

		/// <summary>
		/// Die Datenbenutzer und deren Rechte werden in die Datenbank geschrieben.
		/// </summary>
		/// <param name="dataSet">Das zu sichernde Datenset</param>
		public void UpdateUsers(BookData dataSet)
		{
			this.mDaUsers.Update(dataSet.Users);
			this.mDaUserRights.Update(dataSet.UserRights);
		}

		/// <summary>
		/// Die Datenbesitzer und deren Verknüpfungen zu den Benutzern werden in die Datenbank geschrieben.
		/// </summary>
		/// <param name="dataSet">Das zu sichernde Datenset</param>
		public void UpdateOwners(BookData dataSet)
		{
			this.mDaOwners.Update(dataSet.Owners);
			this.mDaRelUserOwner.Update(dataSet.Rel_User_Owner);
		}

		/// <summary>
		/// Die Verknüpfungen zwischen Benutzern und Datenbesitzern werden in die Datenbank geschrieben.
		/// </summary>
		/// <param name="dataSet">Das zu sichernde Datenset</param>
		public void UpdateUserOwnerRelations(BookData dataSet)
		{
			// This writes the same table as the second step of UpdateOwners.
			this.mDaRelUserOwner.Update(dataSet.Rel_User_Owner);
		}

		/// <summary>
		/// Die Daten für die gespeicherten Bücher werden aus der Datenbank gelesen.
		/// </summary>
		/// <param name="dataSet">Das zu Befüllende Datenset</param>
		public void ReadBookData(BookData dataSet)
		{
			this.mDaBooks.Fill(dataSet.Books);
			this.mDaRelBookAuthor.Fill(dataSet.Rel_Book_Author);
			// Book–keyword relations are also filled by ReadKeywords. Calling both fills the same
			// table twice, and Fill merges rows by primary key if the table has one.
			this.mDaRelBookKeyword.Fill(dataSet.Rel_Book_Keyword);
			this.mDaRelBookLanguage.Fill(dataSet.Rel_Book_Language);
		}

		/// <summary>
		/// Die Daten für die gespeicherten Bücher werden in die Datenbank geschrieben.
		/// </summary>
		/// <param name="dataSet">Das zu sichernde Datenset</param>
		public void UpdateBookData(BookData dataSet)
		{
			// Books are written before the relation tables that point to them. The order matters
			// for inserts, but deletes of parents run before child deletes.
			this.mDaBooks.Update(dataSet.Books);
			this.mDaRelBookAuthor.Update(dataSet.Rel_Book_Author);
			this.mDaRelBookKeyword.Update(dataSet.Rel_Book_Keyword);
			this.mDaRelBookLanguage.Update(dataSet.Rel_Book_Language);
		}
		#endregion IDataconnector

		#region DataConnectorBase-Methoden

		/// <summary>
		/// Diese Methode erstellt firmenspezifische Datanbankparameter
		/// </summary>
		/// <param name="parameterName">Der Name des parameters</param>
		/// <param name="valueType">der Datentyp des Wertes</param>
		/// <param name="size">bei Strings, die maximal zu berücksichtigende Länge</param>
		/// <param name="sourceColumn">der Quellspatenname aus der Datenquelle</param>
		/// <returns>ein firmenspeziifscher Datenbankparameter mit den Eigenschaften</returns>
		protected override DbParameter CreateDBParameter(string parameterName, Type valueType, int size, string sourceColumn)
		{
			DbParameter retval = null;
			// The switch is on the short type name. Any type not listed yields null, which the
			// caller receives unchanged.
			switch (valueType.Name)
			{
				case "Boolean":
					retval = new SQLiteParameter(parameterName, DbType.Boolean, 0, sourceColumn);
					break;
				case "Byte":
					retval = new SQLiteParameter(parameterName, DbType.Byte, 0, sourceColumn);
					break;
				case "Int32":
					retval = new SQLiteParameter(parameterName, DbType.Int32, 0, sourceColumn);
					break;
				case "String":
					// The size is used only for strings. All other types pass 0, so no length
					// limit applies to them.
					retval = new SQLiteParameter(parameterName, DbType.String, size, sourceColumn);
					break;
				case "DateTime":
					retval = new SQLiteParameter(parameterName, DbType.DateTime, 0, sourceColumn);
					break;
			}
			return retval;
		}
		#endregion DataConnectorBase-Methoden

		#region Sonstige-Methoden
		/// <summary>
		/// Legt die Datenbankstruktur anhand der Skriptdatei neu an.
		/// Enthält keine Fehlerbehandlung.
		/// </summary>
		/// <param name="creationFileName">Der vollständige Pfad zur Datei mit den Anweisungen, die für den Datenserver jeweils notwendig sind.</param>
		/// <param name="connectionString">Der ConnectionString für das Object</param>
		/// <param name="sqLiteConnection">Das Verbindungsobjekt, das zum Anlegen der Datenbankstruktur verwendet werden soll.</param>
		internal void CreateSqliteDatabase(string creationFileName, string connectionString, SQLiteConnection sqLiteConnection)
		{
			string command = "";
			if (!File.Exists(creationFileName))
				throw new FileNotFoundException("Database could not be created. Script '" + creationFileName + "' is missing");

			// When no connection is given, a new one is built from the connection string. It is
			// closed below but never disposed.
			if (sqLiteConnection == null)
				sqLiteConnection = new SQLiteConnection(connectionString);

			if (sqLiteConnection.State != System.Data.ConnectionState.Open)
				sqLiteConnection.Open();

			string[] lines = File.ReadAllLines(creationFileName, Encoding.UTF8);

			using (SQLiteCommand cmd = new SQLiteCommand(sqLiteConnection))
			{
				try
				{
					foreach (string line in lines)
					{
						if (string.IsNullOrEmpty(line))
							continue;

						// Only whole comment lines are skipped. A "--" after code on the same line
						// stays in the command text.
						if (line.StartsWith("--"))
							continue;

						// Any line starting with "EOF" ends the script, so everything after it is
						// ignored.
						if (line.StartsWith("EOF"))
							break;

						// Each line is trimmed and appended with no separator, so a statement
						// spanning lines is glued together: "CREATE TABLE x (" plus "id INTEGER"
						// becomes "CREATE TABLE x (id INTEGER". Split lines must break only where
						// tokens may touch without a space.
						command += line.Trim();
						// A statement runs only once the accumulated text ends with ";". Text
						// after the last ";" in the script is never executed.
						if (command.EndsWith(";"))
						{
							cmd.CommandText = command;
							cmd.ExecuteNonQuery();
							command = "";
						}
					}
				}
				catch (Exception ex)
				{
					// The partly collected statement is logged so the failing command can be seen.
					// The exception is then passed on to the caller, whose catch deletes the new
					// database file.
					mLogger.Log("Fehler beim Erstellen der Datenbank.\nSQL command:\n" + command);
					throw ex;
				}
				finally
				{
					// The connection is always closed here, even on success. This holds whether it
					// was passed in or created locally, so callers must not expect it to stay
					// open.
					sqLiteConnection.Close();
				}
			}
		}
		#endregion Sonstige-Methoden
	}

}
