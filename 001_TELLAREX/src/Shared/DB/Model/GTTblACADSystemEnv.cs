using Database.Model.System;
using Database.Model.Templates.System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// AutoCAD is unified and has several versions, which come with different configurations.
    /// The most usual needs in execution or monitoring are: 
    /// - where are the installed versions 
    /// - where are the settings stored, to get the path and inject it on scripts for building
    /// - it starts in non privileged mode - from GTA the user may need to start it in Admin mode.
    /// Note that there is an object in the UADM section, GTHandlerRunnableModule,
    /// that can handle the startup of applications, including setting the elevation to admin in Microsoft computers  
    /// The installation, startup, configuration, licence borrowing and standard environment members
    /// are introduced by <see cref="GTAcadSystemEnvsAspect"/>.
    /// </summary>
    [Table("TblSYSTEMACAD")]
    [GTAcadSystemEnvsAspect]
    public sealed class GTTblAcadSystemEnv
    {
        /// <summary>
        /// Equality depends only on Id, so two records with different paths or settings but the
        /// same Id compare equal. The argument only has to implement IGTAcadSystemEnvs; it does not
        /// have to be a GTTblAcadSystemEnv.
        /// </summary>
        public override bool Equals(object obj)
        {
            IGTAcadSystemEnvs other = obj as IGTAcadSystemEnvs;
            if (other == null)
            {
                return false;
            }
            return GTDabaseExtensions.AsInterface(this).Id == other.Id;
        }

        /// <summary>
        /// The hash uses Id alone, so it stays consistent with Equals. Id must not change while the
        /// record is held in a hashed collection.
        /// </summary>
        public override int GetHashCode()
        {
            return GTDabaseExtensions.AsInterface(this).Id.GetHashCode();
        }
    }
}
