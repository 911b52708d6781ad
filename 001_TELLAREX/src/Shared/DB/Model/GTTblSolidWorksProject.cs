using System.ComponentModel.DataAnnotations.Schema;
using Database.Model.Templates.System;
using Database.Model.System;

namespace Shared.DB.Model;

[Table("TblSolidWorksProject")]
[GTSwxProjectAspect]
public sealed class GTTblSolidWorksProject
{
    /// <summary>
    /// Equality goes through IGTSwxProject, so any object exposing that interface with the same
    /// ProjectId counts as equal, not only another row of this class.
    /// </summary>
    public override bool Equals(object? obj)
    {
        return (obj is IGTSwxProject project) && this.AsInterface().ProjectId == project.ProjectId;
    }

    /// <summary>
    /// Hash uses the same ProjectId as Equals, keeping the two consistent.
    /// </summary>
    public override int GetHashCode() => this.AsInterface().ProjectId.GetHashCode();
}
