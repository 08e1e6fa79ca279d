using Manager.Model.SqlTables;

namespace Manager.VewModel
{
    /// <summary>
    /// The manager compares the driver's typed data with the licence photos and marks what agrees.
    /// </summary>
    public class CheckDriver : CheckAccreditation<AccreditationDriver>
    {
        private int _page;

        public CheckDriver(AccreditationDriver driver)
            : base(driver, "SurnameEqual", "NameEqual", "MiddlenameEqual", "Phone1Equal", "Phone2Equal")
        {
        }

        /// <summary>
        /// The licence photo shown; null when the driver sent none.
        /// </summary>
        public byte[] License => Row.Licenses?.Length > 0 ? Row.Licenses[_page] : null;

        public void ListToLeft()
        {
            Turn(_page - 1);
        }

        public void ListToRight()
        {
            Turn(_page + 1);
        }

        public void SetSurnameEqual()
        {
            Change(driver => driver.SurnameEqual = true);
        }

        public void SetNameEqual()
        {
            Change(driver => driver.NameEqual = true);
        }

        public void SetMiddlenameEqual()
        {
            Change(driver => driver.MiddlenameEqual = true);
        }

        public void SetPhone1Equal()
        {
            Change(driver => driver.Phone1Equal = true);
        }

        public void SetPhone2Equal()
        {
            Change(driver => driver.Phone2Equal = true);
        }

        /// <summary>
        /// Stops at either end of the photos.
        /// </summary>
        private void Turn(int page)
        {
            if (page < 0 || page >= (Row.Licenses?.Length ?? 0))
                return;
            _page = page;
            OnPropertyChanged(nameof(License));
        }
    }
}
