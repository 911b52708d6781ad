/*
 * Maps a row of TblSolidWorksProjectEnvAdd, a Param with its ParamValue, optionally linked to a
 * project through the nullable ProjectId. Equality and hashing use ProjectEnvAddId alone.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model;

[Table("TblSolidWorksProjectEnvAdd")]
public sealed class GTTblSolidWorksProjectEnvAdd
{
    public string? Param { get; set; }
    public string? ParamValue { get; set; }
    [Key]
    public long ProjectEnvAddId { get; set; }
    public long? ProjectId { get; set; }

    public override bool Equals(object? obj)
    {
        return (obj is GTTblSolidWorksProjectEnvAdd item) && this.ProjectEnvAddId == item.ProjectEnvAddId;
    }

    public override int GetHashCode() => ProjectEnvAddId.GetHashCode();
}
