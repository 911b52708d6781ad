/*
 * Migration configuration for SutEntities that adds nothing to its base Configuration.
 */
using TELLAREX.Shared.DB.Model;
using Shared.Migrations;

namespace TELLAREX.Shared.Migrations
{
    internal sealed class GTSutConfiguration : Configuration<SutEntities>
    {
        public GTSutConfiguration()
        {

        }
    }
}
