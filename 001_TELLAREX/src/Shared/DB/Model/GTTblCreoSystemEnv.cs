    using Entities;
    using Shared.Enums.SUT;
    using Database.Model.System;
    using Entities.Model.Templates.System;
    using Api.Enums.SUT;
    using CreoApp.Install.Enum;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Datenbanktabelle TblSYSTEMCREO.
    /// </summary>
    [Database.Model.Templates.System.GTCreoSystemEnvsAspect()]
    [Table("TblSYSTEMCREO")]
    public sealed class GTTblCreoSystemEnv
    {
        /// <summary>
        /// Gleicher Schlüssel?
        /// </summary>
        /// <param name="obj">Vergleichsobjekt</param>
        /// <returns>Vergleichsergebnis.</returns>
        public override bool Equals(object obj)
        {
            // Equality accepts any IGTCreoSystemEnvs, not just this class, so a record equals
            // another implementation with the same Id. The interface is reached through
            // AsInterface because the aspect supplies Id.
            if (!(obj is Database.Model.Templates.System.IGTCreoSystemEnvs sysEnv))
                return false;
            return this.AsInterface().Id == sysEnv.Id;
        }

        /// <summary>
        /// Hashcode.
        /// </summary>
        /// <returns>Hashcode.</returns>
        public override int GetHashCode()
        {
            // The hash uses only Id, matching Equals. Changing Id while the record sits in a hash
            // set or dictionary makes it unfindable there.
            return this.AsInterface().Id.GetHashCode();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GTTblCreoSystemEnv"/> class.
        /// </summary>
        public GTTblCreoSystemEnv()
        {
        }
    }
}
