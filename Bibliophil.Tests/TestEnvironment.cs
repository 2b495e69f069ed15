using System;
using System.IO;
using System.Linq;
using TELSAVEL.BaseLib;
using TELSAVEL.Bibliophil.Data;

namespace TELSAVEL.Bibliophil.Tests
{
    /// <summary>
    /// Run layout of the tests: the output folder is bin, its parent holds AppData and UserData as in the program's run root.
    /// </summary>
    internal static class TestEnvironment
    {
        public const string MySqlHost = "localhost";
        public const string MySqlDatabase = "bibliophil_test";
        public const string MySqlUser = "bibliophil";
        public const string MySqlPassword = "bibliophil";

        static TestEnvironment()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Directory.CreateDirectory(BibEnvironment.UserDataDirectory);
            Log = new SimpleLog(BibEnvironment.UserDataDirectory, "Tests.log");
            BibEnvironment.Logger = Log;
        }

        public static SimpleLog Log { get; private set; }

        /// <summary>
        /// A configuration with one new SQLite connection (the file does not exist yet) and the controllers the program makes.
        /// </summary>
        public static BookDataController NewSqlite(out UserController userController, out Configuration configuration)
        {
            configuration = new Configuration();
            configuration.DBConnectionDataList.Add(new DbConnectionData("Test", "SQLite", "", "test-" + Guid.NewGuid().ToString("N") + ".sqlite"));
            BookDataController controller = new BookDataController(Log, configuration);
            userController = new UserController(controller);
            return controller;
        }

        /// <summary>
        /// The logon as the logon dialog runs it: connect, base data, translations, users, password, books, current user.
        /// </summary>
        public static bool Logon(BookDataController controller, UserController userController, string displayName, string password, string accessKey = "")
        {
            Assert(controller.ConnectToDB(0, accessKey) == ErrorCodes.OK, "connect");
            controller.ReadBaseDataFromDB();
            Assert(controller.CheckTranslations() == "", "translations");
            controller.ReadUserData();
            BookData.UsersRow user = controller.Users.Cast<BookData.UsersRow>().FirstOrDefault(u => !u.Deleted && u.DisplayName == displayName);
            if (user == null || !UserController.CheckPassword(password, user.Password))
                return false;
            controller.ReadBookDataFromDB();
            userController.CurrentUser = new User(user);
            BibEnvironment.CurrentUser = userController.CurrentUser;
            return true;
        }

        private static void Assert(bool condition, string step)
        {
            if (!condition) throw new InvalidOperationException("logon step failed: " + step);
        }
    }
}
