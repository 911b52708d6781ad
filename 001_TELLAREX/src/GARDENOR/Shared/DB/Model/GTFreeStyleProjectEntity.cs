/*
 * Maps a free style project row through Data Annotations, with IntId as the primary key; the other
 * properties carry no validation attributes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Free style project: any executable with its folders and arguments.
    /// </summary>
    [Table("TblFreeStyleProject")]
    public class GTFreeStyleProjectEntity
    {
        [Key]
        public long IntId { get; set; }
        public string CommandArgs { get; set; }
        public string Comment { get; set; }
        public string CustomImage { get; set; }
        public string DataDir { get; set; }
        public string DisplayName { get; set; }
        public string Executable { get; set; }
        /// <summary>
        /// Hidden, Locked and UseProjectGroup are non-nullable ints rather than bools, so they
        /// default to zero.
        /// </summary>
        public int Hidden { get; set; }
        public int Locked { get; set; }
        public string ProjectDir { get; set; }
        public string ProjectName { get; set; }
        public int SortPos { get; set; }
        public int UseProjectGroup { get; set; }
        public string WorkingDir { get; set; }
    }
}
