using System.Collections.Generic;
using GARDENOR.Shared.DB;
using Shared.DApp.Generic;

namespace GARDENOR.Core
{
    /// <summary>
    /// The stage's projects, one entry a project, as the configurator's lists show them.
    /// </summary>
    public class GTProjectRegistry : List<IGTGenericProject>
    {
        /// <summary>
        /// Fills the registry anew from the stage's database.
        /// </summary>
        public void Fetch()
        {
            Clear();
            AddRange(GTDataBase.GetInstance().GetProjects());
        }
    }
}
