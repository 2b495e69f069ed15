/*
 * Keeps the application's settings in memory and saves them as an XML file named Bibliophil.config
 * in the UserData folder under the root directory. ReadConfiguration loads database connections,
 * the last login, the main table column layout and general options into the properties, and
 * WriteConfiguration rebuilds the whole file from them. Help icon settings are not held here but
 * in static HelpManagement members: the constructor resets them, reading overwrites them and
 * writing reads them back. UpdateConfigurationToV090 moves files from a legacy Data folder into
 * the user data directory and then deletes that folder. ColumnSettings holds one column's
 * visibility and width, keyed by column name.
 */
using TELSAVEL.BaseLib;
using TELSAVEL.HelpLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;


namespace TELSAVEL.Bibliophil.Data
{
    /// <summary>
    /// Represents the application configuration with all relevant settings.
    /// </summary>
    public class Configuration
    {
        // Directory and file name of the configuration file.
        private const string cConfigDir = "UserData";
        private const string cConfigFileName = "Bibliophil.config";

        /// <summary>
        /// Filled by ReadConfiguration and written back by WriteConfiguration; a column name that
        /// appears twice in the file reuses one entry, so its later values win.
        /// </summary>
        private Dictionary<string, ColumnSettings> mMainTableColumnsSettings;  // Settings of table columns in the main view (key is the column's name)


        /// <summary>
        /// Constructs a new Configuration.
        /// </summary>
        public Configuration()
        {
            mMainTableColumnsSettings = new Dictionary<string, ColumnSettings>();
            DBConnectionDataList = new List<DbConnectionData>();

            // These are static members, so creating a Configuration resets the help icon settings
            // for the whole application before any file is read; the values here apply when the
            // file or its Options entries are absent.
            HelpManagement.HelpIconsVisible = true;
            HelpManagement.HelpIconsResetInterval = 30;
        }


        /// <summary>
        /// Gets the list of all database connections from this configuration.
        /// </summary>
        public List<DbConnectionData> DBConnectionDataList { get; }


        /// <summary>
        /// Gets or sets the information whether to show the welcome screen when starting the application.
        /// </summary>
        public bool ShowWelcomeScreen { get; set; } = true;


        /// <summary>
        /// Gets or sets a list of all supported application languages.
        /// </summary>
        public IList<ValueItem<string>> SupportedLanguages { get; set; }


        /// <summary>
        /// Gets or sets the code for the application language.
        /// </summary>
        public string ApplicationLanguage { get; set; } = "DE";


        /// <summary>
        /// Gets the last database login.
        /// </summary>
        public string LastLoginDB { get; set; }


        /// <summary>
        /// Gets the last user login.
        /// </summary>
        public string LastLoginUser { get; set; }


        /// <summary>
        /// Gets the dictionary of all main table column settings.
        /// </summary>
        public Dictionary<string, ColumnSettings> MainTableColumnsSettings { get { return mMainTableColumnsSettings; } }


        /// <summary>
        /// Reads the current configuration from file.
        /// </summary>
        public void ReadConfiguration()
        {
            // The file is RootDirectory/UserData/Bibliophil.config; when it does not exist the
            // method returns at once and every property keeps its constructor or initializer
            // default, and CheckHelpIconVisibility is not called.
            string lFilename = Path.Combine(BibEnvironment.RootDirectory, cConfigDir);
            lFilename = Path.Combine(lFilename, cConfigFileName);
            if (!File.Exists(lFilename)) return;

            XmlDocument lDocument;
            XmlElement lDocumentRoot, lDBConnections, lColumnSettings, lOptionElement;
            XmlNodeList lNodeList, lColumnList;
            string lTextValue, lColumnName;
            string lLastVisit = "2000-01-01";
            lDocument = new XmlDocument();
            // With no resolver, no external resources such as DTDs or entities are fetched while
            // the file is parsed.
            lDocument.XmlResolver = null;
            lDocument.Load(lFilename);

            // The root element must be named Configuration and must contain a DBConnections
            // element, because both results are used below without a null check.
            lDocumentRoot = lDocument.SelectSingleNode("Configuration") as XmlElement;

            // Read DB connections
            lDBConnections = lDocumentRoot.SelectSingleNode("DBConnections") as XmlElement;
            lNodeList = lDBConnections.SelectNodes("DBConnection");
            // Each DBConnection element is turned into an object by DbConnectionData.CreateFromXml
            // and appended to DBConnectionDataList, which is not cleared first.
            foreach (XmlElement lConnectionElement in lNodeList)
            {
                DbConnectionData lConnData = DbConnectionData.CreateFromXml(lConnectionElement);
                DBConnectionDataList.Add(lConnData);
            }

            // Read login settings
            lOptionElement = lDocumentRoot.SelectSingleNode("LastLogin") as XmlElement;
            // Three layouts are handled: LastLogin with Database and User children, LastLogin
            // holding only text, and no LastLogin at all; both login properties end up set in
            // every case.
            if (lOptionElement != null)
            {
                XmlElement lSubOptionElement = lOptionElement.SelectSingleNode("Database") as XmlElement;
                if (lSubOptionElement != null)
                {
                    // LastLogin element exists with Database and User sub-elements
                    LastLoginDB = lSubOptionElement.InnerText;
                    lSubOptionElement = lOptionElement.SelectSingleNode("User") as XmlElement;
                    LastLoginUser = lSubOptionElement.InnerText;
                }
                else
                {
                    // LastLogin element exists without sub-elements (old format/before v.0.9.0)
                    LastLoginDB = string.Empty;
                    // In the text-only layout the element's own text is the user name and no
                    // database is known, so LastLoginDB is empty.
                    LastLoginUser = lOptionElement.InnerText;
                }
            }
            else
            {
                // No LastLogin element available
                LastLoginDB = string.Empty;
                LastLoginUser = string.Empty;
            }

            // Read main table settings
            lColumnSettings = lDocumentRoot.SelectSingleNode("MainTableColumnsSettings") as XmlElement;
            if (lColumnSettings != null)
            {
                lColumnList = lColumnSettings.SelectNodes("Column");
                foreach (XmlElement lColumn in lColumnList)
                {
                    // The first attribute is taken as the column name; WriteConfiguration gives
                    // each Column exactly one attribute, Name, so files it wrote match this.
                    lColumnName = lColumn.Attributes[0].Value;
                    // A new ColumnSettings is created only for an unseen name, so a duplicate
                    // Column element updates the existing entry instead of failing on Add.
                    if (!mMainTableColumnsSettings.ContainsKey(lColumnName))
                        mMainTableColumnsSettings.Add(lColumnName, new ColumnSettings(lColumnName));
                    lOptionElement = lColumn.SelectSingleNode("Visible") as XmlElement;
                    // Every Column needs both a Visible and a Width child. Convert.ToBoolean
                    // accepts "True" or "False" in any letter case, which matches what
                    // bool.ToString writes.
                    mMainTableColumnsSettings[lColumnName].Visible = Convert.ToBoolean(lOptionElement.InnerText);
                    lOptionElement = lColumn.SelectSingleNode("Width") as XmlElement;
                    mMainTableColumnsSettings[lColumnName].Width = Convert.ToInt32(lOptionElement.InnerText);
                }
            }

            // Read general options
            lOptionElement = lDocumentRoot.SelectSingleNode("Options") as XmlElement;
            if (lOptionElement != null)
            {
                XmlElement lSubOptionElement = lOptionElement.SelectSingleNode("ShowWelcomeScreen") as XmlElement;
                if (lSubOptionElement != null)
                {
                    lTextValue = lSubOptionElement.InnerText;
                    if (!string.IsNullOrWhiteSpace(lTextValue))
                    {
                        // Any non-blank text other than "false" in any case turns the screen on;
                        // for example "no" gives true. Blank text keeps the current value.
                        ShowWelcomeScreen = (lTextValue.ToLower() == "false" ? false : true);
                    }
                }

                lSubOptionElement = lOptionElement.SelectSingleNode("ShowHelpIcons") as XmlElement;
                if (lSubOptionElement != null)
                {
                    lTextValue = lSubOptionElement.InnerText;
                    if (!string.IsNullOrWhiteSpace(lTextValue))
                    {
                        // The same rule as for ShowWelcomeScreen, except that the result goes to
                        // the static HelpManagement setting.
                        HelpManagement.HelpIconsVisible = (lTextValue.ToLower() == "false" ? false : true);
                    }
                }

                lSubOptionElement = lOptionElement.SelectSingleNode("HelpIconsResetInterval") as XmlElement;
                if (lSubOptionElement != null)
                {
                    lTextValue = lSubOptionElement.InnerText;
                    if (!string.IsNullOrWhiteSpace(lTextValue))
                    {
                        // The text must be an integer such as "30"; a missing or blank entry keeps
                        // the value set in the constructor.
                        HelpManagement.HelpIconsResetInterval = Convert.ToInt32(lTextValue);
                    }
                }

                // The date read here stays in lLastVisit and is passed to
                // HelpManagement.CheckHelpIconVisibility after all options are read; without a
                // usable entry it stays "2000-01-01".
                lSubOptionElement = lOptionElement.SelectSingleNode("LastVisit") as XmlElement;
                if (lSubOptionElement != null)
                {
                    lTextValue = lSubOptionElement.InnerText;
                    if (!string.IsNullOrWhiteSpace(lTextValue))
                    {
                        lLastVisit = lTextValue;
                    }
                }

                lSubOptionElement = lOptionElement.SelectSingleNode("ApplicationLanguage") as XmlElement;
                if (lSubOptionElement != null)
                {
                    lTextValue = lSubOptionElement.InnerText;
                    if (!string.IsNullOrWhiteSpace(lTextValue))
                    {
                        // A missing or blank entry keeps the initializer value "DE".
                        ApplicationLanguage = lTextValue;
                    }
                }
            }

            // Check if help icons can be shown
            HelpManagement.CheckHelpIconVisibility(lLastVisit);
        }


        /// <summary>
        /// Writes the current configuration to file.
        /// </summary>
        public void WriteConfiguration()
        {
            // The path is built the same way as in ReadConfiguration. Save replaces the file as a
            // whole, so its entire content is regenerated from the current state.
            string lFilename = Path.Combine(BibEnvironment.RootDirectory, cConfigDir);
            lFilename = Path.Combine(lFilename, cConfigFileName);

            XmlDocument lXmlDoc = new XmlDocument();
            // The declaration states version 1.0, UTF-8 encoding and standalone="yes".
            lXmlDoc.AppendChild(lXmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes"));

            XmlElement lDocumentRoot = lXmlDoc.CreateElement("Configuration");
            lXmlDoc.AppendChild(lDocumentRoot);

            // Write DB connections
            XmlElement lDBConnections = lXmlDoc.CreateElement("DBConnections");
            lDocumentRoot.AppendChild(lDBConnections);
            XmlElement lConnectionData;
            foreach (DbConnectionData lDBC in DBConnectionDataList)
            {
                // Each connection builds its own element from lXmlDoc, so the element belongs to
                // this document and can be appended.
                lConnectionData = lDBC.WriteToXml(lXmlDoc);
                lDBConnections.AppendChild(lConnectionData);
            }

            // Write login settings
            XmlElement lOptionElement = lXmlDoc.CreateElement("LastLogin");
            // The Database/User layout is always written, so a file read in the text-only
            // LastLogin layout is saved in the new layout.
            XmlElement lSubOptionElement = lXmlDoc.CreateElement("Database");
            lSubOptionElement.InnerText = LastLoginDB;
            lOptionElement.AppendChild(lSubOptionElement);
            lSubOptionElement = lXmlDoc.CreateElement("User");
            lSubOptionElement.InnerText = LastLoginUser;
            lOptionElement.AppendChild(lSubOptionElement);
            lDocumentRoot.AppendChild(lOptionElement);

            // Write main table settings
            if (mMainTableColumnsSettings.Count > 0)
            {
                // The section is written only when at least one column is known; when it is
                // absent, ReadConfiguration leaves the dictionary unchanged.
                XmlElement lColumnSettings = lXmlDoc.CreateElement("MainTableColumnsSettings");
                lDocumentRoot.AppendChild(lColumnSettings);

                XmlElement lColumn;
                XmlAttribute lAttribute;
                foreach (ColumnSettings lCs in mMainTableColumnsSettings.Values)
                {
                    lColumn = lXmlDoc.CreateElement("Column");
                    lAttribute = lXmlDoc.CreateAttribute("Name");
                    lAttribute.Value = lCs.ColumnName;
                    lColumn.Attributes.Append(lAttribute);

                    lOptionElement = lXmlDoc.CreateElement("Visible");
                    // bool.ToString gives "True" or "False" and int.ToString gives digits, the
                    // forms that the Convert calls in ReadConfiguration parse back.
                    lOptionElement.InnerText = lCs.Visible.ToString();
                    lColumn.AppendChild(lOptionElement);

                    lOptionElement = lXmlDoc.CreateElement("Width");
                    lOptionElement.InnerText = lCs.Width.ToString();
                    lColumn.AppendChild(lOptionElement);

                    lColumnSettings.AppendChild(lColumn);
                }
            }

            // Write general options
            lOptionElement = lXmlDoc.CreateElement("Options");

            lSubOptionElement = lXmlDoc.CreateElement("ShowWelcomeScreen");
            // The reader checks only for "false" in any case, so the "False" written here reads
            // back as false.
            lSubOptionElement.InnerText = ShowWelcomeScreen.ToString();
            lOptionElement.AppendChild(lSubOptionElement);

            lSubOptionElement = lXmlDoc.CreateElement("ShowHelpIcons");
            lSubOptionElement.InnerText = HelpManagement.HelpIconsVisible.ToString();
            lOptionElement.AppendChild(lSubOptionElement);

            lSubOptionElement = lXmlDoc.CreateElement("HelpIconsResetInterval");
            lSubOptionElement.InnerText = HelpManagement.HelpIconsResetInterval.ToString();
            lOptionElement.AppendChild(lSubOptionElement);

            lSubOptionElement = lXmlDoc.CreateElement("LastVisit");
            // LastVisit always records the day of saving rather than the value that was read; a
            // save followed by a read on the next day hands yesterday's date to
            // CheckHelpIconVisibility.
            lSubOptionElement.InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            lOptionElement.AppendChild(lSubOptionElement);

            lSubOptionElement = lXmlDoc.CreateElement("ApplicationLanguage");
            lSubOptionElement.InnerText = ApplicationLanguage;
            lOptionElement.AppendChild(lSubOptionElement);

            lDocumentRoot.AppendChild(lOptionElement);

            // Save document
            lXmlDoc.Save(lFilename);
        }


        /// <summary>
        /// Updates the configuration to the data storage structure of version 0.9.0
        /// </summary>
        public void UpdateConfigurationToV090()
        {
            // Determine new configuration directory
            string lConfigDir = BibEnvironment.UserDataDirectory;
            // The target directory is created first so the copies and moves below have a
            // destination.
            if (!Directory.Exists(lConfigDir)) Directory.CreateDirectory(lConfigDir);

            // Determine old configuration directory
            string lLegacyConfigDir = Path.Combine(BibEnvironment.RootDirectory, "Data");
            // The legacy path is made absolute, so a relative RootDirectory still points to one
            // fixed folder.
            lLegacyConfigDir = Path.GetFullPath(lLegacyConfigDir);

            // The whole migration runs only while the legacy Data folder exists; once it is
            // deleted at the end, later calls do nothing.
            if (Directory.Exists(lLegacyConfigDir))
            {
                // Move files
                BibEnvironment.Logger.Log("Datenverzeichnis 'Data' der Version 0.8.x gefunden. Führe Update auf die Ordnerstruktur für Version 0.9.0 durch.");
                BibEnvironment.Logger.Log("Verschiebe alte Logdateien.");

                // Logging
                const string cLogFileName = "Bibliophil.log";
                FileInfo lFileInfo = new FileInfo(Path.Combine(lLegacyConfigDir, cLogFileName));
                // Archived logs are moved only when the current log Bibliophil.log exists in the
                // legacy folder.
                if (lFileInfo.Exists)
                {
                    // Move and rename all log files
                    for (int i = 8; i > 0; i--)
                    {
                        // Each archive number goes up by one in the new folder: legacy
                        // Bibliophil.log.3 becomes Bibliophil.log.4 and .8 becomes .9. A copy with
                        // overwrite followed by a delete moves the file even when the target name
                        // already exists.
                        if (File.Exists(Path.Combine(lLegacyConfigDir, cLogFileName + "." + i.ToString())))
                        {
                            File.Copy(Path.Combine(lLegacyConfigDir, cLogFileName + "." + i.ToString()), Path.Combine(lConfigDir, cLogFileName + "." + (i + 1).ToString()), true);
                            File.Delete(Path.Combine(lLegacyConfigDir, cLogFileName + "." + i.ToString()));
                        }
                    }

                    // Move current log as first saved log
                    lFileInfo.CopyTo(Path.Combine(lConfigDir, cLogFileName + ".1"), true);
                    // After the archives move up, the current log fills the freed number 1.
                    lFileInfo.Delete();
                }

                // Configuration
                BibEnvironment.Logger.Log("Verschiebe Konfigurationsdatei.");

                lFileInfo = new FileInfo(Path.Combine(lLegacyConfigDir, cConfigFileName));
                if (lFileInfo.Exists)
                {
                    // Move configuration file
                    lFileInfo.CopyTo(Path.Combine(lConfigDir, cConfigFileName), true);
                    // Copying with overwrite and then deleting replaces any configuration file
                    // that already exists in the new folder.
                    lFileInfo.Delete();
                }

                // sqlite data
                BibEnvironment.Logger.Log("Verschiebe SQLite-Datenbanken.");

                // Only *.sqlite files directly inside the legacy folder are matched.
                // Directory.Move also moves single files and keeps the file name, but unlike the
                // copies above it does not overwrite a file of the same name.
                string[] lSqliteDBs = Directory.GetFiles(lLegacyConfigDir, "*.sqlite");
                if (lSqliteDBs != null)
                {
                    string lFn;
                    foreach (string lFile in lSqliteDBs)
                    {
                        lFn = Path.GetFileName(lFile);
                        Directory.Move(lFile, Path.Combine(lConfigDir, lFn));
                    }
                }

                // Remove directory
                BibEnvironment.Logger.Log("Lösche Verzeichnis.");
                // The recursive delete removes the legacy folder together with any files that were
                // not moved.
                Directory.Delete(lLegacyConfigDir, true);

                BibEnvironment.Logger.Log("Update abgeschlossen.");
            }
        }
    }


    /// <summary>
    /// Stores the settings of a single column in the main table.
    /// </summary>
    public class ColumnSettings
    {
        /// <summary>
        /// Creates new instance.
        /// </summary>
        private ColumnSettings()
        { }

        /// <summary>
        /// Creates new instance with a specific column name.
        /// </summary>
        public ColumnSettings(string columnName)
        {
            // The name can only be set through this constructor; Visible and Width stay false and
            // 0 until they are assigned.
            ColumnName = columnName;
        }

        /// <summary>
        /// Gets or sets the information whether the column should be visible in the main view.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Gets or sets the width of the column in the main view.
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// The column's name.
        /// </summary>
        public string ColumnName { get; private set; }

    }
}
