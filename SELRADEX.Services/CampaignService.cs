/*
 * Lists campaign headers and flips their active flag, and each call uses its own short-lived
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;
using System.Data.Entity.Core.Objects;

namespace SELRADEX.Services
{
    public class CampaignService
    {
        public static List<sampark_campaign_header> GetAll()
        {
            try
            {
                using (ServerEntities ctx = new ServerEntities())
                {
                    // Include loads the linked employee row in the same query, so it can still be
                    // used after the context is disposed; the highest campaign numbers come first.
                    return ctx.sampark_campaign_header.Include("selradex_employee_master").OrderByDescending(o => o.CampaignNo).ToList<sampark_campaign_header>();
                }
            }
            catch
            {
                return new List<sampark_campaign_header>();
            }
        }

        public static sampark_campaign_header DeleteOrRestore(Int64 ID)
        {
            try
            {
                using (ServerEntities ctx = new ServerEntities())
                {
                    var campaign = ctx.sampark_campaign_header.FirstOrDefault(u => u.ID == ID);
                    // Toggles the flag rather than setting it, so a second call restores the
                    // campaign; a missing ID throws here, and the caller receives null.
                    campaign.IsActive = !campaign.IsActive;
                    ctx.SaveChanges();
                    return campaign;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
