using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace TELSAVEL.HelpLib
{
    /// <summary>
    /// Verwaltet die Sichtbarkeit der Hilfesymbole und die Hilfetexte in der eingestellten Sprache.
    /// Die Texte stehen je Sprache in AppData\Help_&lt;Sprache&gt;.xml neben dem bin-Verzeichnis.
    /// </summary>
    public static class HelpManagement
    {
        private static bool sHelpIconsVisible = true;
        private static string sLanguage = "DE";

        /// <summary>
        /// Wird ausgelöst, wenn sich die Sichtbarkeit der Hilfesymbole ändert.
        /// </summary>
        public static event EventHandler ChangeHelpIconsVisibiliy;

        public static bool HelpIconsVisible
        {
            get { return sHelpIconsVisible; }
            set
            {
                if (sHelpIconsVisible == value) return;
                sHelpIconsVisible = value;
                if (ChangeHelpIconsVisibiliy != null) ChangeHelpIconsVisibiliy(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Anzahl Tage, nach denen ausgeblendete Hilfesymbole wieder angezeigt werden.
        /// </summary>
        public static int HelpIconsResetInterval { get; set; }

        /// <summary>
        /// Zeigt die Hilfesymbole wieder an, wenn der letzte Besuch (yyyy-MM-dd) länger als das Intervall zurückliegt.
        /// </summary>
        public static void CheckHelpIconVisibility(string lastVisit)
        {
            DateTime lastVisitDate = DateTime.ParseExact(lastVisit, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            if ((DateTime.Today - lastVisitDate).TotalDays > HelpIconsResetInterval)
                HelpIconsVisible = true;
        }

        public static void SetLanguage(string languageCode)
        {
            sLanguage = languageCode;
        }

        /// <summary>
        /// Liefert den Hilfetext zu Formular und Hilfe-ID in der eingestellten Sprache oder null, wenn es keinen gibt.
        /// </summary>
        public static string GetHelpText(string formName, string helpID)
        {
            string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string fileName = Path.Combine(directory, "..", "AppData", "Help_" + sLanguage + ".xml");
            if (!File.Exists(fileName)) return null;

            XElement text = XDocument.Load(fileName).Root.Elements("Form")
                .Where(f => (string)f.Attribute("name") == formName)
                .Elements("Text").FirstOrDefault(t => (string)t.Attribute("id") == helpID);
            return text == null ? null : text.Value.Trim();
        }
    }
}
