/*
 * Entity Framework context opened through the "PMAEntities" named connection string, exposing the
 * Users table as rows of the Users class below.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DataLayer
{
    public class PMAEntities : DbContext
    {
        public PMAEntities()
            : base("name=PMAEntities")
        {
        }

        /// <summary>
        /// Throwing here stops code-first model building, so this context works only with a model
        /// defined outside the class.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<Users> Users { get; set; }
    }

    public class Users
    {
        public int UserId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
