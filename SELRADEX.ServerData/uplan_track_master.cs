/*
 * Carries one form entry with its last update time and an active flag.
 */
using System;

namespace SELRADEX.ServerData
{
    public class uplan_track_master
    {
        public long ID { get; set; }
        public string FormName { get; set; }
        public Nullable<System.DateTime> LastUpdateDate { get; set; }
        public bool IsActive { get; set; }
    }
}
