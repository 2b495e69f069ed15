/*
 * Data exception that holds the names of the affected data and of the missing item, both as
 * properties and as entries in the exception's Data dictionary.
 */
using System.Data;

namespace TELSAVEL.Bibliophil.Data
{
    public class MissingDataException : DataException
    {
        public MissingDataException(string message, string affectedData, string missingData) : base(message)
        {
            this.AffectedData = affectedData;
            this.Data.Add("AffectedData", affectedData);

            this.MissingData = missingData;
            this.Data.Add("MissingData", missingData);
        }

        public string AffectedData { get; private set; }
        public string MissingData { get; private set; }
    }
}
