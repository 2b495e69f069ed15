/*
 * Declares the operations for connecting to a database and for moving data between it and the
 * application and book DataSets. Read methods fill tables of the DataSet passed in, and update
 * methods write that DataSet's pending changes back.
 */
namespace TELSAVEL.Bibliophil.Data
{
    internal interface IDataConnector
    {
        ErrorCodes ConnectToDB(string host, string connectionKey, string accessKey);
        ErrorCodes ConnectToDB(string host, string database, string user, string pw);
        void DisConnectFromDB();
        string ReadVersion();
        void ReadApplicationData(ApplicationData dataSet);
        void ReadBaseData(BookData dataSet);
        void ReadKeywords(BookData dataSet);
        void UpdateKeywords(BookData dataSet);
        void ReadAuthors(BookData dataSet);
        void UpdateAuthors(BookData dataSet);
        void ReadUsersAndOwners(BookData dataSet);
        void UpdateUsers(BookData dataSet);
        void UpdateOwners(BookData dataSet);
        void UpdateUserOwnerRelations(BookData dataSet);
        void ReadBookData(BookData dataSet);
        void UpdateBookData(BookData dataSet);
    }

}
