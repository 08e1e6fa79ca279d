using System.Collections.Generic;
using GMap.NET;
using Manager.Model.SqlTables;
using Manager.VewModel;
using Xunit;

namespace Manager.Tests
{
    public class RequestProcessorTests
    {
        [Fact]
        public void PointsLoadAndSavedMovesReadBack()
        {
            var request = Db.Add<Request>(new {LoadLat = 45.0, LoadLng = 37.46, UnloadLat = 55.75, UnloadLng = 37.62});
            var processor = new RequestProcessor(request.Id);
            var changed = new List<string>();
            processor.PropertyChanged += (sender, args) => changed.Add(args.PropertyName);

            processor.Load();

            // Load raises exactly two notices, with the load point first.
            Assert.Equal(new[] {"LoadPosition", "UnloadPosition"}, changed);
            // The points are compared exactly, so the columns must give back the doubles as
            // written.
            Assert.Equal(new PointLatLng(45, 37.46), processor.LoadPosition);
            Assert.Equal(new PointLatLng(55.75, 37.62), processor.UnloadPosition);

            processor.LoadPosition = new PointLatLng(44.5, 38);
            processor.UnloadPosition = new PointLatLng(56, 38.5);
            processor.Save();
            // A new processor reads from the database, not from the first processor's fields.
            var again = new RequestProcessor(request.Id);
            again.Load();

            Assert.Equal(new PointLatLng(44.5, 38), again.LoadPosition);
            Assert.Equal(new PointLatLng(56, 38.5), again.UnloadPosition);
        }
    }
}
