/*
 * Maps a Creo Elements/Direct project row through Data Annotations, with Id as the primary key.
 * Members typed GTYesNo in IGTCedSystemEnvs, such as GetUsedBy, ShowLics and UseTsPro, are plain
 * ints here, and UsePdm is an int rather than GTCedPdm, so values need converting when copied
 * between the two.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Creo Elements/Direct project (CEDProject).
    /// </summary>
    [Table("CEDProject")]
    public class GTTblCedProject
    {
        [Key]
        public long Id { get; set; }
        public string Comment { get; set; }
        public string CorpDir { get; set; }
        public string DisplayName { get; set; }
        public int GetUsedBy { get; set; }
        public int Hidden { get; set; }
        public string InstallDir { get; set; }
        public string JavaHome { get; set; }
        public string Lang { get; set; }
        public string LicServer { get; set; }
        public int Locked { get; set; }
        public string Name { get; set; }
        public string ProjectDir { get; set; }
        public string ProjectImage { get; set; }
        public int ShowLics { get; set; }
        public string SiteDir { get; set; }
        public string SolidPowerParts { get; set; }
        public int SortPos { get; set; }
        public int SyncBeforeProjectStart { get; set; }
        /// <summary>
        /// TimeoutLicServer is a string, as in IGTCedSystemEnvs.
        /// </summary>
        public string TimeoutLicServer { get; set; }
        public string TsProDir { get; set; }
        /// <summary>
        /// Type and Version are plain ints with no enum attached.
        /// </summary>
        public int Type { get; set; }
        public int UseGroups { get; set; }
        public int UsePdm { get; set; }
        public int UseTsPro { get; set; }
        public string UserDir { get; set; }
        public int Version { get; set; }
        public string WgmHome { get; set; }
        public string WmdtDir { get; set; }
        public string WmdtDirCustom { get; set; }
        public string WmdtProfile { get; set; }
        public string WorkDir { get; set; }
    }
}
