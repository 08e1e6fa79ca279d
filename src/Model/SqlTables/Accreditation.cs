namespace Manager.Model.SqlTables
{
    public enum AccreditationStatus
    {
        New = 0,
        Confirmed = 1,
        Waiting = 2
    }

    /// <summary>
    /// What every accreditation row has: the manager's pick of document type (-1 none) and its
    /// status.
    /// </summary>
    public abstract class Accreditation
    {
        public int Id { get; set; }

        public int DocumentType { get; set; }

        public AccreditationStatus Status { get; set; }
    }
}
