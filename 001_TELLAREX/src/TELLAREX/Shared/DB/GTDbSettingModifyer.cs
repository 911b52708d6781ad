/*
 * Writes setup rows into a SQLite database file and reads free-style project rows back out. The
 * four methods that touch the database each open their own connection through CreateConnection and
 * do their work inside one transaction. They log any exception, then in finally commit, close and
 * clear all connection pools, so statements that ran before an error stay committed.
 * CreateGlobalSystemEnv uses GetInstancesForType to create one instance of each concrete
 * IGTIsSystemEnv class in the loaded assemblies. It turns each instance's public properties into
 * SQL literals with DictionaryFromType and writes one row per instance into a table named after
 * its class.
 */
using System;
using System.Linq;
using Microsoft.Data.Sqlite;
using Shared.Enums.SUT;
using Database.Model.Templates.System;
using TELLAREX.Worker;
using Shared.Extensions;
using Shared.Util;
using Api.Enums.SUT;
using CreoApp.Install.Enum;
using System.Reflection;
using System.Collections.Generic;


namespace TELLAREX.Shared.DB
{
    public static class GTDbSettingModifyer
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetLogger(typeof(GTDbSettingModifyer).ToString());
        /// <summary>
        /// Writes default system environment rows, all with Id 1, replacing any row that conflicts
        /// on a unique key so the method can be run again.
        /// </summary>
        public static void CreateGlobalSystemEnv(string db)
        {
            using (var conn = CreateConnection(db))
            using (var transaction = conn.BeginTransaction())
            {
                try
                {
                   

                    string fullyQualifiedDomainName = GetFqdn();
                    string machineName = Environment.MachineName;
                    // SetLicenseServer writes SystemEnvId 1 as well, which links its row to the
                    // rows written here.
                    long systemEnvId = 1;

                    var sysEnvList = GetInstancesForType<IGTIsSystemEnv>(typeof(IGTIsSystemEnv));

                    foreach (var systemEnv in sysEnvList)
                    {
                        try
                        {
                            // Defaults are applied first, and Id and SystemEnvId are then set to 1
                            // on top of them.
                            systemEnv.SetToDefault();

                            systemEnv.Id = systemEnvId;
                            
                            if(systemEnv is IGTHasSystemEnv s)
                                s.SystemEnvId = systemEnvId;

                            var dictionary = GTDbSettingModifyer.DictionaryFromType(systemEnv);

                            // The class name is used as the table name and the property names as
                            // column names, so each class must match its table exactly.
                            var sb = new System.Text.StringBuilder("INSERT OR REPLACE INTO " + systemEnv.GetType().Name + " (");
                            sb.Append(String.Join(", ", dictionary.Keys));
                            sb.Append(") VALUES (");
                            // Dictionary keeps Values in the same order as Keys, so each literal
                            // lines up with its column.
                            sb.Append(String.Join(", ", dictionary.Values));
                            sb.Append(" ); ");

                            Console.WriteLine(sb.ToString());

                            var command = new SqliteCommand(sb.ToString(), conn, transaction);
                            command.ExecuteNonQuery();

                        }
                        catch (Exception ex)
                        {
                            // A failure for one instance only skips that instance; the rest are
                            // still inserted in the same transaction.
                            Console.WriteLine(ex.ToString());
                            continue;
                        }
                    }


                }
                catch (Exception ex)
                {
                    Logger.Error("{0} {1}", ex.Message, ex);
                }
                finally
                {
                    // Commit runs even after an exception, so rows inserted before the failure are
                    // kept.
                    transaction.Commit();
                    conn.Close();
                    SqliteConnection.ClearAllPools();
                }
            }
        }

        

        /// <summary>
        /// Turns an object's public properties into name to SQL-literal pairs. For example, Name =
        /// "abc" becomes 'abc', a value of one of the four listed enums becomes its integer, null
        /// becomes NULL, and 5 becomes 5.
        /// </summary>
        public static Dictionary<string, string> DictionaryFromType(object atype)
        {
            if (atype == null) return new Dictionary<string, string>();
            PropertyInfo[] props = atype.GetType().GetProperties();
            var sbDictionary = new Dictionary<string, string>();
            foreach (var prop in props)
            {
                object propValue = prop.GetValue(atype, null);
                if (propValue is string)
                {
                    // The text is wrapped in single quotes without escaping.
                    sbDictionary.Add(prop.Name, $"'{propValue}'");

                }
                else if (propValue is GTYesNo || propValue is GTExtractMapkeysPro || propValue is GTCreoInstallMethod || propValue is GTCreoInstallType)
                {
                    // These enums are stored as their numeric values rather than their names.
                    sbDictionary.Add(prop.Name, $"{(int)propValue}");
                }
                else
                {
                    sbDictionary.Add(prop.Name, propValue?.ToString() ?? "NULL");
                }
            }

            return sbDictionary;
        }

        /// <summary>
        /// Reads all free-style project rows into GTFreeStyle objects, in the order SQLite returns
        /// them.
        /// </summary>
        public static List<GTFreeStyle> GetFreeStyleProjects(string db)
        {
            using (var conn = CreateConnection(db))
            using (var transaction = conn.BeginTransaction())
            {
                // The list is declared outside the try, so after an error the caller gets the rows
                // read so far instead of an exception.
                var ret = new List<GTFreeStyle>();
                try
                {
                    var command = "Select IntId, ProjectName, DisplayName, ProjectDir, DataDir, WorkingDir, Executable FROM TblFreeStyleProject;";

                    var com = new SqliteCommand(command, conn, transaction);
                    var reader = com.ExecuteReader();


                    while (reader.Read())
                    {
                        // IntId is read as text and parsed; a value that does not parse ends the
                        // loop, and earlier rows are kept.
                        ret.Add(new GTFreeStyle(long.Parse(reader["IntId"].ToString()),
                            reader["ProjectName"].ToString(),
                            reader["DisplayName"].ToString(),
                            reader["ProjectDir"].ToString(),
                            reader["DataDir"].ToString(),
                            reader["WorkingDir"].ToString(),
                            reader["Executable"].ToString()));
                    }



                }
                catch (Exception ex)
                {
                    Logger.Error("{0} {1}", ex.Message, ex);
                }
                finally
                {
                    transaction.Commit();
                    conn.Close();
                    SqliteConnection.ClearAllPools();
                }

                return ret;
            }
        }

        private static IEnumerable<Type> GetClassesOfType(Type type)
        {
            // Assemblies whose types cannot be loaded contribute those that can (TELLAREX's own where
            // the WPF assemblies are missing) instead of aborting the scan.
            return AppDomain.CurrentDomain.GetAssemblies().SelectMany(s => { try { return s.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } catch { return new Type[] { }; } }).Where(p => type.IsAssignableFrom(p) && !p.IsInterface && !p.IsAbstract);
        }


        /// <summary>
        /// Joins host and domain names, e.g. "pc1" and "corp.local" give "pc1.corp.local"; with no
        /// domain the result is "pc1.".
        /// </summary>
        private static string GetFqdn()
        {
            var ipProps = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
            return ipProps.HostName + "." + ipProps.DomainName;
        }

        /// <summary>
        /// Creates one instance of each concrete class assignable to type and casts it to T; the
        /// caller must pass a type compatible with T.
        /// </summary>
        internal static List<T> GetInstancesForType<T>(Type type)
        {
            var impleingingTypes = GetClassesOfType(type);
            var result = new List<T>();
            foreach (var type2 in impleingingTypes)
            {
                try
                {
                    // Activator.CreateInstance needs a public parameterless constructor; a class
                    // that fails is logged and left out of the result.
                    result.Add((T)Activator.CreateInstance(type2));
                }
                catch (Exception e)
                {
                    Logger.Error("Can not instantiate {0}. Reason {1}", type2.FullName, e);
                }
            }

            return result;
        }
        

        /// <summary>
        /// Adds one license server row for system environment 1, marked active only when a server
        /// is given.
        /// </summary>
        public static void SetLicenseServer(string db, string licenseServer)
        {
            
            using (var conn = CreateConnection(db))
            using (var transaction = conn.BeginTransaction())
            {
                try
                {
                    // An empty license server still gets a row, but with Active = 0.
                    var active = licenseServer.IsEmpty() ? 0 : 1;

                    var sqlFmt = $"INSERT INTO tblGARDENORLicServer(Comment, MainServers, SystemEnvId, Active) VALUES('Added automatically', $licenseServer, 1, {active});";
                    var com = new SqliteCommand(sqlFmt, conn, transaction);
                    // A null server is stored as an empty string.
                    com.Parameters.AddWithValue("$licenseServer", licenseServer ?? string.Empty);
                    com.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    Logger.Error("{0} {1}", ex.Message, ex);
                }
                finally
                {
                    transaction.Commit();
                    conn.Close();
                    SqliteConnection.ClearAllPools();
                }
            }
        }


        /// <summary>
        /// Adds one sync server row and switches on sync in TblSYSTEMENV with the given interval,
        /// destination and autostart flag.
        /// </summary>
        public static void SetSyncServer(string db, string syncServer, string syncServerName, int syncInterval, string syncDestination, bool autostart)
        {
            // Values of zero or below fall back to 15, e.g. 0 becomes 15 while 30 stays 30.
            syncInterval = (syncInterval <= 0) ? 15 : syncInterval;
            syncServerName = syncServerName.IsEmpty() ? "Autogenerated" : syncServerName;

            using (var conn = CreateConnection(db))
            using (var transaction = conn.BeginTransaction())
            {
                try
                {


                    // The new server is stored as active and as the main server, with checksum
                    // checking off.
                    var sqlFmt = "INSERT INTO TblSYNCSERVER(TxtComment, TxtPath, TxtServername, CheckSumValidate, Active, IsMain) VALUES('Added automatically', $syncServer, $syncServerName, 0, 1, 1);";
                    var com = new SqliteCommand(sqlFmt, conn, transaction);
                    com.Parameters.AddWithValue("$syncServer", syncServer ?? string.Empty);
                    com.Parameters.AddWithValue("$syncServerName", syncServerName ?? string.Empty);
                    com.ExecuteNonQuery();
                    // None of these updates has a WHERE clause, so they change every row in
                    // TblSYSTEMENV.
                    com = new SqliteCommand("UPDATE TblSYSTEMENV SET SyncActive=1", conn, transaction);
                    com.ExecuteNonQuery();
                    // The interval is an int, so putting it straight into the SQL text adds only
                    // digits.
                    var sqlUpdFmt = $"UPDATE TblSYSTEMENV SET SyncInterval={syncInterval}";
                    com = new SqliteCommand(sqlUpdFmt, conn, transaction);
                    com.ExecuteNonQuery();
                    sqlUpdFmt = "UPDATE TblSYSTEMENV SET SyncDestination=$syncDestination";
                    com = new SqliteCommand(sqlUpdFmt, conn, transaction);
                    com.Parameters.AddWithValue("$syncDestination", syncDestination ?? string.Empty);
                    com.ExecuteNonQuery();
                    var aka = autostart ? 1 : 0;
                    sqlUpdFmt = $"UPDATE TblSYSTEMENV SET Autostart={aka}";
                    com = new SqliteCommand(sqlUpdFmt, conn, transaction);
                    com.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.Error("{0} {1}", ex.Message, ex);
                }
                finally
                {
                    transaction.Commit();
                    conn.Close();
                    SqliteConnection.ClearAllPools();
                }
            }
        }

        /// <summary>
        /// Returns an opened connection, because every caller starts a transaction on it right
        /// away.
        /// </summary>
        private static SqliteConnection CreateConnection(string db)
        {
            var sqlConnection = new SqliteConnection($"Data Source={db.NormalizePath()};Password=<db-password>;");
            sqlConnection.Open();
            return sqlConnection;
        }


    }
}
