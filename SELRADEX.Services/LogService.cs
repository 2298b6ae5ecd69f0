/*
 * Reads the most recent data import log rows by calling a stored procedure through a fresh
 * ServerEntities context and returns them as a list.
 */
#region USING DIRECTIVES...
using System.Collections.Generic;
using System.Linq;

using SELRADEX.ServerData;
#endregion

namespace SELRADEX.Services
{
    public class LogService
    {
        #region METHODS...

        #region [Get Last Updated Log]
        /// <summary>
        /// Purpose: Get the last data import log
        /// </summary>
        /// <returns>Success: tally_usp_last_data_import_log_Result<br/>Fail: Empty Set</returns>
        public static List<tally_usp_last_data_import_log_Result> GetLastUpdatedLog()
        {
            // Any failure, such as a connection or procedure error, yields an empty list, so
            // callers cannot tell an error apart from having no log rows.
            try
            {
                using (var db = new ServerEntities())
                {
                    var logs = db.tally_usp_last_data_import_log().AsEnumerable();
                    // ToList reads the rows before the using block disposes the context, so the
                    // caller's list does not depend on the closed connection.
                    return logs.ToList();
                }
            }
            catch { return new List<tally_usp_last_data_import_log_Result>(); }
        }
        #endregion [Get Last Updated Log]

        #endregion
    }
}
