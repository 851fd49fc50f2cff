/*
 * Entity Framework context for PositionTable, connected through the "PositionModel" connection
 * string and using the default mapping with no extra rules.
 */
namespace Tugas_APL.Controllers
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class PositionModel : DbContext
    {
        public PositionModel()
            : base("name=PositionModel")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
        }
    
        public virtual DbSet<PositionTable> PositionTable { get; set; }
    }
}
