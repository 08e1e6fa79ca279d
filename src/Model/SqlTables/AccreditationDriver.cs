namespace Manager.Model.SqlTables
{
    /// <summary>
    /// A driver's accreditation: the data as the driver typed it, the licence photos, and the
    /// manager's marks of which data the photos confirm.
    /// </summary>
    public class AccreditationDriver : Accreditation
    {
        public string Surname { get; set; }

        public string Name { get; set; }

        public string Middlename { get; set; }

        public string Phone1 { get; set; }

        public string Phone2 { get; set; }

        public byte[][] Licenses { get; set; }

        public bool SurnameEqual { get; set; }

        public bool NameEqual { get; set; }

        public bool MiddlenameEqual { get; set; }

        public bool Phone1Equal { get; set; }

        public bool Phone2Equal { get; set; }
    }
}
