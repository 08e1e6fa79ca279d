using Manager.Model.SqlTables;
using Manager.VewModel;
using Xunit;

namespace Manager.Tests
{
    public class CheckTests
    {
        private static AccreditationDriver NewDriver(byte[][] licenses = null)
        {
            // Only these columns are set. DocumentType, Status and the marks take the table's
            // defaults.
            return Db.Add<AccreditationDriver>(new {Surname = "Иванов", Name = "Иван", Licenses = licenses});
        }

        [Fact]
        public void DriverConfirmSavesTheMarksSetAndClearsTheUnsavedChange()
        {
            var check = new CheckDriver(NewDriver());
            // This assert holds only while the table's default DocumentType is -1, the window's
            // "no type".
            check.NewDocumentType(-1);
            Assert.False(check.CheckSave());

            check.SetSurnameEqual();
            check.SetPhone2Equal();
            check.NewDocumentType(1);
            Assert.True(check.CheckSave());
            check.Confirm();

            Assert.False(check.CheckSave());
            var saved = Db.Find<AccreditationDriver>(check.Row.Id);
            Assert.True(saved.SurnameEqual);
            // NameEqual was never set, which shows that only the marks set are saved as true.
            Assert.False(saved.NameEqual);
            Assert.True(saved.Phone2Equal);
            Assert.Equal(1, saved.DocumentType);
            Assert.Equal(AccreditationStatus.Confirmed, saved.Status);
        }

        [Fact]
        public void DriverWaitKeepsTheRowWaitingAndDeleteRemovesIt()
        {
            var check = new CheckDriver(NewDriver());
            check.SetNameEqual();
            check.Wait();

            Assert.False(check.CheckSave());
            var saved = Db.Find<AccreditationDriver>(check.Row.Id);
            Assert.True(saved.NameEqual);
            Assert.Equal(AccreditationStatus.Waiting, saved.Status);

            // Delete uses Row.Id, which Add read back through RETURNING.
            check.Delete();
            Assert.Null(Db.Find<AccreditationDriver>(check.Row.Id));
        }

        [Fact]
        public void DriverPhotosStopAtBothEnds()
        {
            var check = new CheckDriver(NewDriver(new[] {new byte[] {1}, new byte[] {2}}));
            // Left from the first photo stays on it.
            check.ListToLeft();
            Assert.Equal(new byte[] {1}, check.License);
            check.ListToRight();
            // The second step right is past the end, so it is ignored.
            check.ListToRight();
            Assert.Equal(new byte[] {2}, check.License);

            var none = new CheckDriver(NewDriver());
            // With no photos, a turn must neither throw nor show a photo.
            none.ListToRight();
            Assert.Null(none.License);
        }

        [Fact]
        public void TruckConfirmSavesBothTypes()
        {
            var check = new CheckTruck(Db.Add<AccreditationTruck>(new {Number = "А123ВС77"}));
            check.NewTrailerType(2);
            check.NewDocumentType(0);
            Assert.True(check.CheckSave());
            check.Confirm();

            Assert.False(check.CheckSave());
            var saved = Db.Find<AccreditationTruck>(check.Row.Id);
            Assert.Equal(2, saved.TrailerType);
            Assert.Equal(0, saved.DocumentType);
            Assert.Equal(AccreditationStatus.Confirmed, saved.Status);
        }

        [Fact]
        public void TruckWaitKeepsTheRowWaitingAndDeleteRemovesIt()
        {
            var check = new CheckTruck(Db.Add<AccreditationTruck>(new {Number = "В456ОР50"}));
            // Wait with no change still writes the status.
            check.Wait();
            Assert.Equal(AccreditationStatus.Waiting, Db.Find<AccreditationTruck>(check.Row.Id).Status);

            check.Delete();
            Assert.Null(Db.Find<AccreditationTruck>(check.Row.Id));
        }

        [Fact]
        public void TrailerConfirmSavesTheTypeAndDeleteRemovesTheRow()
        {
            var check = new CheckTrailer(Db.Add<AccreditationTrailer>(new {Number = "АА123477"}));
            check.NewDocumentType(1);
            check.Confirm();

            var saved = Db.Find<AccreditationTrailer>(check.Row.Id);
            Assert.Equal(1, saved.DocumentType);
            Assert.Equal(AccreditationStatus.Confirmed, saved.Status);

            check.Delete();
            Assert.Null(Db.Find<AccreditationTrailer>(check.Row.Id));
        }
    }
}
