using App_SolidWorks.DApp.SolidWorks.Enums;
using Database.Model.Templates.System;
using Shared.Enums.SUT;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{

    [Table("TblSYSTEMSWX")]
    public sealed class GTTblSwxSystemEnv : IGTSwxSystemEnvs
    {
        [NonSerialized]
        private GTSwxSystemEnvsAspect _swxSystemEnvsAspect;

        public override bool Equals(object obj)
        {
            // Any IGTSwxSystemEnvs implementation can compare equal, not just this class; null
            // yields false.
            if (!(obj is IGTSwxSystemEnvs sys))
            {
                return false;
            }

            return this.AsInterface().Id == sys.Id;
        }
        /// <summary>
        /// Hash uses only Id, matching Equals, so equal records share a bucket; Id must not change
        /// while the record sits in a hashed collection.
        /// </summary>
        public override int GetHashCode() => this.AsInterface().Id.GetHashCode();
    }
}
