/*
 * Entity Framework context for the UserTable set, connected through the "UserModel" connection
 * string, with no extra model rules.
 */
namespace Tugas_APL.Controllers
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class UserModel : DbContext
    {
        public UserModel()
            : base("name=UserModel")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
        }
    
        public virtual DbSet<UserTable> UserTable { get; set; }
    }
}
