namespace Manager.Model.SqlTables
{
    public class AccreditationTruck : Accreditation
    {
        public string Number { get; set; }

        /// <summary>
        /// The manager's pick of trailer type, -1 none.
        /// </summary>
        public int TrailerType { get; set; }
    }
}
