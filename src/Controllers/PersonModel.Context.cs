/*
 * Entity Framework context for PersonTable, connected through the "PersonModel" connection string,
 * with gender mapped to a fixed-length column.
 */
namespace Tugas_APL.Controllers
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class PersonModel : DbContext
    {
        public PersonModel()
            : base("name=PersonModel")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Together with StringLength(10) on gender, this makes the column a fixed-length
            // string of 10.
            modelBuilder.Entity<PersonTable>()
                .Property(e => e.gender)
                .IsFixedLength();
        }
    
        public virtual DbSet<PersonTable> PersonTable { get; set; }
    }
}
