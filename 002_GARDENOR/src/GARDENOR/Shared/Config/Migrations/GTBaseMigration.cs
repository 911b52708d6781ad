/*
 * A FluentMigrator migration, numbered 1, that creates ten tables in Up. Each table has an Int64
 * identity primary key named Id, and every other column is nullable. No foreign keys are declared,
 * so columns such as AnalysisId or ProjectId are not enforced by the database, and the creation
 * order does not matter. GTMigrationAttribute adds an author and a target version string to
 * FluentMigrator's MigrationAttribute. GTNoBackMigration makes Down do nothing, so a rollback
 * leaves these tables in place.
 */
using System;
using FluentMigrator;

namespace GARDENOR.Shared.Config.Migrations {
	[GTMigration("jdoe", "9.0.0.0", 1)]
	public class GTBaseMigration : GTNoBackMigration {
		public override void Up() {			
			CreateCreoPrjAnalysis();
			CreateLdapResponses();
			CreateProtkDatEntries();
			CreateTblConfig();
			CreateTblConfigHash();
			CreateTblLastSyncServer();
			CreateTblLastUnits();
			CreateTblProjectCustom();
			CreateTblProjectStarts();
			CreateTblReadMessage();

		}
		//build model for TblCreoPrjAnalysis
		private void CreateCreoPrjAnalysis() {
			// AsFixedLengthString makes fixed-width character columns, so shorter values are
			// padded to the declared width, such as 2000 for Path. Time is stored as text, not as
			// a date type.
			Create.Table("TblCreoPrjAnalysis")
				.WithColumn("Id").AsInt64().PrimaryKey().Identity()
				.WithColumn("Path").AsFixedLengthString(2000).Nullable()
				.WithColumn("Time").AsFixedLengthString(255).Nullable()
				.WithColumn("CountMapKeys").AsInt16().Nullable()
				.WithColumn("CountToolKits").AsInt64().Nullable()
				.WithColumn("Length").AsInt64().Nullable();
		}
		//build model for GtLdapResponses
		private void CreateLdapResponses() {
			Create.Table("GTLdapResponses")
				.WithColumn("Id").AsInt64().PrimaryKey().Identity()
				.WithColumn("GroupName").AsFixedLengthString(2000).Nullable()
				.WithColumn("Dn").AsFixedLengthString(2000).Nullable();
		}
		//build model for GTProtkDatEntries
		private void CreateProtkDatEntries() {
				// AnalysisId is a plain nullable Int64; nothing ties it to TblCreoPrjAnalysis.Id
				// at the database level.
				Create.Table("GTProtkDatEntries")
				.WithColumn("Id").AsInt64().PrimaryKey().Identity()
				.WithColumn("AnalysisId").AsInt64().Nullable()
				.WithColumn("Entry").AsFixedLengthString(2000).Nullable();
		}
		//build model for TblConfig
		private void CreateTblConfig() {
				Create.Table("TblConfig")
				.WithColumn("Id").AsInt64().PrimaryKey().Identity()
				.WithColumn("Key").AsFixedLengthString(2000).Nullable()
				.WithColumn("Value").AsFixedLengthString(255).Nullable();
		}
		//build model for TblConfigHash
		private void CreateTblConfigHash() {
				// Hash holds at most 36 characters; CountMapKeys is Int16, limited to
				// -32768..32767, while CountToolKits and Length are Int64.
				Create.Table("TblConfigHash")
				.WithColumn("Id").AsInt64().PrimaryKey().Identity()
				.WithColumn("Hash").AsFixedLengthString(36).Nullable()
				.WithColumn("File").AsFixedLengthString(2000).Nullable()
				.WithColumn("CountMapKeys").AsInt16().Nullable()
				.WithColumn("CountToolKits").AsInt64().Nullable()
				.WithColumn("Length").AsInt64().Nullable();
		}
		//build model for TblLastSyncServer
		private void CreateTblLastSyncServer() {
				Create.Table("TblLastSyncServer")
				.WithColumn("Id").AsInt64().PrimaryKey().Identity()
				.WithColumn("Destination").AsFixedLengthString(2000).Nullable()
				.WithColumn("ServerPath").AsFixedLengthString(255).Nullable()
				.WithColumn("SyncInterval").AsFixedLengthString(255).Nullable()
				.WithColumn("CheckSumValid").AsInt64().Nullable();
		}
		//build model for GtTblLastUnits
		private void CreateTblLastUnits() {
				// The table is created as "GTTblLastUnits", with the prefix, and code that queries
				// it must use that exact name.
				Create.Table("GTTblLastUnits")
				.WithColumn("Id").AsInt64().PrimaryKey().Identity()
				.WithColumn("Name").AsFixedLengthString(2000).Nullable()
				.WithColumn("CountMapKeys").AsInt16().Nullable()
				.WithColumn("Level").AsInt64().Nullable()
				.WithColumn("UnitId").AsInt64().Nullable();
		}
		//build model for TblProjectCustom
		private void CreateTblProjectCustom() {
				Create.Table("TblProjectCustom")
				.WithColumn("Id").AsInt64().PrimaryKey().Identity()
				.WithColumn("Key").AsFixedLengthString(2000).Nullable()
				.WithColumn("Value").AsFixedLengthString(2000).Nullable()
				.WithColumn("ProjectId").AsInt64().Nullable();
		}
		//build model for GtTblProjectStarts
		private void CreateTblProjectStarts() {
				// Pid is Int16, so values above 32767 do not fit; LastStartTime is an Int64 rather
				// than a date column.
				Create.Table("GTTblProjectStarts")
				.WithColumn("Id").AsInt64().PrimaryKey().Identity()
				.WithColumn("Pid").AsInt16().Nullable()
				.WithColumn("LastStartTime").AsInt64().Nullable()
				.WithColumn("Count").AsInt64().Nullable();
		}
		//build model for GtTblReadMessage
		private void CreateTblReadMessage() {
				Create.Table("GTTblReadMessage")
				.WithColumn("Id").AsInt64().PrimaryKey().Identity()
				.WithColumn("LastChanged").AsFixedLengthString(2000).Nullable()
				.WithColumn("MessagePath").AsFixedLengthString(2000).Nullable()
				.WithColumn("MessengerName").AsFixedLengthString(2000).Nullable()
				.WithColumn("TimeRead").AsFixedLengthString(2000).Nullable()
				.WithColumn("Length").AsInt64().Nullable();
		}
	}

	// GT Main Classes for defining Migration
	// and noback migrations

	#region GT master definitions for migrations

	public class GTMigrationAttribute : MigrationAttribute {
		public string Author { get; }
		public string TargetVersion { get; }

		/// <summary>
		/// The migration number and transaction behavior go to FluentMigrator's base attribute;
		/// Author and TargetVersion are only stored on this attribute.
		/// </summary>
		public GTMigrationAttribute(string author, string targetVersion, int version, TransactionBehavior transaction = TransactionBehavior.Default) : base(version, transaction) {
			Author = author;
			TargetVersion = targetVersion;
		}

	}

	public abstract class GTNoBackMigration : FluentMigrator.Migration {
		/// <summary>
		/// Left empty, so rolling back any subclass succeeds without touching the schema.
		/// </summary>
		public override void Down() {
			//	nothing is to do here
		}
	}

	#endregion
}
