/*
 * Shared enumerations for the data layer: connection results and states, author roles, content and
 * item kinds, and import results. Several enums give one numeric value a second name. Code using
 * either name compares equal, and a switch cannot have case labels for both names.
 */
using System.ComponentModel;
using System.Data;

namespace TELSAVEL.Bibliophil.Data
{
    /// <summary>
    /// The connectors return these codes. OK is zero and Unknown is fixed at 99, while the others
    /// count up from 1 to 6.
    /// </summary>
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

    /// <summary>
    /// Each alias below shares its value with one of the four stored roles, so Enum.ToString on
    /// such a value may return either name.
    /// </summary>
    public enum eAuthorType {
        PrimaryAuthorBook = 1,
        SecondaryAuthorBook = 2,
        PrimaryAuthorArticle = 3,
        SecondaryAuthorArticle = 4,
        // Namen, unter denen die Oberfläche dieselben Autorentypen verwendet
        Author = PrimaryAuthorBook,
        Book = PrimaryAuthorBook,
        BookAfter = SecondaryAuthorBook,
        Article = PrimaryAuthorArticle,
        ArticleAfter = SecondaryAuthorArticle,
        BookAuthor = PrimaryAuthorBook,
        BookEditor = SecondaryAuthorBook,
        ArticleAuthor = PrimaryAuthorArticle,
        ArticleEditor = SecondaryAuthorArticle,
        // Art eines neu angelegten Autors in der Autorenverwaltung (wird nicht gespeichert)
        Person = 10,
        Corporation = 11,
        Unclassified = 12
    }

    public enum ContentTypes {
        Book = 1,
        Article = 2,
        BookPart = 3
    }

    public enum eItemTypes {
        ContentType = 1,
        Category,
        MediaType,
        Language,
        Keyword
    }

    /// <summary>
    /// Results are grouped by number range: 1 to 3 for file layout, 11 and 12 for field values, and
    /// 21 to 26 for missing reference data.
    /// </summary>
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

        // Namen, unter denen der Importdialog dieselben Ergebnisse verwendet
        ColHeaderUnknown = FileErrorUnknownColumnName,
        ColTitleBookMissing = FileErrorMissingTitleColumn,
        WrongNumberOfFields = FileErrorWrongFieldCount,
        TitleMissing = DataErrorNoBookTitle,
        BooleanValueWrong = DataErrorNoBoolValue,
        FieldsMissing = DataErrorMissingContentType,
        LanguagesMissing = DataErrorMissingLanguage,
        KeywordsMissing = DataErrorMissingKeyword,
        AuthorsMissing = DataErrorNoAuthorFields,
        AuthorsNotFoundNewGenerated = DataErrorMissingAuthor,
        OwnerMissing = DataErrorMissingOwner,
    }
}
