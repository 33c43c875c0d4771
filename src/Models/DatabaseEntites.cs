/*
 * Entity Framework context bound to the DatabaseEntites connection string. OnModelCreating throws,
 * so the model must come from existing mapping, not code-first conventions.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace University_Hub.Models
{
    public partial class DatabaseEntites : DbContext
    {
        public DatabaseEntites()
            : base("name=DatabaseEntites")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<user> users { get; set; }
           public DbSet<university> universities { get; set; }
        public DbSet<comment> comments { get; set; }
        
    }
}
