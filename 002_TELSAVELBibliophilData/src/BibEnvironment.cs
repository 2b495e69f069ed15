/*
 * Gives static, process-wide access to the current user, a shared log and the program's
 * directories, which are found from the running assembly's location or from the configuration.
 */
using TELSAVEL.BaseLib;
using System.Configuration;
using System.Reflection;

namespace TELSAVEL.Bibliophil.Data
{
    public class BibEnvironment
    {
        private const string cUserDataDirectory = @"..\UserData";

        public static User CurrentUser { get; set; }

        public static SimpleLog Logger { get; set; }

        public static string RootDirectory
        {
            get
            {
                // The parent of the assembly's folder: an assembly in C:\App\bin gives C:\App.
                string directory = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                directory = System.IO.Path.Combine(directory, "..");
                directory = System.IO.Path.GetFullPath(directory);
                return directory;
            }
        }

        public static string AppDataDirectory
        {
            get
            {
                string directory = System.IO.Path.Combine(RootDirectory, "AppData");
                return directory;
            }
        }

        public static string UserDataDirectory
        {
            get
            {
                // GetFullPath resolves a relative setting, including the default, against the
                // process working directory, not RootDirectory.
                string directory = ConfigurationManager.AppSettings["UserData"];
                if (string.IsNullOrEmpty(directory))
                    directory = cUserDataDirectory;
                directory = System.IO.Path.GetFullPath(directory);
                return directory;
            }
        }
    }
}
