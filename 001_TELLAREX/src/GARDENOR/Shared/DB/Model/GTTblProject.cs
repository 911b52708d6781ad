/*
 * Maps a Creo project row through Data Annotations, with IntProjectId as the primary key. Several
 * flags are one- or two-character strings capped by [StringLength], while others are nullable
 * shorts or ints, so each column's type must be checked before copying to or from
 * IGTCreoSystemEnvs.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Creo project (TblPROJECT).
    /// </summary>
    [Table("TblPROJECT")]
    public class GTTblProject
    {
        [Key]
        public long IntProjectId { get; set; }
        public string AdditionalFiles { get; set; }
        /// <summary>
        /// BlnHidden, BlnLocked and BlnUseGroups are nullable shorts, so null is possible besides
        /// any numeric value.
        /// </summary>
        public short? BlnHidden { get; set; }
        public short? BlnLocked { get; set; }
        public short? BlnUseGroups { get; set; }
        public string CreoAgentHome { get; set; }
        public int? DefaultLicBorrowDuration { get; set; }
        public string ExternStartCmd { get; set; }
        public string ExternStartCmdArgs { get; set; }
        public short? FilterCreoLang { get; set; }
        public string HighestShipCode { get; set; }
        public int InstallCreo { get; set; }
        public int InstallMethod { get; set; }
        public int InstallType { get; set; }
        public string LowestShipCode { get; set; }
        public int? MaxLicBorrowDuration { get; set; }
        public string PathToInstall { get; set; }
        public long? PtcDefaultLicServer { get; set; }
        public string PtcWfCache { get; set; }
        public string PtcWfRoot { get; set; }
        public int SortPos { get; set; }
        /// <summary>
        /// [StringLength(1)] caps SutAutoReg at one character; the same holds for SutAutoRen,
        /// SutWcSetOnline, TbxAdmin and TbxSearchMode.
        /// </summary>
        [StringLength(1)]
        public string SutAutoReg { get; set; }
        [StringLength(1)]
        public string SutAutoRen { get; set; }
        public short? SutSyncProekeys { get; set; }
        public string SutWcContext { get; set; }
        /// <summary>
        /// SutWcContextType is a string, whereas IGTCreoSystemEnvs.WcContextType is an int, so
        /// copying needs parsing or formatting.
        /// </summary>
        public string SutWcContextType { get; set; }
        [StringLength(1)]
        public string SutWcSetOnline { get; set; }
        public string SutWcSrvName { get; set; }
        public string SutWcSrvUrl { get; set; }
        public string SutWcWs { get; set; }
        /// <summary>
        /// SyncBeforeProjectStart is a non-nullable int here, so it defaults to zero.
        /// </summary>
        public int SyncBeforeProjectStart { get; set; }
        [StringLength(1)]
        public string TbxAdmin { get; set; }
        [StringLength(1)]
        public string TbxSearchMode { get; set; }
        public string TxtApplProiName { get; set; }
        public string TxtApplprojectdir { get; set; }
        public string TxtComment { get; set; }
        /// <summary>
        /// TxtCreoappid, TxtLangId and TxtProePathId are capped at two characters.
        /// </summary>
        [StringLength(2)]
        public string TxtCreoappid { get; set; }
        [StringLength(2)]
        public string TxtLangId { get; set; }
        public string TxtProeDir { get; set; }
        public string TxtProeKey { get; set; }
        [StringLength(2)]
        public string TxtProePathId { get; set; }
        public string TxtProeUserDir { get; set; }
        public string TxtProjectImage { get; set; }
        public string TxtProjectName { get; set; }
        public string TxtSutData { get; set; }
        public int? UseExternStart { get; set; }
    }
}
