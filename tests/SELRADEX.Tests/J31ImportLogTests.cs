/*
 * Inserts three Tally import log rows, two uploads for one company and one for another, and checks
 * that LogService returns one row per company carrying its latest XML upload date.
 */
using System.Linq;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    [Collection("Database")]
    public class J31ImportLogTests
    {
        [Fact]
        public void J31_the_last_upload_of_each_tally_company_is_shown()
        {
            // The tag suffixes company IDs and names so only this test's rows are picked out of
            // the shared table.
            var t = Accounts.Tag();
            const string sql = "INSERT INTO tally_import_log (TallyCompanyID, Name, YearRange, XmlUploadDate, TallyUploadDate) VALUES (@c, @n, '2031-2032', @x, @x)";
            DatabaseFixture.Execute(sql, ("@c", "A" + t), ("@n", "Depot " + t), ("@x", "2031-06-01 10:00:00"));
            DatabaseFixture.Execute(sql, ("@c", "A" + t), ("@n", "Depot " + t), ("@x", "2031-06-02 10:00:00"));
            DatabaseFixture.Execute(sql, ("@c", "B" + t), ("@n", "Plant " + t), ("@x", "2031-05-30 09:00:00"));

            var logs = LogService.GetLastUpdatedLog().Where(l => l.Name.EndsWith(t)).ToList();
            Assert.Equal(new[] { ("Depot " + t, "2031-06-02 10:00:00"), ("Plant " + t, "2031-05-30 09:00:00") }, logs.Select(l => (l.Name, l.XmlUploadDate)));
        }
    }
}
