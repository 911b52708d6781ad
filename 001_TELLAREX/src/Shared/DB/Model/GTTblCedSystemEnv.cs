using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;

using Database.Model.Templates;
using Database.Model.Templates.System;
using Microsoft.EntityFrameworkCore;

using Shared.DB.Interfaces;
using Database.Model.System;
using App_CED.DApp.CoCreate.Enum;
using Shared.Enums.Cls;
using Shared.Enums.SUT;
using Shared.Model;



namespace Shared.DB.Model
{
    /// <summary>
    /// Table TblSYSTEMCED
    /// </summary>
    [Table("TblSYSTEMCED")]
    [GTCedSystemEnvAspect]
    public sealed class GTTblCedSystemEnv
    {
        #region Hide base

        public override bool Equals(object obj)
        {
            var w_other = obj as IGTCedSystemEnvs;

            if (w_other == null)
            {
                return false;
            }

            // Equality rests on Id alone, so two records with the same Id are equal whatever their
            // other fields hold; any object not implementing IGTCedSystemEnvs never equals this
            // one.
            return this.AsInterface().Id == w_other.Id;
        }


        public override int GetHashCode()
        {
            // Hashes the same Id that Equals compares, keeping equal records in one hash bucket.
            return this.AsInterface().Id.GetHashCode();
        }


        public GTTblCedSystemEnv()
        {

        }
        #endregion Hide base
    }
}
