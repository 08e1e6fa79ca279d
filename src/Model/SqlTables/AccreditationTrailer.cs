namespace Manager.Model.SqlTables
{
    /// <summary>
    /// Saved to a table named after this class; Number sorts the trailer list.
    /// </summary>
    public class AccreditationTrailer : Accreditation
    {
        public string Number { get; set; }
    }
}
