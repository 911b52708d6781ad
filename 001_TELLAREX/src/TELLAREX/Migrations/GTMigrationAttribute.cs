/*
 * Records an author and a target version string besides the migration number and transaction
 * behaviour, which pass unchanged to FluentMigrator's MigrationAttribute.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    public class GTMigrationAttribute : MigrationAttribute
    {
        public string Author { get; }
        public string TargetVersion { get; }
        public GTMigrationAttribute(string author, string targetVersion, int version, TransactionBehavior transaction = TransactionBehavior.Default) : base(version, transaction)
        {
            this.Author = author;
            this.TargetVersion = targetVersion;
        }
    
    }
}
