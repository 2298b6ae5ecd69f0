/*
 * Entity Framework context that opens through the connection string named CommonEntities in the
 * application's configuration, and exposes a single set of rows.
 */
namespace SELRADEX.ServerData
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class CommonEntities : DbContext
    {
        public CommonEntities()
            : base("name=CommonEntities")
        {
        }
    
        /// <summary>
        /// Throws whenever EF calls this to build the model from code, so this context cannot be
        /// used that way.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// The only set on this context, so every query through it starts here.
        /// </summary>
        public DbSet<evsaro_uvw_customer_pan> evsaro_uvw_customer_pan { get; set; }
    }
}
