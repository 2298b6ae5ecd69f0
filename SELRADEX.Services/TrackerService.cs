/*
 * Records and reads per-form update stamps. Save inserts a new active row stamped with local time
 * and leaves earlier rows as they are, so one caption can collect many rows.
 * GetLastUpdateByCaption reads the newest of them and formats it for display.
 */
using System.Linq;
using SELRADEX.ServerData;
using System;

namespace SELRADEX.Services
{
    public class TrackerService
    {
        public static uplan_track_master Save(string FormCaption)
        {
            try
            {
                var Track = new uplan_track_master()
                {
                    FormName = FormCaption,
                    LastUpdateDate = DateTime.Now,
                    IsActive = true
                };
                using (var db = new ServerEntities())
                {
                    db.uplan_track_master.Add(Track);
                    db.SaveChanges();
                }

                return Track;
            }
            catch
            {
                // Any failure gives null instead of an exception, so callers must check the
                // result.
                return null;
            }
        }

        public static string GetLastUpdateByCaption(string FormCaption)
        {
            try
            {
                string LastUpdateTime = "not defined";

                using (var db = new ServerEntities())
                {
                    // With several active rows for one caption, the latest date wins.
                    var Track = db.uplan_track_master.Where(r => r.FormName == FormCaption && r.IsActive == true).OrderByDescending(r => r.LastUpdateDate).FirstOrDefault();
                    // A null date makes .Value throw, which the catch turns into "not defined".
                    // The "/" and "tt" follow the current culture, so 14:05:09 shows as 02:05:09
                    // PM under an English culture.
                    if (Track != null)
                        LastUpdateTime = Track.LastUpdateDate.Value.ToString("dd/MM/yyyy hh:mm:ss tt");
                }

                return LastUpdateTime;
            }
            catch
            {
                return "not defined";
            }
        }

    }
}
