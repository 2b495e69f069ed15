using System.ComponentModel;
using System.Data;

namespace TELSAVEL.Bibliophil.Data
{
    public enum ErrorCodes
    {
        OK = 0,
        DataBaseNotReachable,
        WrongDataBaseAccessKey,
        DataBaseCreateError,
        AuthentificationError,
        BaseDataError,
        WrongVersionError,
        Unknown = 99
    }

    public enum ConnectionState
    {
        NotConnected = 0,
        Connecting = 0x01,
        Connected = 0x02,
        ReadingData = 0x03,
        WritingData = 0x04,
        Error = 0x10
    }

    public enum eAuthorType {
        PrimaryAuthorBook = 1,
        SecondaryAuthorBook = 2,
        PrimaryAuthorArticle = 3,
        SecondaryAuthorArticle = 4
    }

    public enum eItemTypes {
        ContentType = 1,
        Category,
        MediaType,
        Language,
        Keyword
    }

    public enum eImpoirtResult {
        OK = 0,

        FileErrorUnknownColumnName = 1,
        FileErrorMissingTitleColumn,
        FileErrorWrongFieldCount,

        DataErrorNoBookTitle = 11,
        DataErrorNoBoolValue,        

        DataErrorMissingContentType = 21,
        DataErrorMissingLanguage,
        DataErrorMissingKeyword,
        DataErrorNoAuthorFields,
        DataErrorMissingAuthor,
        DataErrorMissingOwner,
    }
}
