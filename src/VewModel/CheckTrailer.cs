using Manager.Model.SqlTables;

namespace Manager.VewModel
{
    /// <summary>
    /// Only DocumentType and Status are saved, since a trailer has no marks of its own.
    /// </summary>
    public class CheckTrailer : CheckAccreditation<AccreditationTrailer>
    {
        public CheckTrailer(AccreditationTrailer trailer)
            : base(trailer)
        {
        }
    }
}
