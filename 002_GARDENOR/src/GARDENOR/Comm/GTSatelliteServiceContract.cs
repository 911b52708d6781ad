/*
 * Turns sync notifications into app-status messages on the weak-reference messenger. SyncStarted
 * and SyncPaused each add a status flag, and SyncFinished and SyncContinued remove the matching
 * flag, so the running and paused flags are set and cleared independently. The token argument is
 * not read by any of these handlers. A private helper retries every 300 ms until it can publish
 * the current database's folder and file name.
 */
using Shared;
using CommunityToolkit.Mvvm.Messaging;
using Shared.Messages;
using System.IO;
using GARDENOR.Shared.DB;
using AppStatus = Shared.AppStatus;

namespace GARDENOR.Comm {
    public partial class GTSatelliteServiceContract : IGTSatelliteService {
        public void SyncContinued(string token)
        {
            // Clears only the paused flag that SyncPaused added; a running flag stays set.
            WeakReferenceMessenger.Default.Send(new GTRemoveAppStatus(AppStatus.GTAppStates.SyncPaused));
        }

        public void SyncFinished(string token)
        {
            // Clears only the running flag. A paused flag that is still set is left in place.
            WeakReferenceMessenger.Default.Send(new GTRemoveAppStatus(AppStatus.GTAppStates.SyncRunning));
        }

        public void SyncPaused(string token)
        {
            WeakReferenceMessenger.Default.Send(new GTAddAppStatus(AppStatus.GTAppStates.SyncPaused));
        }

        public void SyncStarted(string token)
        {
            WeakReferenceMessenger.Default.Send(new GTAddAppStatus(AppStatus.GTAppStates.SyncRunning));
        }

        /// <summary>
        /// Characters that Path reports as not allowed in file names, computed once for the type.
        /// </summary>
        private static readonly char[] InvalidFileNameChars = Path.GetInvalidFileNameChars();
        
        /// <summary>
        /// We wait a little before we send the information about the db.
        /// </summary>
        private static void SendDatabaseSelected()
        {
            // The loop has no retry limit, and any exception from the database lookup or the send
            // is swallowed, so the method returns only after one send succeeds.
            while (true)
            {
                try
                {
                    System.Threading.Thread.Sleep(300);
                    // DatabasePath is split into folder and file name; for example, C:\data\app.db
                    // gives C:\data and app.db.
                    WeakReferenceMessenger.Default.Send(new GTDbSelectedMessage(Path.GetDirectoryName(GTDataBase.GetInstance().DatabasePath), Path.GetFileName((GTDataBase.GetInstance().DatabasePath)), 0));
                    return;
                }
                catch
                {
                    // On failure the method tries again, waiting another 300 ms first.
                }
            }

        }
    }
}
