/*
 * Holds an ID, name, mobile number and a bare int Type for an executive, with no values listed for
 * Type.
 */
using System;

namespace SELRADEX.ServerData
{
    public class Executive
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public string MobileNo { get; set; }
        public int Type { get; set; }
    }
}
