using Manager.Model.SqlTables;

namespace Manager.VewModel
{
    public class CheckTrailer : CheckAccreditation<AccreditationTrailer>
    {
        public CheckTrailer(AccreditationTrailer trailer)
            : base(trailer)
        {
        }

        /// <summary>
        /// The name CheckTrailerWindow calls for NewDocumentType.
        /// </summary>
        public void NewCocumentType(int index)
        {
            NewDocumentType(index);
        }
    }
}
