using System.Linq;
using Manager.Model.SqlTables;
using Manager.VewModel;
using Xunit;

namespace Manager.Tests
{
    public class MainProcessorTests
    {
        [Fact]
        public void LoadListsRequestsAndTheAccreditationsNotConfirmed()
        {
            // Status is left out, so this row takes the table's default, which the test expects is
            // not Confirmed.
            var fresh = Db.Add<AccreditationDriver>(new {Surname = "Иванов", Name = "Иван"});
            // These numbers follow AccreditationStatus: 2 is Waiting and 1 is Confirmed.
            var waiting = Db.Add<AccreditationDriver>(new {Surname = "Петров", Name = "Пётр", Status = 2});
            var confirmed = Db.Add<AccreditationDriver>(new {Surname = "Сидоров", Name = "Сидор", Status = 1});
            var request = Db.Add<Request>(new {LoadLat = 45.0, LoadLng = 37.46, UnloadLat = 55.75, UnloadLng = 37.62});

            var processor = new MainProcessor();
            processor.Load();

            var drivers = processor.Drivers.Select(d => d.Id).ToList();
            // This checks Contains rather than equality, since the database may hold rows from
            // other tests.
            Assert.Contains(fresh.Id, drivers);
            Assert.Contains(waiting.Id, drivers);
            Assert.DoesNotContain(confirmed.Id, drivers);
            Assert.Contains(request.Id, processor.Requests.Select(r => r.Id));
        }
    }
}
