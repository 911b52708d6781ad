/*
 * Reshapes the settings table TblSYSTEMENV from one wide table of text-valued options into a
 * smaller TblSYSTEMENV plus four further tables: TblSYSTEMCREO, TblSYSTEMCED, TblSYSTEMSWX and
 * TblSYSTEMINV. Up first rewrites the old rows in place, turning words such as 'Yes', 'No',
 * 'Inherit', empty text or NULL into small integers, and turning empty strings in free-text
 * columns into NULL. It then renames the old table aside and creates the five new tables. Next it
 * copies every old row into each new table, keyed by the row's IntSystemEnvId, and finally drops
 * the renamed table. The order matters: the rewrites must finish before the copies, and the copies
 * must finish before the drop.
 */
using System;
using FluentMigrator;
using TELLAREX.Common;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Up is the only override in this class. No Down step is written here, so after Up drops
    /// TblSYSTEMENV_old the original text values are no longer held in the database.
    /// </summary>
    [GTMigration("dev", "9.0.2.0", 77)]
    public class GTCleanerUpDatabase : GTNoBackMigration
    {
        /// <summary>
        /// Works in four dependent phases: normalise values while TblSYSTEMENV still has its old
        /// columns, rename it, create the new tables, then copy with INSERT ... SELECT and drop the
        /// old table. FluentMigrator collects each Execute.Sql and fluent call as an expression and
        /// runs them in the order written. A normalising statement moved after the rename would
        /// therefore hit the new TblSYSTEMENV, whose columns differ, and would fail or change the
        /// wrong data.
        /// </summary>
        public override void Up()
        {
            //SystemEnv scripts
            //Autostart
            Execute.Sql("Update TblSYSTEMENV SET Autostart = 2 WHERE Autostart IS NULL or Autostart='Inherit' or Autostart = ''");
            // Each switch block follows one pattern: unset values (NULL, 'Inherit' or exactly '')
            // become 2, 'Yes' becomes 1 and 'No' becomes 0. Every WHERE tests equality with a
            // fixed word, so a row holding 'yes' or 'True' matches none of the statements and
            // keeps its text. For example, a row with Autostart = 'No' is skipped by the first
            // statement and set to 0 here. The value is later copied to TblSYSTEMENV.Autostart.
            Execute.Sql("Update TblSYSTEMENV SET Autostart = 1 WHERE Autostart='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET Autostart = 0 WHERE Autostart='No'");

            //TbxSearch
            Execute.Sql("Update TblSYSTEMENV SET TbxSearchMode = 0 WHERE TbxSearchMode IS NULL or TbxSearchMode='Inherit' or TbxSearchMode = ''");
            // TbxSearchMode has its own numbering rather than the 2/1/0 pattern: unset becomes 0,
            // 'Yes' 1, 'No' 2 and 'NoNoregister' 3. The TblSYSTEMCREO insert below selects this
            // column in the position of UsePdm, so these numbers end up in that column.
            Execute.Sql("Update TblSYSTEMENV SET TbxSearchMode = 1 WHERE TbxSearchMode= 'Yes'");
            Execute.Sql("Update TblSYSTEMENV SET TbxSearchMode = 2 WHERE TbxSearchMode='No'");
            Execute.Sql("Update TblSYSTEMENV SET TbxSearchMode = 3 WHERE TbxSearchMode= 'NoNoregister'");

            //AutoReg
            Execute.Sql("Update TblSYSTEMENV SET SutAutoReg = 2 WHERE SutAutoReg IS NULL or SutAutoReg='Inherit' or SutAutoReg = ''");
            // Uses the usual 2/1/0 mapping, so a 'Yes' row reads 1 afterwards. The CREO copy
            // writes this column to TblSYSTEMCREO.AutoReg, dropping the Sut prefix.
            Execute.Sql("Update TblSYSTEMENV SET SutAutoReg = 1 WHERE SutAutoReg='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SutAutoReg = 0 WHERE SutAutoReg='No'");

            //AutoRen
            Execute.Sql("Update TblSYSTEMENV SET SutAutoRen = 2 WHERE SutAutoRen IS NULL or SutAutoRen='Inherit' or SutAutoRen = ''");
            // Mapped 2/1/0 and copied to TblSYSTEMCREO.AutoRen. Because the first statement turns
            // NULL into 2, the copy never carries NULL for this column unless some unmatched text
            // was stored.
            Execute.Sql("Update TblSYSTEMENV SET SutAutoRen = 1 WHERE SutAutoRen='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SutAutoRen = 0 WHERE SutAutoRen='No'");

            //SutWcOnline
            Execute.Sql("Update TblSYSTEMENV SET SutWcSetOnline = 2 WHERE SutWcSetOnline IS NULL or SutWcSetOnline='Inherit' or SutWcSetOnline = ''");
            // Normalises SutWcSetOnline, which the CREO copy writes to TblSYSTEMCREO.WcSetOnline.
            // For example, an 'Inherit' row becomes 2 and 'No' becomes 0.
            Execute.Sql("Update TblSYSTEMENV SET SutWcSetOnline = 1 WHERE SutWcSetOnline='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SutWcSetOnline = 0 WHERE SutWcSetOnline='No'");

            //SutSyncProeKeys
            Execute.Sql("Update TblSYSTEMENV SET SutSyncProeKeys = 3 WHERE SutSyncProeKeys = 'YesAndDelete'");
            // 'YesAndDelete' is mapped to 3 before the other three statements run. Since each
            // WHERE is an exact comparison, 'YesAndDelete' never matches 'Yes', so the order
            // inside this block does not change the result. The value goes to
            // TblSYSTEMCREO.SyncProeKeys, whose default for later rows comes from
            // Enums.ESyncProeKeys rather than Enums.ETriState.
            Execute.Sql("Update TblSYSTEMENV SET SutSyncProeKeys = 2 WHERE SutSyncProeKeys IS NULL or SutSyncProeKeys='Inherit' or SutSyncProeKeys = ''");
            Execute.Sql("Update TblSYSTEMENV SET SutSyncProeKeys = 1 WHERE SutSyncProeKeys='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SutSyncProeKeys = 0 WHERE SutSyncProeKeys='No'");

            //SutOnlyProjectKey
            Execute.Sql("Update TblSYSTEMENV SET SutOnlyProjectKey = 2 WHERE SutOnlyProjectKey IS NULL or SutOnlyProjectKey='Inherit' or SutOnlyProjectKey = ''");
            // Copied to TblSYSTEMCREO.OnlyProjectKey. For example, '' becomes 2 and 'No' becomes
            // 0.
            Execute.Sql("Update TblSYSTEMENV SET SutOnlyProjectKey = 1 WHERE SutOnlyProjectKey='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SutOnlyProjectKey = 0 WHERE SutOnlyProjectKey='No'");

            //SutForceRegister
            Execute.Sql("Update TblSYSTEMENV SET SutForceRegister = 2 WHERE SutForceRegister IS NULL or SutForceRegister='Inherit' or SutForceRegister = ''");
            Execute.Sql("Update TblSYSTEMENV SET SutForceRegister = 1 WHERE SutForceRegister='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SutForceRegister = 0 WHERE SutForceRegister='No'");

            //DisplayLangSel
            Execute.Sql("Update TblSYSTEMENV SET DisplayLangSel = 2 WHERE DisplayLangSel IS NULL or DisplayLangSel='Inherit' or DisplayLangSel = ''");
            // Read by two of the copies below: once into TblSYSTEMENV.DisplayLangSel and once into
            // TblSYSTEMCREO.DisplayLangSel. Both tables therefore receive the same 0, 1 or 2 for
            // each row.
            Execute.Sql("Update TblSYSTEMENV SET DisplayLangSel = 1 WHERE DisplayLangSel='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DisplayLangSel = 0 WHERE DisplayLangSel='No'");

            //SyncOnDisconnect
            Execute.Sql("Update TblSYSTEMENV SET SyncOnDisconnect = 2 WHERE SyncOnDisconnect IS NULL or SyncOnDisconnect='Inherit' or SyncOnDisconnect = ''");
            // Read only by the CREO copy, into TblSYSTEMCREO.SyncOnDisconnect. The new
            // TblSYSTEMENV has no column by this name.
            Execute.Sql("Update TblSYSTEMENV SET SyncOnDisconnect = 1 WHERE SyncOnDisconnect='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SyncOnDisconnect = 0 WHERE SyncOnDisconnect='No'");

            //PaaDisableSupport
            Execute.Sql("Update TblSYSTEMENV SET PaaDisableSupport = 2 WHERE PaaDisableSupport IS NULL or PaaDisableSupport='Inherit' or PaaDisableSupport = ''");
            // Copied into TblSYSTEMENV.DisableSupport. The new table has no Paa-prefixed column,
            // so the rename happens by position in the env insert.
            Execute.Sql("Update TblSYSTEMENV SET PaaDisableSupport = 1 WHERE PaaDisableSupport='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET PaaDisableSupport = 0 WHERE PaaDisableSupport='No'");

            //ShowLics
            Execute.Sql("Update TblSYSTEMENV SET ShowLics = 2 WHERE ShowLics IS NULL or ShowLics='Inherit' or ShowLics = ''");
            // Goes to TblSYSTEMCREO.ShowLics. The new TblSYSTEMENV also has a ShowLics column, but
            // the env insert does not list it, so every migrated env row takes that column's
            // default instead.
            Execute.Sql("Update TblSYSTEMENV SET ShowLics = 1 WHERE ShowLics='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET ShowLics = 0 WHERE ShowLics='No'");

            //GetLicExtensions
            Execute.Sql("Update TblSYSTEMENV SET GetLicExtensions = 2 WHERE GetLicExtensions IS NULL or GetLicExtensions='Inherit' or GetLicExtensions = ''");
            // Copied under the same name into TblSYSTEMCREO.GetLicExtensions, after 'Yes', 'No'
            // and unset values have become 1, 0 and 2.
            Execute.Sql("Update TblSYSTEMENV SET GetLicExtensions = 1 WHERE GetLicExtensions='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET GetLicExtensions = 0 WHERE GetLicExtensions='No'");

            //CalLicExtensions
            Execute.Sql("Update TblSYSTEMENV SET CalLicExtensions = 2 WHERE CalLicExtensions IS NULL or CalLicExtensions='Inherit' or CalLicExtensions = ''");
            // Like GetLicExtensions, this is copied under its own name into TblSYSTEMCREO. An
            // 'Inherit' row holds 2 after this block.
            Execute.Sql("Update TblSYSTEMENV SET CalLicExtensions = 1 WHERE CalLicExtensions='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CalLicExtensions = 0 WHERE CalLicExtensions='No'");

            //GetUsedBy
            Execute.Sql("Update TblSYSTEMENV SET GetUsedBy = 2 WHERE GetUsedBy IS NULL or GetUsedBy='Inherit' or GetUsedBy = ''");
            // Goes to TblSYSTEMCREO.GetUsedBy. TblSYSTEMENV.GetUsedBy is not in the env insert and
            // keeps its default. TblSYSTEMCED and TblSYSTEMSWX take their values from CedGetUsedBy
            // and SwGetUsedBy instead.
            Execute.Sql("Update TblSYSTEMENV SET GetUsedBy = 1 WHERE GetUsedBy='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET GetUsedBy = 0 WHERE GetUsedBy='No'");

            //EnableWfKeys 
            Execute.Sql("Update TblSYSTEMENV SET EnableWfKeys = 2 WHERE EnableWfKeys IS NULL or EnableWfKeys='Inherit' or EnableWfKeys = ''");
            // Copied to TblSYSTEMCREO.EnableWfKeys. After this block the column holds 0, 1, 2 or
            // any text that matched none of the three words.
            Execute.Sql("Update TblSYSTEMENV SET EnableWfKeys = 1 WHERE EnableWfKeys='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET EnableWfKeys = 0 WHERE EnableWfKeys='No'");

            //AlwaysShowPaa
            Execute.Sql("Update TblSYSTEMENV SET AlwaysShowPaa = 2 WHERE AlwaysShowPaa IS NULL or AlwaysShowPaa='Inherit' or AlwaysShowPaa = ''");
            // Stays with the shared settings and is copied to TblSYSTEMENV.AlwaysShowPaa.
            Execute.Sql("Update TblSYSTEMENV SET AlwaysShowPaa = 1 WHERE AlwaysShowPaa='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET AlwaysShowPaa = 0 WHERE AlwaysShowPaa='No'");

            //StoolsLwMapping
            Execute.Sql("Update TblSYSTEMENV SET StoolsLwMapping = 2 WHERE StoolsLwMapping IS NULL or StoolsLwMapping='Inherit' or StoolsLwMapping = ''");
            // Copied to TblSYSTEMENV.StoolsLwMapping. The related text columns StoolsLwPath and
            // StoolsCfgLw are not mapped to numbers; only their empty strings become NULL further
            // down.
            Execute.Sql("Update TblSYSTEMENV SET StoolsLwMapping = 1 WHERE StoolsLwMapping='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET StoolsLwMapping = 0 WHERE StoolsLwMapping='No'");

            //PersistentStoolsLws 
            Execute.Sql("Update TblSYSTEMENV SET PersistentStoolsLws = 2 WHERE PersistentStoolsLws IS NULL or PersistentStoolsLws='Inherit' or PersistentStoolsLws = ''");
            // Copied to TblSYSTEMENV.PersistentStoolsLws, which is NotNullable with a default. The
            // mapping ensures a NULL in the old row arrives as 2.
            Execute.Sql("Update TblSYSTEMENV SET PersistentStoolsLws = 1 WHERE PersistentStoolsLws='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET PersistentStoolsLws = 0 WHERE PersistentStoolsLws='No'");

            //UserLwMapping
            Execute.Sql("Update TblSYSTEMENV SET UserLwMapping = 2 WHERE UserLwMapping IS NULL or UserLwMapping='Inherit' or UserLwMapping = ''");
            // Copied to TblSYSTEMENV.UserLwMapping. It is the user counterpart of StoolsLwMapping
            // and is mapped the same way.
            Execute.Sql("Update TblSYSTEMENV SET UserLwMapping = 1 WHERE UserLwMapping='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET UserLwMapping = 0 WHERE UserLwMapping='No'");

            //PersistentUserLws
            Execute.Sql("Update TblSYSTEMENV SET PersistentUserLws = 2 WHERE PersistentUserLws IS NULL or PersistentUserLws='Inherit' or PersistentUserLws = ''");
            // Copied to TblSYSTEMENV.PersistentUserLws. For example, a row holding 'Yes' becomes
            // 1.
            Execute.Sql("Update TblSYSTEMENV SET PersistentUserLws = 1 WHERE PersistentUserLws='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET PersistentUserLws = 0 WHERE PersistentUserLws='No'");

            //CompressWs 
            Execute.Sql("Update TblSYSTEMENV SET CompressWs = 2 WHERE CompressWs IS NULL or CompressWs='Inherit' or CompressWs = ''");
            // Read by the CREO copy into TblSYSTEMCREO.CompressWs.
            Execute.Sql("Update TblSYSTEMENV SET CompressWs = 1 WHERE CompressWs='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CompressWs = 0 WHERE CompressWs='No'");

            //OptimizeActivex 
            Execute.Sql("Update TblSYSTEMENV SET OptimizeActivex = 2 WHERE OptimizeActivex IS NULL or OptimizeActivex='Inherit' or OptimizeActivex = ''");
            // Read by the CREO copy into TblSYSTEMCREO.OptimizeActivex. Unset becomes 2, 'Yes' 1
            // and 'No' 0.
            Execute.Sql("Update TblSYSTEMENV SET OptimizeActivex = 1 WHERE OptimizeActivex='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET OptimizeActivex = 0 WHERE OptimizeActivex='No'");

            //ConfigInHome 
            Execute.Sql("Update TblSYSTEMENV SET ConfigInHome = 2 WHERE ConfigInHome IS NULL or ConfigInHome='Inherit' or ConfigInHome = ''");
            // Copied to TblSYSTEMCREO.ConfigInHome. This is the first of the config-file switches
            // that move to the CREO table.
            Execute.Sql("Update TblSYSTEMENV SET ConfigInHome = 1 WHERE ConfigInHome='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET ConfigInHome = 0 WHERE ConfigInHome='No'");

            //DelConfigProInText 
            Execute.Sql("Update TblSYSTEMENV SET DelConfigProInText = 2 WHERE DelConfigProInText IS NULL or DelConfigProInText='Inherit' or DelConfigProInText = ''");
            // Copied under the same name into TblSYSTEMCREO.DelConfigProInText.
            Execute.Sql("Update TblSYSTEMENV SET DelConfigProInText = 1 WHERE DelConfigProInText='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DelConfigProInText = 0 WHERE DelConfigProInText='No'");

            //DelConfigSupInText
            Execute.Sql("Update TblSYSTEMENV SET DelConfigSupInText = 2 WHERE DelConfigSupInText IS NULL or DelConfigSupInText='Inherit' or DelConfigSupInText = ''");
            // Copied under the same name into TblSYSTEMCREO.DelConfigSupInText. In both INSERT
            // lists it sits right after DelConfigProInText, so the positions line up.
            Execute.Sql("Update TblSYSTEMENV SET DelConfigSupInText = 1 WHERE DelConfigSupInText='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DelConfigSupInText = 0 WHERE DelConfigSupInText='No'");

            //DelConfigWinInText
            Execute.Sql("Update TblSYSTEMENV SET DelConfigWinInText = 2 WHERE DelConfigWinInText IS NULL or DelConfigWinInText='Inherit' or DelConfigWinInText = ''");
            // The CREO copy pairs this old Win column with the new DelConfigUiInText by position.
            // A 'Yes' here becomes 1 in DelConfigUiInText.
            Execute.Sql("Update TblSYSTEMENV SET DelConfigWinInText = 1 WHERE DelConfigWinInText='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DelConfigWinInText = 0 WHERE DelConfigWinInText='No'");

            //DelConfigProInHome
            Execute.Sql("Update TblSYSTEMENV SET DelConfigProInHome = 2 WHERE DelConfigProInHome IS NULL or DelConfigProInHome='Inherit' or DelConfigProInHome = ''");
            // Copied under the same name into TblSYSTEMCREO.DelConfigProInHome.
            Execute.Sql("Update TblSYSTEMENV SET DelConfigProInHome = 1 WHERE DelConfigProInHome='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DelConfigProInHome = 0 WHERE DelConfigProInHome='No'");

            //DelConfigWinInHome
            Execute.Sql("Update TblSYSTEMENV SET DelConfigWinInHome = 2 WHERE DelConfigWinInHome IS NULL or DelConfigWinInHome='Inherit' or DelConfigWinInHome = ''");
            // Arrives in TblSYSTEMCREO.DelConfigUiInHome; every old column named Win is paired
            // with a new column named Ui.
            Execute.Sql("Update TblSYSTEMENV SET DelConfigWinInHome = 1 WHERE DelConfigWinInHome='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DelConfigWinInHome = 0 WHERE DelConfigWinInHome='No'");

            //DelConfigProInStart
            Execute.Sql("Update TblSYSTEMENV SET DelConfigProInStart = 2 WHERE DelConfigProInStart IS NULL or DelConfigProInStart='Inherit' or DelConfigProInStart = ''");
            // Copied to TblSYSTEMCREO.DelConfigProInStart. The new table also has
            // DelConfigProInAltPath and DelConfigUiInAltPath, which no old column feeds, so they
            // take their defaults.
            Execute.Sql("Update TblSYSTEMENV SET DelConfigProInStart = 1 WHERE DelConfigProInStart='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DelConfigProInStart = 0 WHERE DelConfigProInStart='No'");

            //DelConfigWinInStart
            Execute.Sql("Update TblSYSTEMENV SET DelConfigWinInStart = 2 WHERE DelConfigWinInStart IS NULL or DelConfigWinInStart='Inherit' or DelConfigWinInStart = ''");
            // Arrives in TblSYSTEMCREO.DelConfigUiInStart, following the same Win-to-Ui pairing.
            Execute.Sql("Update TblSYSTEMENV SET DelConfigWinInStart = 1 WHERE DelConfigWinInStart='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DelConfigWinInStart = 0 WHERE DelConfigWinInStart='No'");

            //CopyConfigPro 
            Execute.Sql("Update TblSYSTEMENV SET CopyConfigPro = 2 WHERE CopyConfigPro IS NULL or CopyConfigPro='Inherit' or CopyConfigPro = ''");
            // Copied to TblSYSTEMCREO.CopyConfigPro.
            Execute.Sql("Update TblSYSTEMENV SET CopyConfigPro = 1 WHERE CopyConfigPro='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CopyConfigPro = 0 WHERE CopyConfigPro='No'");

            //CopyConfigSup 
            Execute.Sql("Update TblSYSTEMENV SET CopyConfigSup = 2 WHERE CopyConfigSup IS NULL or CopyConfigSup='Inherit' or CopyConfigSup = ''");
            // Copied to TblSYSTEMCREO.CopyConfigSup.
            Execute.Sql("Update TblSYSTEMENV SET CopyConfigSup = 1 WHERE CopyConfigSup='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CopyConfigSup = 0 WHERE CopyConfigSup='No'");

            //CopyConfigWin 
            Execute.Sql("Update TblSYSTEMENV SET CopyConfigWin = 2 WHERE CopyConfigWin IS NULL or CopyConfigWin='Inherit' or CopyConfigWin = ''");
            // Arrives in TblSYSTEMCREO.CopyConfigUi, the new name for the Win column.
            Execute.Sql("Update TblSYSTEMENV SET CopyConfigWin = 1 WHERE CopyConfigWin='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CopyConfigWin = 0 WHERE CopyConfigWin='No'");

            //EnableStopBatches
            Execute.Sql("Update TblSYSTEMENV SET EnableStopBatches = 2 WHERE EnableStopBatches IS NULL or EnableStopBatches='Inherit' or EnableStopBatches = ''");
            // Goes to TblSYSTEMCREO.EnableStopBatches. TblSYSTEMSWX and TblSYSTEMINV get their
            // EnableStopBatches from SwEnableStopBatches and InvEnableStopBatches.
            Execute.Sql("Update TblSYSTEMENV SET EnableStopBatches = 1 WHERE EnableStopBatches='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET EnableStopBatches = 0 WHERE EnableStopBatches='No'");

            //SutDupGroup
            Execute.Sql("Update TblSYSTEMENV SET SutDupGroup = 2 WHERE SutDupGroup IS NULL or SutDupGroup='Inherit' or SutDupGroup = ''");
            // Copied to TblSYSTEMCREO.DupGroup, without the Sut prefix.
            Execute.Sql("Update TblSYSTEMENV SET SutDupGroup = 1 WHERE SutDupGroup='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SutDupGroup = 0 WHERE SutDupGroup='No'");

            //SyncActive 
            Execute.Sql("Update TblSYSTEMENV SET SyncActive = 2 WHERE SyncActive IS NULL or SyncActive='Inherit' or SyncActive = ''");
            // Stays with the shared settings in TblSYSTEMENV.SyncActive, next to the other Sync*
            // schedule columns.
            Execute.Sql("Update TblSYSTEMENV SET SyncActive = 1 WHERE SyncActive='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SyncActive = 0 WHERE SyncActive='No'");

            //Autostart
            Execute.Sql("Update TblSYSTEMENV SET Autostart = 2 WHERE Autostart IS NULL or Autostart='Inherit' or Autostart = ''");
            Execute.Sql("Update TblSYSTEMENV SET Autostart = 1 WHERE Autostart='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET Autostart = 0 WHERE Autostart='No'");

            //DisplayCreoSel
            Execute.Sql("Update TblSYSTEMENV SET DisplayCreoSel = 2 WHERE DisplayCreoSel IS NULL or DisplayCreoSel='Inherit' or DisplayCreoSel = ''");
            // Copied to TblSYSTEMCREO.DisplayCreoSel.
            Execute.Sql("Update TblSYSTEMENV SET DisplayCreoSel = 1 WHERE DisplayCreoSel='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DisplayCreoSel = 0 WHERE DisplayCreoSel='No'");

            //ShowAutoProjects
            Execute.Sql("Update TblSYSTEMENV SET ShowAutoProjects = 2 WHERE ShowAutoProjects IS NULL or ShowAutoProjects='Inherit' or ShowAutoProjects = ''");
            // Stays in TblSYSTEMENV.ShowAutoProjects.
            Execute.Sql("Update TblSYSTEMENV SET ShowAutoProjects = 1 WHERE ShowAutoProjects='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET ShowAutoProjects = 0 WHERE ShowAutoProjects='No'");

            //CopyConfVal 
            Execute.Sql("Update TblSYSTEMENV SET CopyConfVal = 2 WHERE CopyConfVal IS NULL or CopyConfVal='Inherit' or CopyConfVal = ''");
            // Copied to TblSYSTEMCREO.CopyConfVal. For example, a NULL row becomes 2.
            Execute.Sql("Update TblSYSTEMENV SET CopyConfVal = 1 WHERE CopyConfVal='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CopyConfVal = 0 WHERE CopyConfVal='No'");

            //DeleteConfVal
            Execute.Sql("Update TblSYSTEMENV SET DeleteConfVal = 2 WHERE DeleteConfVal IS NULL or DeleteConfVal='Inherit' or DeleteConfVal = ''");
            // Copied to TblSYSTEMCREO.DeleteConfVal, mapped the same way as CopyConfVal.
            Execute.Sql("Update TblSYSTEMENV SET DeleteConfVal = 1 WHERE DeleteConfVal='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DeleteConfVal = 0 WHERE DeleteConfVal='No'");

            //SendResult
            Execute.Sql("Update TblSYSTEMENV SET SendResult = 2 WHERE SendResult IS NULL or SendResult='Inherit' or SendResult = ''");
            // Stays in TblSYSTEMENV.SendResult.
            Execute.Sql("Update TblSYSTEMENV SET SendResult = 1 WHERE SendResult='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SendResult = 0 WHERE SendResult='No'");

            //SendErrorResult
            Execute.Sql("Update TblSYSTEMENV SET SendErrorResult = 2 WHERE SendErrorResult IS NULL or SendErrorResult='Inherit' or SendErrorResult = ''");
            // Stays in TblSYSTEMENV.SendErrorResult, alongside SendResult.
            Execute.Sql("Update TblSYSTEMENV SET SendErrorResult = 1 WHERE SendErrorResult='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SendErrorResult = 0 WHERE SendErrorResult='No'");

            //LogNoProjectPermissions
            Execute.Sql("Update TblSYSTEMENV SET LogNoProjectPermissions = 2 WHERE LogNoProjectPermissions IS NULL or LogNoProjectPermissions='Inherit' or LogNoProjectPermissions = ''");
            // Stays in TblSYSTEMENV.LogNoProjectPermissions.
            Execute.Sql("Update TblSYSTEMENV SET LogNoProjectPermissions = 1 WHERE LogNoProjectPermissions='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET LogNoProjectPermissions = 0 WHERE LogNoProjectPermissions='No'");

            //DeleteFromClient
            Execute.Sql("Update TblSYSTEMENV SET DeleteFromClient = 2 WHERE DeleteFromClient IS NULL or DeleteFromClient='Inherit' or DeleteFromClient = ''");
            // Copied to TblSYSTEMENV.DeleteFromClient, a nullable Int16 with no default. After
            // this block an old NULL arrives there as 2, not as NULL.
            Execute.Sql("Update TblSYSTEMENV SET DeleteFromClient = 1 WHERE DeleteFromClient='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DeleteFromClient = 0 WHERE DeleteFromClient='No'");

            //CreateDesktopLink
            Execute.Sql("Update TblSYSTEMENV SET CreateDesktopLink = 2 WHERE CreateDesktopLink IS NULL or CreateDesktopLink='Inherit' or CreateDesktopLink = ''");
            // Stays in TblSYSTEMENV.CreateDesktopLink. The related DesktopLink* text columns only
            // have their empty strings turned into NULL further down.
            Execute.Sql("Update TblSYSTEMENV SET CreateDesktopLink = 1 WHERE CreateDesktopLink='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CreateDesktopLink = 0 WHERE CreateDesktopLink='No'");

            //SyncBeforeProjectStart
            Execute.Sql("Update TblSYSTEMENV SET SyncBeforeProjectStart = 2 WHERE SyncBeforeProjectStart IS NULL or SyncBeforeProjectStart='Inherit' or SyncBeforeProjectStart = ''");
            // This unprefixed column feeds only TblSYSTEMCREO.SyncBeforeProjectStart.
            // TblSYSTEMCED, TblSYSTEMSWX and TblSYSTEMINV read the Ced-, Sw- and Inv-prefixed
            // versions.
            Execute.Sql("Update TblSYSTEMENV SET SyncBeforeProjectStart = 1 WHERE SyncBeforeProjectStart='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SyncBeforeProjectStart = 0 WHERE SyncBeforeProjectStart='No'");

            //SutWcContextType 
            Execute.Sql("Update TblSYSTEMENV SET SutWcContextType = 0 WHERE SutWcContextType IS NULL or SutWcContextType='Inherit' or SutWcContextType = ''");
            // In this block unset becomes 0, while 'Projekt', 'Produkt' and 'Bibliothek' become 2,
            // 3 and 4; no word maps to 1. The value goes to TblSYSTEMCREO.WcContextType, which
            // defaults from Enums.EWcContextType for rows added later.
            Execute.Sql("Update TblSYSTEMENV SET SutWcContextType = 2 WHERE SutWcContextType='Projekt'");
            Execute.Sql("Update TblSYSTEMENV SET SutWcContextType = 3 WHERE SutWcContextType='Produkt'");
            Execute.Sql("Update TblSYSTEMENV SET SutWcContextType = 4 WHERE SutWcContextType='Bibliothek'");

            //DisableSatServer 
            Execute.Sql("Update TblSYSTEMENV SET DisableSatServer = 2 WHERE DisableSatServer IS NULL or DisableSatServer='Inherit' or DisableSatServer = ''");
            // Copied to TblSYSTEMENV.DisableSatServer, a nullable column. Unset still becomes 2
            // here instead of staying NULL.
            Execute.Sql("Update TblSYSTEMENV SET DisableSatServer = 1 WHERE DisableSatServer='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DisableSatServer = 0 WHERE DisableSatServer='No'");

            //LicenseAutoCheckin
            Execute.Sql("Update TblSYSTEMENV SET LicenseAutoCheckin = 2 WHERE LicenseAutoCheckin IS NULL or LicenseAutoCheckin='Inherit' or LicenseAutoCheckin = ''");
            // Copied to TblSYSTEMENV.LicenseAutoCheckin, which is also nullable and also receives
            // 2 for unset.
            Execute.Sql("Update TblSYSTEMENV SET LicenseAutoCheckin = 1 WHERE LicenseAutoCheckin='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET LicenseAutoCheckin = 0 WHERE LicenseAutoCheckin='No'");

            //SystemCED
            //CedSyncBeforeProjectStart
            Execute.Sql("Update TblSYSTEMENV SET CedSyncBeforeProjectStart = 2 WHERE CedSyncBeforeProjectStart IS NULL or CedSyncBeforeProjectStart='Inherit' or CedSyncBeforeProjectStart = ''");
            // The Ced-prefixed switches from here on feed TblSYSTEMCED under their unprefixed
            // names; this one becomes TblSYSTEMCED.SyncBeforeProjectStart.
            Execute.Sql("Update TblSYSTEMENV SET CedSyncBeforeProjectStart = 1 WHERE CedSyncBeforeProjectStart='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CedSyncBeforeProjectStart = 0 WHERE CedSyncBeforeProjectStart='No'");

            //CedShowLics
            Execute.Sql("Update TblSYSTEMENV SET CedShowLics = 2 WHERE CedShowLics IS NULL or CedShowLics='Inherit' or CedShowLics = ''");
            // Becomes TblSYSTEMCED.ShowLics.
            Execute.Sql("Update TblSYSTEMENV SET CedShowLics = 1 WHERE CedShowLics='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CedShowLics = 0 WHERE CedShowLics='No'");

            //CedGetUsedBy
            Execute.Sql("Update TblSYSTEMENV SET CedGetUsedBy = 2 WHERE CedGetUsedBy IS NULL or CedGetUsedBy='Inherit' or CedGetUsedBy = ''");
            // Becomes TblSYSTEMCED.GetUsedBy.
            Execute.Sql("Update TblSYSTEMENV SET CedGetUsedBy = 1 WHERE CedGetUsedBy='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CedGetUsedBy = 0 WHERE CedGetUsedBy='No'");

            //CedDelDefaultSettings 
            Execute.Sql("Update TblSYSTEMENV SET CedDelDefaultSettings = 2 WHERE CedDelDefaultSettings IS NULL or CedDelDefaultSettings='Inherit' or CedDelDefaultSettings = ''");
            // Becomes TblSYSTEMCED.DelDefaultSettings.
            Execute.Sql("Update TblSYSTEMENV SET CedDelDefaultSettings = 1 WHERE CedDelDefaultSettings='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CedDelDefaultSettings = 0 WHERE CedDelDefaultSettings='No'");

            //CedWritePlotDefs
            Execute.Sql("Update TblSYSTEMENV SET CedWritePlotDefs = 2 WHERE CedWritePlotDefs IS NULL or CedWritePlotDefs='Inherit' or CedWritePlotDefs = ''");
            // Becomes TblSYSTEMCED.WritePlotDefs. For example, 'No' becomes 0.
            Execute.Sql("Update TblSYSTEMENV SET CedWritePlotDefs = 1 WHERE CedWritePlotDefs='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CedWritePlotDefs = 0 WHERE CedWritePlotDefs='No'");

            //CedAllowInteraction
            Execute.Sql("Update TblSYSTEMENV SET CedAllowInteraction = 2 WHERE CedAllowInteraction IS NULL or CedAllowInteraction='Inherit' or CedAllowInteraction = ''");
            // Becomes TblSYSTEMCED.AllowInteraction.
            Execute.Sql("Update TblSYSTEMENV SET CedAllowInteraction = 1 WHERE CedAllowInteraction='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CedAllowInteraction = 0 WHERE CedAllowInteraction='No'");

            //CedStoreLayoutFile
            Execute.Sql("Update TblSYSTEMENV SET CedStoreLayoutFile = 2 WHERE CedStoreLayoutFile IS NULL or CedStoreLayoutFile='Inherit' or CedStoreLayoutFile = ''");
            // Becomes TblSYSTEMCED.StoreLayoutFile.
            Execute.Sql("Update TblSYSTEMENV SET CedStoreLayoutFile = 1 WHERE CedStoreLayoutFile='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CedStoreLayoutFile = 0 WHERE CedStoreLayoutFile='No'");

            //CedDelFiles
            Execute.Sql("Update TblSYSTEMENV SET CedDelFiles = 2 WHERE CedDelFiles IS NULL or CedDelFiles='Inherit' or CedDelFiles = ''");
            Execute.Sql("Update TblSYSTEMENV SET CedDelFiles = 1 WHERE CedDelFiles='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CedDelFiles = 0 WHERE CedDelFiles='No'");

            //CedUseTsPro
            Execute.Sql("Update TblSYSTEMENV SET CedUseTsPro = 2 WHERE CedUseTsPro IS NULL or CedUseTsPro='Inherit' or CedUseTsPro = ''");
            // Becomes TblSYSTEMCED.UseTsPro. The related path CedTsProDir is copied as text
            // without any mapping.
            Execute.Sql("Update TblSYSTEMENV SET CedUseTsPro = 1 WHERE CedUseTsPro='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CedUseTsPro = 0 WHERE CedUseTsPro='No'");

            //SystemSolidworks
            //DelConfigSldWrkCurrentUser
            Execute.Sql("Update TblSYSTEMENV SET DelConfigSldWrkCurrentUser = 2 WHERE DelConfigSldWrkCurrentUser IS NULL or DelConfigSldWrkCurrentUser='Inherit' or DelConfigSldWrkCurrentUser = ''");
            // Copied to TblSYSTEMSWX.DelConfigCurrentUser.
            Execute.Sql("Update TblSYSTEMENV SET DelConfigSldWrkCurrentUser = 1 WHERE DelConfigSldWrkCurrentUser='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DelConfigSldWrkCurrentUser = 0 WHERE DelConfigSldWrkCurrentUser='No'");

            //SwEnableStopBatches
            Execute.Sql("Update TblSYSTEMENV SET SwEnableStopBatches = 2 WHERE SwEnableStopBatches IS NULL or SwEnableStopBatches='Inherit' or SwEnableStopBatches = ''");
            // Copied to TblSYSTEMSWX.EnableStopBatches.
            Execute.Sql("Update TblSYSTEMENV SET SwEnableStopBatches = 1 WHERE SwEnableStopBatches='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SwEnableStopBatches = 0 WHERE SwEnableStopBatches='No'");

            //CopySldReg
            Execute.Sql("Update TblSYSTEMENV SET CopySldReg = 2 WHERE CopySldReg IS NULL or CopySldReg='Inherit' or CopySldReg = ''");
            // Copied under the same name into TblSYSTEMSWX.CopySldReg.
            Execute.Sql("Update TblSYSTEMENV SET CopySldReg = 1 WHERE CopySldReg='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CopySldReg = 0 WHERE CopySldReg='No'");

            //SwSyncBeforeProjectStart
            Execute.Sql("Update TblSYSTEMENV SET SwSyncBeforeProjectStart = 2 WHERE SwSyncBeforeProjectStart IS NULL or SwSyncBeforeProjectStart='Inherit' or SwSyncBeforeProjectStart = ''");
            // Copied to TblSYSTEMSWX.SyncBeforeProjectStart.
            Execute.Sql("Update TblSYSTEMENV SET SwSyncBeforeProjectStart = 1 WHERE SwSyncBeforeProjectStart='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SwSyncBeforeProjectStart = 0 WHERE SwSyncBeforeProjectStart='No'");

            //SwShowLics
            Execute.Sql("Update TblSYSTEMENV SET SwShowLics = 2 WHERE SwShowLics IS NULL or SwShowLics='Inherit' or SwShowLics = ''");
            // Copied to TblSYSTEMSWX.ShowLics.
            Execute.Sql("Update TblSYSTEMENV SET SwShowLics = 1 WHERE SwShowLics='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SwShowLics = 0 WHERE SwShowLics='No'");

            //SwGetUsedBy
            Execute.Sql("Update TblSYSTEMENV SET SwGetUsedBy = 2 WHERE SwGetUsedBy IS NULL or SwGetUsedBy='Inherit' or SwGetUsedBy = ''");
            // Copied to TblSYSTEMSWX.GetUsedBy.
            Execute.Sql("Update TblSYSTEMENV SET SwGetUsedBy = 1 WHERE SwGetUsedBy='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET SwGetUsedBy = 0 WHERE SwGetUsedBy='No'");

            //ShowNewVersionNotification
            Execute.Sql("Update TblSYSTEMENV SET ShowNewVersionNotification = 2 WHERE ShowNewVersionNotification IS NULL or ShowNewVersionNotification='Inherit' or ShowNewVersionNotification = ''");
            // Read by two copies, into TblSYSTEMENV.ShowNewVersionNotification and into
            // TblSYSTEMCREO.ShowNewVersionNotification, so both receive the same number.
            Execute.Sql("Update TblSYSTEMENV SET ShowNewVersionNotification = 1 WHERE ShowNewVersionNotification='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET ShowNewVersionNotification = 0 WHERE ShowNewVersionNotification='No'");

            //SystemInventor
            //InvEnableStopBatches
            Execute.Sql("Update TblSYSTEMENV SET InvEnableStopBatches = 2 WHERE InvEnableStopBatches IS NULL or InvEnableStopBatches='Inherit' or InvEnableStopBatches = ''");
            // The Inv switches from here on feed TblSYSTEMINV; this one becomes
            // TblSYSTEMINV.EnableStopBatches.
            Execute.Sql("Update TblSYSTEMENV SET InvEnableStopBatches = 1 WHERE InvEnableStopBatches='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET InvEnableStopBatches = 0 WHERE InvEnableStopBatches='No'");

            //InvSyncBeforeProjectStart
            Execute.Sql("Update TblSYSTEMENV SET InvSyncBeforeProjectStart = 2 WHERE InvSyncBeforeProjectStart IS NULL or InvSyncBeforeProjectStart='Inherit' or InvSyncBeforeProjectStart = ''");
            // Becomes TblSYSTEMINV.SyncBeforeProjectStart.
            Execute.Sql("Update TblSYSTEMENV SET InvSyncBeforeProjectStart = 1 WHERE InvSyncBeforeProjectStart='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET InvSyncBeforeProjectStart = 0 WHERE InvSyncBeforeProjectStart='No'");

            //DelInvApplConfig
            Execute.Sql("Update TblSYSTEMENV SET DelInvApplConfig = 2 WHERE DelInvApplConfig IS NULL or DelInvApplConfig='Inherit' or DelInvApplConfig = ''");
            // Becomes TblSYSTEMINV.DelApplConfig. The Inv part moves out of the middle of the
            // name.
            Execute.Sql("Update TblSYSTEMENV SET DelInvApplConfig = 1 WHERE DelInvApplConfig='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DelInvApplConfig = 0 WHERE DelInvApplConfig='No'");

            //DelInvCustomFile
            Execute.Sql("Update TblSYSTEMENV SET DelInvCustomFile = 2 WHERE DelInvCustomFile IS NULL or DelInvCustomFile='Inherit' or DelInvCustomFile = ''");
            // Becomes TblSYSTEMINV.DelCustomFile.
            Execute.Sql("Update TblSYSTEMENV SET DelInvCustomFile = 1 WHERE DelInvCustomFile='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DelInvCustomFile = 0 WHERE DelInvCustomFile='No'");

            //CopyInvApplConfig
            Execute.Sql("Update TblSYSTEMENV SET CopyInvApplConfig = 2 WHERE CopyInvApplConfig IS NULL or CopyInvApplConfig='Inherit' or CopyInvApplConfig = ''");
            // Becomes TblSYSTEMINV.CopyApplConfig.
            Execute.Sql("Update TblSYSTEMENV SET CopyInvApplConfig = 1 WHERE CopyInvApplConfig='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CopyInvApplConfig = 0 WHERE CopyInvApplConfig='No'");

            //CopyInvCustomFile
            Execute.Sql("Update TblSYSTEMENV SET CopyInvCustomFile = 2 WHERE CopyInvCustomFile IS NULL or CopyInvCustomFile='Inherit' or CopyInvCustomFile = ''");
            // Becomes TblSYSTEMINV.CopyCustomFile.
            Execute.Sql("Update TblSYSTEMENV SET CopyInvCustomFile = 1 WHERE CopyInvCustomFile='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CopyInvCustomFile = 0 WHERE CopyInvCustomFile='No'");

            //DelInvAddInsIndependent
            Execute.Sql("Update TblSYSTEMENV SET DelInvAddInsIndependent = 2 WHERE DelInvAddInsIndependent IS NULL or DelInvAddInsIndependent='Inherit' or DelInvAddInsIndependent = ''");
            // Becomes TblSYSTEMINV.DelAddInsIndependent.
            Execute.Sql("Update TblSYSTEMENV SET DelInvAddInsIndependent = 1 WHERE DelInvAddInsIndependent='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DelInvAddInsIndependent = 0 WHERE DelInvAddInsIndependent='No'");

            //DelInvAddInsDependent
            Execute.Sql("Update TblSYSTEMENV SET DelInvAddInsDependent = 2 WHERE DelInvAddInsDependent IS NULL or DelInvAddInsDependent='Inherit' or DelInvAddInsDependent = ''");
            // Becomes TblSYSTEMINV.DelAddInsDependent.
            Execute.Sql("Update TblSYSTEMENV SET DelInvAddInsDependent = 1 WHERE DelInvAddInsDependent='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DelInvAddInsDependent = 0 WHERE DelInvAddInsDependent='No'");

            //CopyInvAddIns
            Execute.Sql("Update TblSYSTEMENV SET CopyInvAddIns = 2 WHERE CopyInvAddIns IS NULL or CopyInvAddIns='Inherit' or CopyInvAddIns = ''");
            // Becomes TblSYSTEMINV.CopyAddIns. For example, '' becomes 2.
            Execute.Sql("Update TblSYSTEMENV SET CopyInvAddIns = 1 WHERE CopyInvAddIns='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET CopyInvAddIns = 0 WHERE CopyInvAddIns='No'");

            //DisplayInvalidProjects
            Execute.Sql("Update TblSYSTEMENV SET DisplayInvalidProjects = -1 WHERE DisplayInvalidProjects IS NULL or DisplayInvalidProjects='Inherit' or DisplayInvalidProjects = ''");
            // Here unset becomes -1, not 2, and the words take 0 to 3: 'No' 0, 'Yes' 1,
            // 'Deactivated' 2, 'Withwarnings' 3. The new DisplayInvalidProjects columns in
            // TblSYSTEMENV and TblSYSTEMCREO default to 2 for rows added later, the same number
            // this mapping gives 'Deactivated'. Both tables receive this value.
            Execute.Sql("Update TblSYSTEMENV SET DisplayInvalidProjects = 0 WHERE DisplayInvalidProjects='No'");
            Execute.Sql("Update TblSYSTEMENV SET DisplayInvalidProjects = 1 WHERE DisplayInvalidProjects='Yes'");
            Execute.Sql("Update TblSYSTEMENV SET DisplayInvalidProjects = 2 WHERE DisplayInvalidProjects='Deactivated'");
            Execute.Sql("Update TblSYSTEMENV SET DisplayInvalidProjects = 3 WHERE DisplayInvalidProjects='Withwarnings'");

            //Lang
            Execute.Sql("Update TblSYSTEMENV SET Lang = 0 WHERE Lang IS NULL or Lang='None' or Lang = ''");
            // Lang is a choice list, not a switch: NULL, 'None' or '' become 0, and each listed
            // word gets a fixed number from 1 ('System') to 11 ('Portuguese'). Each word is
            // matched exactly as spelled here, and any other text keeps its value. The result goes
            // to TblSYSTEMCREO.Lang, whose default is also 0.
            Execute.Sql("Update TblSYSTEMENV SET Lang = 1 WHERE Lang='System'");
            Execute.Sql("Update TblSYSTEMENV SET Lang = 2 WHERE Lang='English'");
            Execute.Sql("Update TblSYSTEMENV SET Lang = 3 WHERE Lang='German'");
            Execute.Sql("Update TblSYSTEMENV SET Lang = 4 WHERE Lang='Italian'");
            Execute.Sql("Update TblSYSTEMENV SET Lang = 5 WHERE Lang='France'");
            Execute.Sql("Update TblSYSTEMENV SET Lang = 6 WHERE Lang='Spanish'");
            Execute.Sql("Update TblSYSTEMENV SET Lang = 7 WHERE Lang='Japanise'");
            Execute.Sql("Update TblSYSTEMENV SET Lang = 8 WHERE Lang='ChinesiseSimple'");
            Execute.Sql("Update TblSYSTEMENV SET Lang = 9 WHERE Lang='Chinesise'");
            Execute.Sql("Update TblSYSTEMENV SET Lang = 10 WHERE Lang='Russian'");
            Execute.Sql("Update TblSYSTEMENV SET Lang = 11 WHERE Lang='Portuguese'");

            //SyncCronType
            Execute.Sql("Update TblSYSTEMENV SET SyncCronType = 4 WHERE SyncCronType IS NULL or SyncCronType='Inherit' or SyncCronType = ''");
            // Unset becomes 4, after the four schedule kinds: 'Interval' 0, 'Daily' 1, 'GivenTime'
            // 2 and 'Cron' 3. The value is copied to TblSYSTEMENV.SyncCronType, which defaults
            // from Enums.ECronType for rows added later.
            Execute.Sql("Update TblSYSTEMENV SET SyncCronType = 0 WHERE SyncCronType='Interval'");
            Execute.Sql("Update TblSYSTEMENV SET SyncCronType = 1 WHERE SyncCronType='Daily'");
            Execute.Sql("Update TblSYSTEMENV SET SyncCronType = 2 WHERE SyncCronType='GivenTime'");
            Execute.Sql("Update TblSYSTEMENV SET SyncCronType = 3 WHERE SyncCronType='Cron'");

            //ConfigFileLocation
            Execute.Sql("Update TblSYSTEMENV SET ConfigFileLocation = 0 WHERE ConfigFileLocation IS NULL or ConfigFileLocation='Inherit' or ConfigFileLocation = ''");
            // Unset becomes 0, then 'Txt' 1, 'Usr' 2, 'Start' 3 and 'Alt' 4. The value goes to
            // TblSYSTEMCREO.ConfigFileLocation.
            Execute.Sql("Update TblSYSTEMENV SET ConfigFileLocation = 1 WHERE ConfigFileLocation='Txt'");
            Execute.Sql("Update TblSYSTEMENV SET ConfigFileLocation = 2 WHERE ConfigFileLocation='Usr'");
            Execute.Sql("Update TblSYSTEMENV SET ConfigFileLocation = 3 WHERE ConfigFileLocation='Start'");
            Execute.Sql("Update TblSYSTEMENV SET ConfigFileLocation = 4 WHERE ConfigFileLocation='Alt'");

            //UiFileLocation
            Execute.Sql("Update TblSYSTEMENV SET UiFileLocation = 0 WHERE UiFileLocation IS NULL or UiFileLocation='Inherit' or UiFileLocation = ''");
            // Unset becomes 0, 'AppData' 1 and 'Start' 2. The value goes to
            // TblSYSTEMCREO.UiFileLocation, whose default for later rows comes from
            // Enums.EUiFileLocation.
            Execute.Sql("Update TblSYSTEMENV SET UiFileLocation = 1 WHERE UiFileLocation='AppData'");
            Execute.Sql("Update TblSYSTEMENV SET UiFileLocation = 2 WHERE UiFileLocation='Start'");

            //FilterCreoLang
            Execute.Sql("Update TblSYSTEMENV SET FilterCreoLang = 2 WHERE FilterCreoLang IS NULL or FilterCreoLang='Inherit' or FilterCreoLang = ''");
            // The statements list 'No' before 'Yes', but the numbers match the other switches
            // (unset 2, 'No' 0, 'Yes' 1). This one column feeds three tables:
            // TblSYSTEMCREO.FilterCreoLang, and FilterLang in both TblSYSTEMSWX and TblSYSTEMINV.
            Execute.Sql("Update TblSYSTEMENV SET FilterCreoLang = 0 WHERE FilterCreoLang='No'");
            Execute.Sql("Update TblSYSTEMENV SET FilterCreoLang = 1 WHERE FilterCreoLang='Yes'");

            //SystemInventor
            //InvLang
            Execute.Sql("Update TblSYSTEMENV SET InvLang = 0 WHERE InvLang IS NULL or InvLang='None' or InvLang = ''");
            // Uses the same idea as Lang but its own numbering, from 1 ('System') to 14
            // ('ChineseTraditional'). A language can therefore get a different number here:
            // Portuguese is 11 in Lang but 7 here, while German is 3 in both. The result goes to
            // TblSYSTEMINV.Lang.
            Execute.Sql("Update TblSYSTEMENV SET InvLang = 1 WHERE InvLang='System'");
            Execute.Sql("Update TblSYSTEMENV SET InvLang = 2 WHERE InvLang='English'");
            Execute.Sql("Update TblSYSTEMENV SET InvLang = 3 WHERE InvLang='German'");
            Execute.Sql("Update TblSYSTEMENV SET InvLang = 4 WHERE InvLang='Italian'");
            Execute.Sql("Update TblSYSTEMENV SET InvLang = 5 WHERE InvLang='French'");
            Execute.Sql("Update TblSYSTEMENV SET InvLang = 6 WHERE InvLang='Spanish'");
            Execute.Sql("Update TblSYSTEMENV SET InvLang = 7 WHERE InvLang='Portuguese'");
            Execute.Sql("Update TblSYSTEMENV SET InvLang = 8 WHERE InvLang='Czech'");
            Execute.Sql("Update TblSYSTEMENV SET InvLang = 9 WHERE InvLang='Polish'");
            Execute.Sql("Update TblSYSTEMENV SET InvLang = 10 WHERE InvLang='Russian'");
            Execute.Sql("Update TblSYSTEMENV SET InvLang = 11 WHERE InvLang='Japanese'");
            Execute.Sql("Update TblSYSTEMENV SET InvLang = 12 WHERE InvLang='Korean'");
            Execute.Sql("Update TblSYSTEMENV SET InvLang = 13 WHERE InvLang='ChineseSimple'");
            Execute.Sql("Update TblSYSTEMENV SET InvLang = 14 WHERE InvLang='ChineseTraditional'");
            //SystemCED
            //CedUsePdm 
            Execute.Sql("Update TblSYSTEMENV SET CedUsePdm = 0 WHERE CedUsePdm IS NULL or CedUsePdm='Inherit' or CedUsePdm = ''");
            // Unset becomes 0, 'No' 1, 'MM' 2, 'WGM' 3, and 'Both' becomes -1. The value goes to
            // TblSYSTEMCED.UsePdm.
            Execute.Sql("Update TblSYSTEMENV SET CedUsePdm = 1 WHERE CedUsePdm='No'");
            Execute.Sql("Update TblSYSTEMENV SET CedUsePdm = 2 WHERE CedUsePdm='MM'");
            Execute.Sql("Update TblSYSTEMENV SET CedUsePdm = 3 WHERE CedUsePdm='WGM'");
            Execute.Sql("Update TblSYSTEMENV SET CedUsePdm = -1 WHERE CedUsePdm='Both'");
            //SystemSwX
            //SwLang
            Execute.Sql("Update TblSYSTEMENV SET SwLang = 0 WHERE SwLang IS NULL or SwLang='None' or SwLang = ''");
            // Numbers run from 1 ('System') to 14 ('ChineseSimple'), with 'Turkish' at 10. That
            // moves Russian to 11 here, against 10 in both Lang and InvLang. The result goes to
            // TblSYSTEMSWX.Lang, which defaults to 0 like unset.
            Execute.Sql("Update TblSYSTEMENV SET SwLang = 1 WHERE SwLang='System'");
            Execute.Sql("Update TblSYSTEMENV SET SwLang = 2 WHERE SwLang='English'");
            Execute.Sql("Update TblSYSTEMENV SET SwLang = 3 WHERE SwLang='German'");
            Execute.Sql("Update TblSYSTEMENV SET SwLang = 4 WHERE SwLang='Italian'");
            Execute.Sql("Update TblSYSTEMENV SET SwLang = 5 WHERE SwLang='French'");
            Execute.Sql("Update TblSYSTEMENV SET SwLang = 6 WHERE SwLang='Spanish'");
            Execute.Sql("Update TblSYSTEMENV SET SwLang = 7 WHERE SwLang='Portuguese'");
            Execute.Sql("Update TblSYSTEMENV SET SwLang = 8 WHERE SwLang='Czech'");
            Execute.Sql("Update TblSYSTEMENV SET SwLang = 9 WHERE SwLang='Polish'");
            Execute.Sql("Update TblSYSTEMENV SET SwLang = 10 WHERE SwLang='Turkish'");
            Execute.Sql("Update TblSYSTEMENV SET SwLang = 11 WHERE SwLang='Russian'");
            Execute.Sql("Update TblSYSTEMENV SET SwLang = 12 WHERE SwLang='Japanese'");
            Execute.Sql("Update TblSYSTEMENV SET SwLang = 13 WHERE SwLang='Korean'");
            Execute.Sql("Update TblSYSTEMENV SET SwLang = 14 WHERE SwLang='ChineseSimple'");

            //InvAddInLocation
            Execute.Sql("Update TblSYSTEMENV SET InvAddInLocation = 0 WHERE InvAddInLocation IS NULL or InvAddInLocation='Inherit' or InvAddInLocation = ''");
            // Unset becomes 0, 'Dependent' 1 and 'Independent' 2. The value goes to
            // TblSYSTEMINV.AddInLocation, which defaults from Enums.EAddInLocation.
            Execute.Sql("Update TblSYSTEMENV SET InvAddInLocation = 1 WHERE InvAddInLocation='Dependent'");
            Execute.Sql("Update TblSYSTEMENV SET InvAddInLocation = 2 WHERE InvAddInLocation='Independent'");


            // Free-text and number-holding columns are not mapped; instead an exact empty string
            // becomes NULL, so the copies write NULL into the new nullable columns rather than ''.
            // For example, DefaultLicBorrowDuration = '' becomes NULL and arrives as NULL in an
            // Int32 column. A value made only of spaces is not equal to '' and stays as it is.
            Execute.Sql("Update TblSYSTEMENV SET SyncInterval = NULL WHERE SyncInterval = ''");
            Execute.Sql("Update TblSYSTEMENV SET Autostart = NULL WHERE Autostart = ''");
            Execute.Sql("Update TblSYSTEMENV SET DefaultLicBorrowDuration = NULL WHERE DefaultLicBorrowDuration = ''");
            Execute.Sql("Update TblSYSTEMENV SET DesktopLinkArguments = NULL WHERE DesktopLinkArguments = ''");
            Execute.Sql("Update TblSYSTEMENV SET DesktopLinkDisplayName = NULL WHERE DesktopLinkDisplayName = ''");
            Execute.Sql("Update TblSYSTEMENV SET DesktopLinkExecutionPath = NULL WHERE DesktopLinkExecutionPath = ''");
            Execute.Sql("Update TblSYSTEMENV SET TbxAdmin = NULL WHERE TbxAdmin = ''");
            Execute.Sql("Update TblSYSTEMENV SET HelpUrl = NULL WHERE HelpUrl = ''");
            Execute.Sql("Update TblSYSTEMENV SET MaxLicBorrowDuration = NULL WHERE MaxLicBorrowDuration = ''");
            Execute.Sql("Update TblSYSTEMENV SET StoolsCfgLw = NULL WHERE StoolsCfgLw = ''");
            Execute.Sql("Update TblSYSTEMENV SET StoolsLwPath = NULL WHERE StoolsLwPath = ''");
            Execute.Sql("Update TblSYSTEMENV SET SyncCron = NULL WHERE SyncCron = ''");
            Execute.Sql("Update TblSYSTEMENV SET SyncDays = NULL WHERE SyncDays = ''");
            Execute.Sql("Update TblSYSTEMENV SET SyncDestination = NULL WHERE SyncDestination = ''");
            Execute.Sql("Update TblSYSTEMENV SET SyncHour = NULL WHERE SyncHour = ''");
            Execute.Sql("Update TblSYSTEMENV SET SyncTimeZone = NULL WHERE SyncTimeZone = ''");
            Execute.Sql("Update TblSYSTEMENV SET UserLw = NULL WHERE UserLw = ''");
            Execute.Sql("Update TblSYSTEMENV SET UserServer = NULL WHERE UserServer = ''");
            Execute.Sql("Update TblSYSTEMENV SET UserConfigDir = NULL WHERE UserConfigDir = ''");
            Execute.Sql("Update TblSYSTEMENV SET InvUserApplConfig = NULL WHERE InvUserApplConfig = ''");
            Execute.Sql("Update TblSYSTEMENV SET UserConfigPro = NULL WHERE UserConfigPro = ''");
            Execute.Sql("Update TblSYSTEMENV SET TimeoutFlexserver = NULL WHERE TimeoutFlexserver = ''");
            Execute.Sql("Update TblSYSTEMENV SET SutData = NULL WHERE SutData = ''");

            // The rename must come first because the new table takes the same name. Every INSERT
            // ... SELECT below reads from TblSYSTEMENV_old, so the rename must also run before
            // them.
            Rename.Table("TblSYSTEMENV").To("TblSYSTEMENV_old");
            // The new TblSYSTEMENV holds the shared settings. Most switches are NotNullable Int16
            // columns with a default, and text columns are nullable fixed-length strings of size
            // 5000. Id is an identity primary key, yet the copy below supplies explicit ids, so
            // each migrated row keeps its old IntSystemEnvId.
            Create.Table("TblSYSTEMENV")
                .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                .WithColumn("Autostart").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("AlwaysShowPaa").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("CreateDesktopLink").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DefaultLicBorrowDuration").AsInt32().Nullable()
                .WithColumn("DeleteFromClient").AsInt16().Nullable()
                .WithColumn("DesktopLinkArguments").AsFixedLengthString(5000).Nullable()
                .WithColumn("DesktopLinkDisplayName").AsFixedLengthString(5000).Nullable()
                .WithColumn("DesktopLinkExecutionPath").AsFixedLengthString(5000).Nullable()
                .WithColumn("DisableSatServer").AsInt16().Nullable()
                .WithColumn("DisableSupport").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DisplayInvalidProjects").AsInt16().NotNullable().WithDefaultValue(2)
                .WithColumn("DisplayLangSel").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("GtfcAdmin").AsInt16().Nullable()
                .WithColumn("HelpUrl").AsFixedLengthString(5000).Nullable()
                .WithColumn("ItemsPerPage").AsInt16().Nullable()
                .WithColumn("LicenseAutoCheckin").AsInt16().Nullable()
                .WithColumn("LogNoProjectPermissions").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("MaxLicBorrowDuration").AsInt16().Nullable()
                .WithColumn("PersistentStoolsLws").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("PersistentUserLws").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("SendErrorResult").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("SendResult").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("ShowAutoProjects").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("ShowNewVersionNotification").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("StoolsLw").AsFixedLengthString(5000).Nullable()
                .WithColumn("StoolsLwMapping").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("StoolsLwPath").AsFixedLengthString(5000).Nullable()
                .WithColumn("StoolsServer").AsFixedLengthString(5000).Nullable()
                .WithColumn("SyncActive").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("SyncCron").AsInt16().Nullable()
                .WithColumn("SyncCronType").AsInt16().NotNullable().WithDefaultValue((int)Enums.ECronType.Inherit)
                .WithColumn("SyncDays").AsInt16().Nullable()
                .WithColumn("SyncDestination").AsFixedLengthString(5000).Nullable()
                .WithColumn("SyncHour").AsInt16().Nullable()
                .WithColumn("SyncInterval").AsInt32().Nullable()
                .WithColumn("SyncMinute").AsInt16().Nullable()
                .WithColumn("SyncTimeZone").AsFixedLengthString(5000).Nullable()
                .WithColumn("UserLw").AsFixedLengthString(5000).Nullable()
                .WithColumn("UserLwMapping").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("UserServer").AsFixedLengthString(5000).Nullable()
                .WithColumn("UserConfigDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("UserApplConfig").AsFixedLengthString(5000).Nullable()
                .WithColumn("UserConfigPro").AsFixedLengthString(5000).Nullable()
                .WithColumn("ShowLics").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("GetUsedBy").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("TimeoutFlexserver").AsInt16().Nullable()
                .WithColumn("Data").AsFixedLengthString(5000).Nullable();


            // TblSYSTEMCREO takes most former Sut-, Proe-, Wc- and Ptc-prefixed options, plus
            // general ones such as Lang and the DelConfig/CopyConfig switches. SystemEnvId links a
            // row to TblSYSTEMENV by value only; no foreign key is declared here. MaxHttpUpload
            // and ProWtThreads default to 8 and 3 when a later insert leaves them out.
            Create.Table("TblSYSTEMCREO")
                .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                .WithColumn("SystemEnvId").AsInt64().NotNullable()
                .WithColumn("GtfcAdmin").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("UsePdm").AsInt16().Nullable()
                .WithColumn("Mc").AsFixedLengthString(5000).Nullable()
                .WithColumn("WcSrvName").AsFixedLengthString(5000).Nullable()
                .WithColumn("WcSrvUrl").AsFixedLengthString(5000).Nullable()
                .WithColumn("WcContext").AsFixedLengthString(5000).Nullable()
                .WithColumn("WcWs").AsFixedLengthString(5000).Nullable()
                .WithColumn("AutoReg").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("AutoRen").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("WcSetOnline").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("SyncProeKeys").AsInt16().NotNullable().WithDefaultValue((int)Enums.ESyncProeKeys.Inherit)
                .WithColumn("OnlyProjectKey").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("StopWssize").AsInt32().Nullable()
                .WithColumn("DisplayLangSel").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("PtcWfRoot").AsFixedLengthString(5000).Nullable()
                .WithColumn("SyncOnDisconnect").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("WcContextType").AsInt16().NotNullable().WithDefaultValue((int)Enums.EWcContextType.Inherit)
                .WithColumn("CreoAgentHome").AsFixedLengthString(5000).Nullable()
                .WithColumn("ShowLics").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("GetLicExtensions").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("CalLicExtensions").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("GetUsedBy").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DisplayInvalidProjects").AsInt16().NotNullable().WithDefaultValue(2)
                .WithColumn("EnableWfKeys").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("TimeoutFlexServer").AsInt32().Nullable()
                .WithColumn("BrowserUrls").AsFixedLengthString(5000).Nullable()
                .WithColumn("CompressWs").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("PtcWfCache").AsFixedLengthString(5000).Nullable()
                .WithColumn("MaxHttpUpload").AsInt16().NotNullable().WithDefaultValue(8)
                .WithColumn("OptimizeActivex").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("ProWtThreads").AsInt16().NotNullable().WithDefaultValue(3)
                .WithColumn("ProeDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("ProeStdKey").AsFixedLengthString(5000).Nullable()
                .WithColumn("ProeUserDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("Data").AsFixedLengthString(5000).Nullable()
                .WithColumn("Lang").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("TrailDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("PlotConfigDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("PlotFileDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("ConfigInHome").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DelConfigProInText").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DelConfigUiInText").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DelConfigProInHome").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DelConfigUiInHome").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DelConfigProInAltPath").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DelConfigUiInAltPath").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DelConfigProInStart").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DelConfigUiInStart").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DelConfigSupInText").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("CopyConfigPro").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("CopyConfigSup").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("CopyConfigUi").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("UserConfigDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("UserConfigPro").AsFixedLengthString(5000).Nullable()
                .WithColumn("UserConfigUi").AsFixedLengthString(5000).Nullable()
                .WithColumn("EnableStopBatches").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DupGroup").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DisplayCreoSel").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("ConfigFileLocation").AsInt16().NotNullable().WithDefaultValue((int)Enums.EConfigFileLocation.Inherit)
                .WithColumn("UiFileLocation").AsInt16().NotNullable().WithDefaultValue((int)Enums.EUiFileLocation.Inherit)
                .WithColumn("PTCDefaultLicServer").AsInt64().Nullable()
                .WithColumn("CopyConfVal").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DeleteConfVal").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DefaultLicBorrowDuration").AsInt32().Nullable()
                .WithColumn("MaxLicBorrowDuration").AsInt32().Nullable()
                .WithColumn("SyncBeforeProjectStart").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("FilterCreoLang").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("ShowNewVersionNotification").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit);


            // TblSYSTEMCED receives the old Ced-prefixed columns without the prefix. Its Lang is a
            // string column, unlike the Int16 Lang columns in the other new tables, and the
            // CedLang value is copied without any mapping.
            Create.Table("TblSYSTEMCED")
                .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                .WithColumn("SystemEnvId").AsInt64().NotNullable()
                .WithColumn("InstallDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("WorkDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("Lang").AsFixedLengthString(5000).Nullable()
                .WithColumn("UserDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("SyncBeforeProjectStart").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("PlotFile").AsFixedLengthString(5000).Nullable()
                .WithColumn("LicenseServer").AsFixedLengthString(5000).Nullable()
                .WithColumn("ShowLics").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("GetUsedBy").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("TimeoutLicServer").AsInt32().Nullable()
                .WithColumn("DelPlotDefs").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DelSolidPowerDir").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DelDefaultSettings").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("WritePlotDefs").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("AllowInteraction").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("StoreLayoutFile").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DelFiles").AsFixedLengthString(5000).Nullable()
                .WithColumn("UseTsPro").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("TsProDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("SolidPowerParts").AsFixedLengthString(5000).Nullable()
                .WithColumn("UsePdm").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("WmdtProfile").AsFixedLengthString(5000).Nullable()
                .WithColumn("WmdtDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("WmdtDirCustom").AsFixedLengthString(5000).Nullable()
                .WithColumn("WgmHome").AsFixedLengthString(5000).Nullable()
                .WithColumn("JavaHome").AsFixedLengthString(5000).Nullable()
                .WithColumn("HpglPlotten").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DefaultLicBorrowDuration").AsInt32().Nullable()
                .WithColumn("MaxLicBorrowDuration").AsInt32().Nullable();

            // TblSYSTEMSWX receives the Sw-prefixed old columns plus DelConfigSldWrkCurrentUser
            // and CopySldReg. Lang defaults to 0, the number the SwLang mapping gives to unset
            // values.
            Create.Table("TblSYSTEMSWX")
                .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                .WithColumn("SystemEnvId").AsInt64().NotNullable()
                .WithColumn("InstallDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("Lang").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("UserConfigDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("UserConfigSldreg").AsFixedLengthString(5000).Nullable()
                .WithColumn("DelConfigCurrentUser").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("StartupFolder").AsFixedLengthString(5000).Nullable()
                .WithColumn("EnableStopBatches").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("CopySldReg").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("SyncBeforeProjectStart").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("Data").AsFixedLengthString(5000).Nullable()
                .WithColumn("TimeoutFlexNetServer").AsInt32().Nullable()
                .WithColumn("ShowLics").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("GetUsedBy").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DefaultLicBorrowDuration").AsInt32().Nullable()
                .WithColumn("MaxLicBorrowDuration").AsInt32().Nullable()
                .WithColumn("FilterLang").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit);


            // TblSYSTEMINV receives the old Inv-prefixed and Inv-infixed columns. Its location
            // columns default from Enums.EConfigFileLocation, Enums.EUiFileLocation and
            // Enums.EAddInLocation.
            Create.Table("TblSYSTEMINV")
                .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                .WithColumn("SystemEnvId").AsInt64().NotNullable()
                .WithColumn("InstallDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("Lang").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("UserConfigDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("StartupFolder").AsFixedLengthString(5000).Nullable()
                .WithColumn("EnableStopBatches").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("SyncBeforeProjectStart").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("Data").AsFixedLengthString(5000).Nullable()
                .WithColumn("UserApplConfig").AsFixedLengthString(5000).Nullable()
                .WithColumn("UserCustomFile").AsFixedLengthString(5000).Nullable()
                .WithColumn("DelApplConfig").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DelCustomFile").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("CopyApplConfig").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("CopyCustomFile").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("ConfigPath").AsFixedLengthString(5000).Nullable()
                .WithColumn("UiPath").AsFixedLengthString(5000).Nullable()
                .WithColumn("ConfigLocation").AsInt16().NotNullable().WithDefaultValue((int)Enums.EConfigFileLocation.Inherit)
                .WithColumn("UiLocation").AsInt16().NotNullable().WithDefaultValue((int)Enums.EUiFileLocation.Inherit)
                .WithColumn("DelAddInsIndependent").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("DelAddInsDependent").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("CopyAddIns").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit)
                .WithColumn("AddInLocation").AsInt16().NotNullable().WithDefaultValue((int)Enums.EAddInLocation.Inherit)
                .WithColumn("DefaultLicBorrowDuration").AsInt32().Nullable()
                .WithColumn("MaxLicBorrowDuration").AsInt32().Nullable()
                .WithColumn("FilterLang").AsInt16().NotNullable().WithDefaultValue((int)Enums.ETriState.Inherit);

            // Copies each old row into the new TblSYSTEMENV. Columns pair by position between the
            // two lists, not by name, so reordering one list alone shifts values into other
            // columns. Renames happen here: PaaDisableSupport to DisableSupport, StoolsLwPath to
            // StoolsServer, StoolsCfgLw to StoolsLw and SutData to Data. Under SQLite's INSERT OR
            // REPLACE, a row whose Id already exists is replaced. A NULL bound for a NOT NULL
            // column that has a default takes that default instead of failing. Unlisted columns
            // such as GtfcAdmin and ShowLics get their defaults.
            Execute.Sql(@"INSERT OR REPLACE INTO TblSYSTEMENV(Id,
                            DisplayLangSel,
                            DisableSupport,
                            DisplayInvalidProjects,
                            AlwaysShowPaa,
                            StoolsServer,
                            StoolsLw,
                            StoolsLwMapping,
                            PersistentStoolsLws,
                            UserServer,
                            UserLw,
                            UserLwMapping,
                            PersistentUserLws,
                            SyncDestination,
                            SyncActive,
                            Autostart,
                            SyncInterval,
                            ShowAutoProjects,
                            SyncHour,
                            SyncMinute,
                            SyncDays,
                            SyncTimeZone,
                            SyncCron,
                            SyncCronType,
                            SendResult,
                            SendErrorResult,
                            LogNoProjectPermissions,
                            DeleteFromClient,
                            CreateDesktopLink,
                            DesktopLinkArguments,
                            DesktopLinkExecutionPath,
                            DesktopLinkDisplayName,
                            DefaultLicBorrowDuration,
                            MaxLicBorrowDuration,
                            DisableSatServer,
                            HelpUrl,
                            LicenseAutoCheckin,
                            ItemsPerPage,
                            ShowNewVersionNotification,
                            TimeoutFlexserver,
                            Data )

                            SELECT

                            IntSystemEnvId,
                            DisplayLangSel,
                            PaaDisableSupport,
                            DisplayInvalidProjects,
                            AlwaysShowPaa,
                            StoolsLwPath,
                            StoolsCfgLw,
                            StoolsLwMapping,
                            PersistentStoolsLws,
                            UserServer,
                            UserLw,
                            UserLwMapping,
                            PersistentUserLws,
                            SyncDestination,
                            SyncActive,
                            Autostart,
                            SyncInterval,
                            ShowAutoProjects,
                            SyncHour,
                            SyncMinute,
                            SyncDays,
                            SyncTimeZone,
                            SyncCron,
                            SyncCronType,
                            SendResult,
                            SendErrorResult,
                            LogNoProjectPermissions,
                            DeleteFromClient,
                            CreateDesktopLink,
                            DesktopLinkArguments,
                            DesktopLinkExecutionPath,
                            DesktopLinkDisplayName,
                            DefaultLicBorrowDuration,
                            MaxLicBorrowDuration,
                            DisableSatServer,
                            HelpUrl,
                            LicenseAutoCheckin,
                            ItemsPerPage,
                            ShowNewVersionNotification,
                            TimeoutFlexServer,
                            SutData
                            FROM  TblSYSTEMENV_old;");


            // Builds one TblSYSTEMCREO row per old row, using IntSystemEnvId for both Id and
            // SystemEnvId, so a CREO row's Id equals the Id of its TblSYSTEMENV row. Every old row
            // gets a row here, whether or not it set any of these options. Pairings by position
            // include TbxAdmin to GtfcAdmin, SutData to Data, the Win columns to the Ui columns,
            // and SutDupGroup to DupGroup.
            Execute.Sql(@"INSERT OR REPLACE INTO TblSYSTEMCREO(Id,
                            SystemEnvId,
                            GtfcAdmin,
                            UsePdm,
                            Mc,
                            WcSrvName,
                            WcSrvUrl,
                            WcContext,
                            WcWs,
                            AutoReg,
                            AutoRen,
                            WcSetOnline,
                            SyncProeKeys,
                            OnlyProjectKey,
                            StopWssize,
                            DisplayLangSel,
                            PtcWfRoot,
                            SyncOnDisconnect,
                            WcContextType,
                            CreoAgentHome,
                            ShowLics,
                            GetLicExtensions,
                            CalLicExtensions,
                            GetUsedBy,
                            DisplayInvalidProjects,
                            EnableWfKeys,
                            TimeoutFlexServer,
                            BrowserUrls,
                            CompressWs,
                            PtcWfCache,
                            MaxHttpUpload,
                            OptimizeActivex,
                            ProWtThreads,
                            ProeDir,
                            ProeStdKey,
                            ProeUserDir,
                            Data,
                            Lang,
                            TrailDir,
                            PlotConfigDir,
                            PlotFileDir,
                            ConfigInHome,
                            DelConfigProInText,
                            DelConfigSupInText,
                            DelConfigUiInText,
                            DelConfigProInHome,
                            DelConfigUiInHome,
                            DelConfigProInStart,
                            DelConfigUiInStart,
                            CopyConfigPro,
                            CopyConfigSup,
                            CopyConfigUi,
                            UserConfigDir,
                            UserConfigPro,
                            UserConfigUi,
                            EnableStopBatches,
                            DupGroup,
                            DisplayCreoSel,
                            ConfigFileLocation,
                            UiFileLocation,
                            PTCDefaultLicServer,
                            CopyConfVal,
                            DeleteConfVal,
                            DefaultLicBorrowDuration,
                            MaxLicBorrowDuration,
                            SyncBeforeProjectStart,
                            FilterCreoLang,
                            ShowNewVersionNotification)

                            SELECT

                            IntSystemEnvId,
                            IntSystemEnvId,
                            TbxAdmin,
                            TbxSearchMode,
                            SutMc,
                            SutWcSrvName,
                            SutWcSrvUrl,
                            SutWcContext,
                            SutWcWs,
                            SutAutoReg,
                            SutAutoRen,
                            SutWcSetOnline,
                            SutSyncProeKeys,
                            SutOnlyProjectKey,
                            SutStopWssize,
                            DisplayLangSel,
                            PtcWfRoot,
                            SyncOnDisconnect,
                            SutWcContextType,
                            CreoAgentHome,
                            ShowLics,
                            GetLicExtensions,
                            CalLicExtensions,
                            GetUsedBy,
                            DisplayInvalidProjects,
                            EnableWfKeys,
                            TimeoutFlexServer,
                            BrowserUrls,
                            CompressWs,
                            PtcWfCache,
                            MaxHttpUpload,
                            OptimizeActivex,
                            ProWtThreads,
                            ProeDir,
                            ProeStdKey,
                            ProeUserDir,
                            SutData,
                            Lang,
                            TrailDir,
                            PlotConfigDir,
                            PlotFileDir,
                            ConfigInHome,
                            DelConfigProInText,
                            DelConfigSupInText,
                            DelConfigWinInText,
                            DelConfigProInHome,
                            DelConfigWinInHome,
                            DelConfigProInStart,
                            DelConfigWinInStart,
                            CopyConfigPro,
                            CopyConfigSup,
                            CopyConfigWin,
                            UserConfigDir,
                            UserConfigPro,
                            UserConfigWin,
                            EnableStopBatches,
                            SutDupGroup,
                            DisplayCreoSel,
                            ConfigFileLocation,
                            UiFileLocation,
                            PTCDefaultLicServer,
                            CopyConfVal,
                            DeleteConfVal,
                            DefaultLicBorrowDuration,
                            MaxLicBorrowDuration,
                            SyncBeforeProjectStart,
                            FilterCreoLang,
                            ShowNewVersionNotification FROM  TblSYSTEMENV_old;");


            // Keyed the same way as the CREO copy, and again one row for every old row. The Ced
            // columns map one to one onto their unprefixed names. DefaultLicBorrowDuration and
            // MaxLicBorrowDuration come from the shared old columns, so a row gets the same two
            // values in all five new tables.
            Execute.Sql(@"INSERT OR REPLACE INTO TblSYSTEMCED(Id,
                           SystemEnvId,
                           InstallDir,
                           WorkDir,
                           Lang,
                           UserDir,
                           SyncBeforeProjectStart,
                           PlotFile,
                           LicenseServer,
                           ShowLics,
                           GetUsedBy,
                           TimeoutLicServer,
                           DelPlotDefs,
                           DelSolidPowerDir,
                           DelDefaultSettings,
                           WritePlotDefs,
                           AllowInteraction,
                           StoreLayoutFile,
                           DelFiles,
                           UseTsPro,
                           TsProDir,
                           SolidPowerParts,
                           UsePdm,
                           WmdtProfile,
                           WmdtDir,
                           WmdtDirCustom,
                           WgmHome,
                           JavaHome,
                           HpglPlotten,
                           DefaultLicBorrowDuration,
                           MaxLicBorrowDuration)

                            SELECT

                            IntSystemEnvId,
                            IntSystemEnvId,
                           CedInstallDir,
                           CedWorkDir,
                           CedLang,
                           CedUserDir,
                           CedSyncBeforeProjectStart,
                           CedPlotFile,
                           CedLicenseServer,
                           CedShowLics,
                           CedGetUsedBy,
                           CedTimeoutLicServer,
                           CedDelPlotDefs,
                           CedDelSolidPowerDir,
                           CedDelDefaultSettings,
                           CedWritePlotDefs,
                           CedAllowInteraction,
                           CedStoreLayoutFile,
                           CedDelFiles,
                           CedUseTsPro,
                           CedTsProDir,
                           CedSolidPowerParts,
                           CedUsePdm,
                           CedWmdtProfile,
                           CedWmdtDir,
                           CedWmdtDirCustom,
                           CedWgmHome,
                           CedJavaHome,
                           CedHpglPlotten,
                            DefaultLicBorrowDuration,
                           MaxLicBorrowDuration FROM  TblSYSTEMENV_old;");

            // Keyed by IntSystemEnvId like the other copies. Data is filled from Slddata, and
            // FilterLang from the old FilterCreoLang, the same source the CREO copy reads.
            Execute.Sql(@"INSERT OR REPLACE INTO TblSYSTEMSWX(Id,
                           SystemEnvId,
                           InstallDir,
                           Lang,
                           UserConfigDir,
                           UserConfigSldreg,
                           DelConfigCurrentUser,
                           StartupFolder,
                           EnableStopBatches,
                           CopySldReg,
                           SyncBeforeProjectStart,
                           Data,
                           TimeoutFlexNetServer,
                           ShowLics,
                           GetUsedBy,
                           DefaultLicBorrowDuration,
                           MaxLicBorrowDuration,
                           FilterLang)

                            SELECT

                            IntSystemEnvId,
                            IntSystemEnvId,
                            SwInstallDir,
                            SwLang,
                            SwUserConfigDir,
                            SwUserConfigSldreg,
                            DelConfigSldWrkCurrentUser,
                            SwStartupFolder,
                            SwEnableStopBatches,
                            CopySldReg,
                            SwSyncBeforeProjectStart,
                            Slddata,
                            SwTimeoutFlexNetServer,
                            SwShowLics,
                            SwGetUsedBy,
                            DefaultLicBorrowDuration,
                            MaxLicBorrowDuration,
                            FilterCreoLang FROM  TblSYSTEMENV_old;");

            // Keyed the same way; Data comes from Invdata and FilterLang again from
            // FilterCreoLang. InvUserApplConfig had '' turned into NULL above, so an empty old
            // value arrives as NULL in UserApplConfig.
            Execute.Sql(@"INSERT OR REPLACE INTO TblSYSTEMINV(Id,
                           SystemEnvId,
                           InstallDir,
                           Lang,
                           UserConfigDir,
                           StartupFolder,
                           EnableStopBatches,
                           SyncBeforeProjectStart,
                           Data,
                           UserApplConfig,
                           UserCustomFile,
                           DelApplConfig,
                           DelCustomFile,
                           CopyApplConfig,
                           CopyCustomFile,
                           ConfigPath,
                           UiPath,
                           ConfigLocation,
                           UiLocation,
                           DelAddInsIndependent,
                           DelAddInsDependent,
                           CopyAddIns,
                           AddInLocation,
                           DefaultLicBorrowDuration,
                           MaxLicBorrowDuration,
                           FilterLang)

                            SELECT

                            IntSystemEnvId,
                            IntSystemEnvId,
                            InvInstallDir,
                            InvLang,
                            InvUserConfigDir,
                            InvStartupFolder,
                            InvEnableStopBatches,
                            InvSyncBeforeProjectStart,
                            Invdata,
                            InvUserApplConfig,
                            InvUserCustomFile,
                            DelInvApplConfig,
                            DelInvCustomFile,
                            CopyInvApplConfig,
                            CopyInvCustomFile,
                            InvConfigPath,
                            InvUiPath,
                            InvConfigLocation,
                            InvUiLocation,
                            DelInvAddInsIndependent,
                            DelInvAddInsDependent,
                            CopyInvAddIns,
                            InvAddInLocation,
                            DefaultLicBorrowDuration,
                            MaxLicBorrowDuration,
                            FilterCreoLang FROM  TblSYSTEMENV_old;");

            // Runs only after all five copies have read from the old table; placed earlier, the
            // later INSERT ... SELECT statements would fail because their source table no longer
            // exists. After this, the old text values are no longer stored anywhere in the
            // database.
            Delete.Table("TblSYSTEMENV_old");

        }
    }
}
