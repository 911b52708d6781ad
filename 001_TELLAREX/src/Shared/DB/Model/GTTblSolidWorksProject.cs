/*
 * Maps a row of the TblSolidWorksProject table to an object whose properties all read and write
 * through one per-instance GTSwxProjectAspect instead of their own fields. The constructor creates
 * that aspect with this object as its argument, then runs the aspect's runtime initialisation.
 * Equality and hash code use only ProjectId, read through the IGTSwxProject interface. Cloning is
 * handed to the aspect.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using App_SolidWorks.DApp.SolidWorks.Enums;
using Database.Model.Templates.System;
using Database.Model.System;
using PostSharp.Aspects;
using Shared.Enums.SUT;

namespace Shared.DB.Model;

[Table("TblSolidWorksProject")]
[GTSwxProjectAspect]
public sealed class GTTblSolidWorksProject : IGTSwxProject
{
    /// <summary>
    /// Holds the values of every property below; each record gets its own instance.
    /// </summary>
    [NonSerialized]
    GTSwxProjectAspect swxProjectAspect;

    public GTTblSolidWorksProject()
    {
        // The aspect is built from a template instance with this object passed in AdviceArgs. The
        // cast throws if CreateInstance returns anything other than a GTSwxProjectAspect.
        swxProjectAspect = (GTSwxProjectAspect)new GTSwxProjectAspect().CreateInstance(new AdviceArgs(this));
        // Initialisation runs on the instance just created, so it can only come after the line
        // above.
        swxProjectAspect.RuntimeInitializeInstance();
    }

    public override bool Equals(object? obj)
    {
        // Any IGTSwxProject counts as equal when its ProjectId matches, not only this class. Null
        // and other types give false. For example, two objects with ProjectId 7 are equal even
        // when their ProjectName values differ.
        return (obj is IGTSwxProject project) && this.AsInterface().ProjectId == project.ProjectId;
    }

    /// <summary>
    /// Hashes the same key that Equals compares, so equal objects hash alike. Changing ProjectId
    /// while the object is in a hash set or used as a dictionary key breaks lookup.
    /// </summary>
    public override int GetHashCode() => this.AsInterface().ProjectId.GetHashCode();

    public string Comment
    {
        get { return swxProjectAspect.Comment; }
        set { swxProjectAspect.Comment = value; }
    }

    public string DataDir
    {
        get { return swxProjectAspect.DataDir; }
        set { swxProjectAspect.DataDir = value; }
    }

    public string DisplayName
    {
        get { return swxProjectAspect.DisplayName; }
        set { swxProjectAspect.DisplayName = value; }
    }

    public string ExternStartCmd
    {
        get { return swxProjectAspect.ExternStartCmd; }
        set { swxProjectAspect.ExternStartCmd = value; }
    }

    public string ExternStartCmdArgs
    {
        get { return swxProjectAspect.ExternStartCmdArgs; }
        set { swxProjectAspect.ExternStartCmdArgs = value; }
    }

    public short? FilterLang
    {
        get { return swxProjectAspect.FilterLang; }
        set { swxProjectAspect.FilterLang = value; }
    }

    public string InstallDir
    {
        get { return swxProjectAspect.InstallDir; }
        set { swxProjectAspect.InstallDir = value; }
    }

    [Column("Hidden")]
    public GTYesNo IsHidden
    {
        get { return swxProjectAspect.IsHidden; }
        set { swxProjectAspect.IsHidden = value; }
    }

    [Column("Locked")]
    public GTYesNo IsLocked
    {
        get { return swxProjectAspect.IsLocked; }
        set { swxProjectAspect.IsLocked = value; }
    }

    public GTSolidWorksLang Lang
    {
        get { return swxProjectAspect.Lang; }
        set { swxProjectAspect.Lang = value; }
    }

    public GTYesNo Pdm
    {
        get { return swxProjectAspect.Pdm; }
        set { swxProjectAspect.Pdm = value; }
    }

    public string ProjectDir
    {
        get { return swxProjectAspect.ProjectDir; }
        set { swxProjectAspect.ProjectDir = value; }
    }

    /// <summary>
    /// Primary key, stored in column Id. Equals and GetHashCode depend on it alone.
    /// </summary>
    [Key, Column("Id")]
    public long ProjectId
    {
        get { return swxProjectAspect.ProjectId; }
        set { swxProjectAspect.ProjectId = value; }
    }

    public string ProjectImage
    {
        get { return swxProjectAspect.ProjectImage; }
        set { swxProjectAspect.ProjectImage = value; }
    }

    [Column("Name")]
    public string ProjectName
    {
        get { return swxProjectAspect.ProjectName; }
        set { swxProjectAspect.ProjectName = value; }
    }

    public int SortPos
    {
        get { return swxProjectAspect.SortPos; }
        set { swxProjectAspect.SortPos = value; }
    }

    public string StartupFolder
    {
        get { return swxProjectAspect.StartupFolder; }
        set { swxProjectAspect.StartupFolder = value; }
    }

    public short? SyncBeforeProjectStart
    {
        get { return swxProjectAspect.SyncBeforeProjectStart; }
        set { swxProjectAspect.SyncBeforeProjectStart = value; }
    }

    public int? UseExternStart
    {
        get { return swxProjectAspect.UseExternStart; }
        set { swxProjectAspect.UseExternStart = value; }
    }

    public GTYesNo UseGroups
    {
        get { return swxProjectAspect.UseGroups; }
        set { swxProjectAspect.UseGroups = value; }
    }

    public GTSolidWorksVersion Version
    {
        get { return swxProjectAspect.Version; }
        set { swxProjectAspect.Version = value; }
    }

    /// <summary>
    /// Explicit ICloneable implementation. The copy is whatever the aspect's Clone returns, so it
    /// is not necessarily a GTTblSolidWorksProject.
    /// </summary>
    object ICloneable.Clone()
    {
        return ((ICloneable)swxProjectAspect).Clone();
    }
}
