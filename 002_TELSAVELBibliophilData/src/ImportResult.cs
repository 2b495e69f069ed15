/*
 * Immutable outcome of importing one input line. It holds a result code, whether the whole import
 * should stop, and the line number. Depending on the constructor used, it also holds the expected
 * and found field counts, or a text.
 */
namespace TELSAVEL.Bibliophil.Data
{
    public class ImportResult
    {
        #region c'tors

        /// <summary>
        /// The base constructor sets both counts to 0 and Text to empty. The other constructors
        /// chain to it and then set only their extra values.
        /// </summary>
        public ImportResult(eImpoirtResult result, bool cancelImport, int lineNr)
        {
            Result = result;
            CancelImport = cancelImport;
            LineNr = lineNr;
            ExpectedFieldCount = 0;
            FoundFieldCount = 0;
            Text = string.Empty;
        }

        public ImportResult(eImpoirtResult result, bool cancelImport, int lineNr, int expFieldCount, int foundFiedCount) :
            this(result, cancelImport, lineNr)
        {
            ExpectedFieldCount = expFieldCount;
            FoundFieldCount = foundFiedCount;
            Text = string.Empty;
        }

        /// <summary>
        /// Used when a message or offending text fits better than field counts. The counts stay 0.
        /// </summary>
        public ImportResult(eImpoirtResult result, bool cancelImport, int lineNr, string text) :
            this(result, cancelImport, lineNr)
        {
            ExpectedFieldCount = 0;
            FoundFieldCount = 0;
            Text = text;
        }

        #endregion

        #region properties
        
        public eImpoirtResult Result
        {
            get;
            private set;
        }

        public bool CancelImport
        {
            get;
            private set;
        }

        public int LineNr
        {
            get;
            private set;
        }

        public int ExpectedFieldCount
        {
            get;
            private set;
        }

        public int FoundFieldCount
        {
            get;
            private set;
        }

        public string Text
        {
            get;
            private set;
        }

        #endregion
    }
}
