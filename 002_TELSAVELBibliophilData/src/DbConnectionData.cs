/*
 * Holds four strings that describe one stored database connection: a description, a database type,
 * a host and the connection data. It writes these to and reads them from a DBConnection XML
 * element whose child elements carry the property names. Values are fixed after construction or
 * loading.
 */
using System.Xml;

namespace TELSAVEL.Bibliophil.Data
{
    public class DbConnectionData
    {
        #region c'tors

        /// <summary>
        /// Only CreateFromXml uses this, filling the properties one by one.
        /// </summary>
        private DbConnectionData()
        {
        }

        public DbConnectionData(string description, string dbtype, string host, string connectionData)
        {
            Description = description;
            DBtype = dbtype;
            Host = host;
            ConnectionData = connectionData;
        }

        #endregion

        #region properties

        public string Description
        {
            get;
            private set;
        }

        public string DBtype
        {
            get;
            private set;
        }

        public string Host
        {
            get;
            private set;
        }

        public string ConnectionData
        {
            get;
            private set;
        }

        #endregion

        #region object stuff

        public override string ToString()
        {
            // base.ToString() gives the type name, so this yields, for example, "Home
            // (TELSAVEL.Bibliophil.Data.DbConnectionData)".
            return Description + " (" + base.ToString() + ")";
        }
        #endregion

        #region Xml persistency

        /// <summary>
        /// Copies the text of each known child element into the matching property. Element names it
        /// does not know are skipped, and a property whose element is missing stays null. If an
        /// element appears twice, the later one wins.
        /// </summary>
        public static DbConnectionData CreateFromXml(XmlElement connection)
        {
            DbConnectionData data = new DbConnectionData();
            foreach (XmlElement node in connection.ChildNodes)
            {
                switch (node.Name)
                {
                    case "Description":
                        data.Description = node.InnerText;
                        break;
                    case "DBtype":
                        data.DBtype = node.InnerText;
                        break;
                    case "Host":
                        data.Host = node.InnerText;
                        break;
                    case "ConnectionData":
                        data.ConnectionData = node.InnerText;
                        break;
                    default:
                        break;
                }
            }
            return data;
        }

        /// <summary>
        /// Creates the element in doc but does not attach it. The caller must append the returned
        /// element where it belongs.
        /// </summary>
        public XmlElement WriteToXml(XmlDocument doc)
        {
            XmlElement root = doc.CreateElement("DBConnection");

            XmlElement node = doc.CreateElement("Description");
            node.InnerText = Description;
            root.AppendChild(node);

            node = doc.CreateElement("DBtype");
            node.InnerText = DBtype;
            root.AppendChild(node);

            node = doc.CreateElement("Host");
            node.InnerText = Host;
            root.AppendChild(node);

            node = doc.CreateElement("ConnectionData");
            node.InnerText = ConnectionData;
            root.AppendChild(node);

            return root;
        }

        #endregion
    }
}
