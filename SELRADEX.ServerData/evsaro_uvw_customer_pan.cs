/*
 * Holds one row pairing a numeric Id with a PAN number string.
 */
namespace SELRADEX.ServerData
{
    using System.Data.Entity.Core.Objects.DataClasses;

    public class evsaro_uvw_customer_pan
    {
        public long Id { get; set; }
        public string PANNo { get; set; }
    }
}
