/*
 * Holds one row of the TblSYSTEMINV table as a mutable object implementing IGTInvSystemEnvs.
 * Equality and hashing use only Id, so two objects stand for the same record whenever their Ids
 * match.
 */
using Database.Model;
using Database.Model.System;
using Database.Model.Templates.System;
using PostSharp.Aspects;
using Shared.Enums.SUT;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using App_Inventor.DApp.Inventor.Enums;
using System.Windows;

namespace Shared.DB.Model;

/// <summary>
/// System-Umgebung
///
/// </summary>
[Table("TblSYSTEMINV")]
[GTInvSystemEnvsAspect]
public sealed class
    GTTblInvSystemEnv : IGTInvSystemEnvs
{
    /// <summary>
    /// Any IGTInvSystemEnvs implementation with the same Id is equal, even if its other properties
    /// differ or it is another type. Null or an object of an unrelated type gives false.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (obj is not IGTInvSystemEnvs other)
            return false;
        return this.AsInterface().Id == other.Id;
    }

    /// <summary>
    /// Hashes only Id to stay consistent with Equals. Changing Id while the object is in a hash set
    /// or is a dictionary key leaves it in the wrong bucket.
    /// </summary>
    public override int GetHashCode()
    {
        return this.AsInterface().Id.GetHashCode();
    }

    public GTYesNo EnableStopBatches { get; set; }

    public GTYesNo FilterLang { get; set; }

    public long Id { get; set; }

    public string InstallDir { get; set; }

    public GTInventorLang Lang { get; set; }

    /// <summary>
    /// Nullable, so callers must handle a missing value; DefaultLicBorrowDuration behaves the same
    /// way.
    /// </summary>
    public int? MaxLicBorrowDuration { get; set; }

    /// <summary>
    /// May be null, so readers must check it before use.
    /// </summary>
    public IGTStandardSystemEnvs? StandardSystemEnvs { get; set; }

    public string StartupFolder { get; set; }

    public GTYesNo SyncBeforeProjectStart { get; set; }

    public long SystemEnvId { get; set; }

    public GTInvConfigFileLocation UiLocation { get; set; }

    public string UiPath { get; set; }

    public string UserApplConfig { get; set; }

    public string UserConfigDir { get; set; }

    public GTYesNo DelPrjFile { get; set; }

    public GTYesNo DelCustomFile { get; set; }

    public GTYesNo DelContentCenterLibs { get; set; }

    public GTYesNo DelApplConfig { get; set; }

    public GTInvAddInLocation AddInLocation { get; set; }

    public GTYesNo CanSelectMode { get; set; }

    public GTInvConfigFileLocation ConfigLocation { get; set; }

    public string ConfigPath { get; set; }

    public string ContentCenterDir { get; set; }

    public GTYesNo CopyAddIns { get; set; }

    public string UserCustomFile { get; set; }

    public GTYesNo CopyApplConfig { get; set; }

    public GTYesNo CopyCustomFile { get; set; }

    public GTYesNo CopyPrjFile { get; set; }

    public string Data { get; set; }

    public int? DefaultLicBorrowDuration { get; set; }

    public GTYesNo DelAddInsDependent { get; set; }

    public GTYesNo DelAddInsIndependent { get; set; }

    public GTYesNo CopyContentCenterLibs { get; set; }
}
