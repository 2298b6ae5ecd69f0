/*
 * Reports whether a PAN number exists in evsaro_uvw_customer_pan, matching case-insensitively by
 * upper-casing both sides. Any exception gives false, the same answer as no match.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Entity;
using SELRADEX.ServerData;

namespace SELRADEX.Services
{
    public class CommonService
    {
        public static bool IfExistingCustomerOfEvsaroSeeds(string PanNo)
        {
            try
            {
                using (CommonEntities context = new CommonEntities())
                {
                    var record = context.evsaro_uvw_customer_pan.Where(u => u.PANNo.ToUpper() == PanNo.ToUpper());
                    return (record.Count() > 0);
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
