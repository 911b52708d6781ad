/*
 * Maps rows of the TblSYSTEMENV table to an object whose settings live in a separate
 * GTStandardSystemEnvAspect instance rather than in its own fields. The constructor builds that
 * aspect instance bound to this object and initializes it. Every property getter and setter then
 * forwards to the same-named member of the aspect, so the aspect is the single store of state.
 * Identity is the Id value read through the aspect: Equals and GetHashCode both use it. Resetting
 * to defaults is also handed to the aspect, through the interface it implements.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

using Database.Model.Templates.System;
using PostSharp.Aspects;
using Shared.Enums.SUT;
using Api.Enums.SUT;

namespace Shared.DB.Model
{
    

    /// <summary>
    /// The Table attribute binds the class to TblSYSTEMENV for any mapper that reads the
    /// DataAnnotations schema attributes, instead of deriving the table name from the class name.
    /// </summary>
    [Table ("TblSYSTEMENV")] 
    public class GTTblSystemEnv : IGTStandardSystemEnvs
    {
    	/// <summary>
    	/// Holds every setting value of this object; NonSerialized keeps the field out of
    	/// serializers that honor that attribute.
    	/// </summary>
    	[NonSerialized]
        GTStandardSystemEnvAspect systemEnvAspect;

		public GTTblSystemEnv()
		{
			// The aspect instance is created with AdviceArgs pointing at this object, which ties
			// it to this entity; it has to exist before any property is touched, because every
			// accessor dereferences it.
			systemEnvAspect = (GTStandardSystemEnvAspect)new GTStandardSystemEnvAspect().CreateInstance(new AdviceArgs(this));
			// RuntimeInitializeInstance runs after CreateInstance and before the constructor
			// returns, so callers only ever receive an object whose aspect has been initialized.
			systemEnvAspect.RuntimeInitializeInstance();
		}
		
		public override bool Equals(object obj)
		{
			// Any IGTStandardSystemEnvs implementation passes the cast, not only GTTblSystemEnv,
			// so two different types with the same Id compare equal; null and objects that do not
			// implement the interface yield null here and give false.
			IGTStandardSystemEnvs c = obj as IGTStandardSystemEnvs;
			if(c == null)
			{
				return false;
			}
		
			// Only Id is compared, so two instances loaded with Id 7 are equal even when every
			// other setting differs.
			return this.Id == c.Id;
		}
		
		
		public override int GetHashCode()
		{
			// Hashes only Id to stay consistent with Equals; changing Id while the object is a key
			// in a hash-based collection leaves it filed under its old hash.
			return
			this.Id.GetHashCode();
		}

		public GTYesNo PersistentStoolsLws
		{
			get { return systemEnvAspect.PersistentStoolsLws; }
			set { systemEnvAspect.PersistentStoolsLws = value; }
		}

		public GTYesNo PersistentUserLws
		{
			get { return systemEnvAspect.PersistentUserLws; }
			set { systemEnvAspect.PersistentUserLws = value; }
		}

		public GTYesNo SendErrorResult
		{
			get { return systemEnvAspect.SendErrorResult; }
			set { systemEnvAspect.SendErrorResult = value; }
		}

		public GTYesNo SendResult
		{
			get { return systemEnvAspect.SendResult; }
			set { systemEnvAspect.SendResult = value; }
		}

		public GTYesNo ShowAutoProjects
		{
			get { return systemEnvAspect.ShowAutoProjects; }
			set { systemEnvAspect.ShowAutoProjects = value; }
		}

		public GTYesNo ShowLics
		{
			get { return systemEnvAspect.ShowLics; }
			set { systemEnvAspect.ShowLics = value; }
		}

		public GTYesNo ShowNewVersionNotification
		{
			get { return systemEnvAspect.ShowNewVersionNotification; }
			set { systemEnvAspect.ShowNewVersionNotification = value; }
		}

		public string StoolsLw
		{
			get { return systemEnvAspect.StoolsLw; }
			set { systemEnvAspect.StoolsLw = value; }
		}

		public GTYesNo StoolsLwMapping
		{
			get { return systemEnvAspect.StoolsLwMapping; }
			set { systemEnvAspect.StoolsLwMapping = value; }
		}

		public string StoolsLwPath
		{
			get { return systemEnvAspect.StoolsLwPath; }
			set { systemEnvAspect.StoolsLwPath = value; }
		}

		public string StoolsServer
		{
			get { return systemEnvAspect.StoolsServer; }
			set { systemEnvAspect.StoolsServer = value; }
		}

		public GTYesNo SyncActive
		{
			get { return systemEnvAspect.SyncActive; }
			set { systemEnvAspect.SyncActive = value; }
		}

		public BelneVanCronType SyncCronType
		{
			get { return systemEnvAspect.SyncCronType; }
			set { systemEnvAspect.SyncCronType = value; }
		}

		public string SyncDestination
		{
			get { return systemEnvAspect.SyncDestination; }
			set { systemEnvAspect.SyncDestination = value; }
		}

		/// <summary>
		/// Nullable values pass through unchanged, so null reaches the aspect as null rather than
		/// being turned into zero.
		/// </summary>
		public int? SyncInterval
		{
			get { return systemEnvAspect.SyncInterval; }
			set { systemEnvAspect.SyncInterval = value; }
		}

		public int? TimeoutFlexserver
		{
			get { return systemEnvAspect.TimeoutFlexserver; }
			set { systemEnvAspect.TimeoutFlexserver = value; }
		}

		public string UserApplConfig
		{
			get { return systemEnvAspect.UserApplConfig; }
			set { systemEnvAspect.UserApplConfig = value; }
		}

		public string UserConfigDir
		{
			get { return systemEnvAspect.UserConfigDir; }
			set { systemEnvAspect.UserConfigDir = value; }
		}

		public string UserConfigPro
		{
			get { return systemEnvAspect.UserConfigPro; }
			set { systemEnvAspect.UserConfigPro = value; }
		}

		public string UserLw
		{
			get { return systemEnvAspect.UserLw; }
			set { systemEnvAspect.UserLw = value; }
		}

		public GTYesNo UserLwMapping
		{
			get { return systemEnvAspect.UserLwMapping; }
			set { systemEnvAspect.UserLwMapping = value; }
		}

		public int? MaxLicBorrowDuration
		{
			get { return systemEnvAspect.MaxLicBorrowDuration; }
			set { systemEnvAspect.MaxLicBorrowDuration = value; }
		}

		public GTYesNo LogNoProjectPermissions
		{
			get { return systemEnvAspect.LogNoProjectPermissions; }
			set { systemEnvAspect.LogNoProjectPermissions = value; }
		}

		public int? LicenseAutoCheckin
		{
			get { return systemEnvAspect.LicenseAutoCheckin; }
			set { systemEnvAspect.LicenseAutoCheckin = value; }
		}

		public int? ItemsPerPage
		{
			get { return systemEnvAspect.ItemsPerPage; }
			set { systemEnvAspect.ItemsPerPage = value; }
		}

		public GTYesNo AlwaysShowPaa
		{
			get { return systemEnvAspect.AlwaysShowPaa; }
			set { systemEnvAspect.AlwaysShowPaa = value; }
		}

		public string AuthProvider
		{
			get { return systemEnvAspect.AuthProvider; }
			set { systemEnvAspect.AuthProvider = value; }
		}

		/// <summary>
		/// The array reference is handed through as is; this class makes no copy in either
		/// direction.
		/// </summary>
		public byte[] AuthProviderConfig
		{
			get { return systemEnvAspect.AuthProviderConfig; }
			set { systemEnvAspect.AuthProviderConfig = value; }
		}

		public string AuthProviderSignature
		{
			get { return systemEnvAspect.AuthProviderSignature; }
			set { systemEnvAspect.AuthProviderSignature = value; }
		}

		public GTYesNo Autostart
		{
			get { return systemEnvAspect.Autostart; }
			set { systemEnvAspect.Autostart = value; }
		}

		public GTYesNo CreateDesktopLink
		{
			get { return systemEnvAspect.CreateDesktopLink; }
			set { systemEnvAspect.CreateDesktopLink = value; }
		}

		public string Data
		{
			get { return systemEnvAspect.Data; }
			set { systemEnvAspect.Data = value; }
		}

		public int? DefaultLicBorrowDuration
		{
			get { return systemEnvAspect.DefaultLicBorrowDuration; }
			set { systemEnvAspect.DefaultLicBorrowDuration = value; }
		}

		public int? DeleteFromClient
		{
			get { return systemEnvAspect.DeleteFromClient; }
			set { systemEnvAspect.DeleteFromClient = value; }
		}

		public string UserServer
		{
			get { return systemEnvAspect.UserServer; }
			set { systemEnvAspect.UserServer = value; }
		}

		public string DesktopLinkArguments
		{
			get { return systemEnvAspect.DesktopLinkArguments; }
			set { systemEnvAspect.DesktopLinkArguments = value; }
		}

		public string DesktopLinkExecutionPath
		{
			get { return systemEnvAspect.DesktopLinkExecutionPath; }
			set { systemEnvAspect.DesktopLinkExecutionPath = value; }
		}

		public int? DisableSatServer
		{
			get { return systemEnvAspect.DisableSatServer; }
			set { systemEnvAspect.DisableSatServer = value; }
		}

		public GTYesNo DisableSupport
		{
			get { return systemEnvAspect.DisableSupport; }
			set { systemEnvAspect.DisableSupport = value; }
		}

		public GTDisplayProjects DisplayInvalidProjects
		{
			get { return systemEnvAspect.DisplayInvalidProjects; }
			set { systemEnvAspect.DisplayInvalidProjects = value; }
		}

		public GTYesNo DisplayLangSel
		{
			get { return systemEnvAspect.DisplayLangSel; }
			set { systemEnvAspect.DisplayLangSel = value; }
		}

		public GTYesNo DisplayWarnings
		{
			get { return systemEnvAspect.DisplayWarnings; }
			set { systemEnvAspect.DisplayWarnings = value; }
		}

		public GTYesNo GetUsedBy
		{
			get { return systemEnvAspect.GetUsedBy; }
			set { systemEnvAspect.GetUsedBy = value; }
		}

		public string HelpUrl
		{
			get { return systemEnvAspect.HelpUrl; }
			set { systemEnvAspect.HelpUrl = value; }
		}

		/// <summary>
		/// Id is the sole input to Equals and GetHashCode, and like every other property it is
		/// stored in the aspect, not in this class.
		/// </summary>
		public long Id
		{
			get { return systemEnvAspect.Id; }
			set { systemEnvAspect.Id = value; }
		}

		public string DesktopLinkDisplayName
		{
			get { return systemEnvAspect.DesktopLinkDisplayName; }
			set { systemEnvAspect.DesktopLinkDisplayName = value; }
		}

		/// <summary>
		/// Explicit interface implementation, so SetToDefault can only be called through an
		/// IGTHasDefaults&lt;IGTStandardSystemEnvs&gt; reference; the work and the returned object
		/// both come from the aspect cast to that same interface, and this method adds no logic of
		/// its own.
		/// </summary>
		IGTStandardSystemEnvs IGTHasDefaults<IGTStandardSystemEnvs>.SetToDefault()
		{
			return ((IGTHasDefaults<IGTStandardSystemEnvs>)systemEnvAspect).SetToDefault();
		}
    }
}
