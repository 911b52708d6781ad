/*
 * Exercises the cad-depot file watching: per-project listings stored as a JSON entry inside a zip
 * in each project folder, written by GTFileWatcherController, GTCadDepotWatcher and
 * GTFileEventHandler, plus a GTMetaData tree built directly. Tests create project folders under a
 * unique temp caddepot, start a watcher, change files and poll with WaitUntil until Listing reads
 * back the expected tree, because the watchers work on their own threads. Touch waits for
 * .syncLock to appear and then vanish, which marks one rewrite from start to end.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using dalsavik;
using evnetia.FileListGenerator;
using lanvivik;
using Newtonsoft.Json;
using Xunit;

namespace evnetia.Tests
{
    public class GTCadDepotTests : IDisposable
    {
        /// <summary>
        /// A random folder holds caddepot; Dispose deletes that parent, not just caddepot.
        /// </summary>
        private readonly string _depot = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "caddepot");

        /// <summary>
        /// A static constructor runs once before the first test, so every test's queue uses this
        /// delay.
        /// </summary>
        static GTCadDepotTests()
        {
            GTFileWorkerQueue.DefaultDelay = 1;
        }

        public void Dispose()
        {
            if (Directory.Exists(_depot))
            {
                Directory.Delete(Path.GetDirectoryName(_depot), true);
            }
        }

        /// <summary>
        /// Creates the project folder and each listed file with its subfolders; every file holds
        /// the single byte "a", so sizes start at 1.
        /// </summary>
        private static string Project(string depot, string name, params string[] files)
        {
            var dir = Path.Combine(depot, name);
            Directory.CreateDirectory(dir);
            foreach (var file in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, file)));
                File.WriteAllText(Path.Combine(dir, file), "a");
            }
            return dir;
        }

        /// <summary>
        /// Returning null lets callers poll with WaitUntil and chain with ?. instead of failing on
        /// the first read.
        /// </summary>
        private static GTMetaData Listing(string project)
        {
            try
            {
                using (var zip = ZipFile.OpenRead(Path.Combine(project, GTFileWorkerQueue.JZipFile)))
                using (var reader = new StreamReader(zip.GetEntry(GTFileWorkerQueue.JFile).Open()))
                {
                    return JsonConvert.DeserializeObject<GTMetaData>(reader.ReadToEnd());
                }
            }
            catch (Exception)
            {
                // missing, or being rewritten
                return null;
            }
        }

        private static void WaitUntil(Func<bool> condition)
        {
            // A failed Assert throws, ending the wait with "timed out" after 20 seconds of 50 ms
            // polls.
            var end = DateTime.UtcNow.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < end, "timed out");
                Thread.Sleep(50);
            }
        }

        // A project's watcher starts after its first listing: write until .syncLock comes, then wait until it goes.
        private static void Touch(string project, string file)
        {
            var syncLock = Path.Combine(project, GTFileWorkerQueue.SyncLockFileName);
            WaitUntil(() =>
            {
                // Each poll appends another "b", so the file keeps growing until the watcher
                // notices; the expected size is later read from disk rather than assumed.
                File.AppendAllText(Path.Combine(project, file), "b");
                return File.Exists(syncLock);
            });
            WaitUntil(() => !File.Exists(syncLock));
        }

        private static GTMetaData Node(GTMetaData listing, string name) => listing?.Data.Find(x => x.Name == name);

        [Fact]
        public void ControllerWritesOneListingPerProjectAndStops()
        {
            // The controller looks for caddepot two folders above the test's bin folder.
            var depot = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "caddepot"));
            // An existing depot would add its projects to the controller's listings, so it is
            // removed first.
            if (Directory.Exists(depot))
            {
                Directory.Delete(depot, true);
            }
            var p1 = Project(depot, "p1", "a.txt", Path.Combine("sub", "b.txt"));
            var p2 = Project(depot, "p2");
            // Constructing the controller starts the watching; Stop in finally ends it even when
            // an assertion fails.
            var controller = new GTFileWatcherController();
            try
            {
                WaitUntil(() => Listing(p1) != null && Listing(p2) != null);
                var listing = Listing(p1);
                Assert.Equal("p1", listing.Name);
                Assert.Equal(new[] { "a.txt", "sub" }, listing.Data.Select(x => x.Name));
                // Subfolders carry their own Data list, so b.txt appears under sub rather than at
                // the top.
                Assert.Equal("b.txt", Node(listing, "sub").Data.Single().Name);
                Assert.Empty(Listing(p2).Data);
            }
            finally
            {
                controller.Stop();
                Directory.Delete(depot, true);
            }
        }

        [Fact]
        public void ChangeRewritesListingWhileSyncLockComesAndGoes()
        {
            var p = Project(_depot, "p", "a.txt");
            using (new GTCadDepotWatcher(_depot))
            {
                // Waits for the first listing to show a.txt at size 1 before touching, so the
                // change lands in a separate rewrite.
                WaitUntil(() => Node(Listing(p), "a.txt")?.Size == 1);
                Touch(p, "a.txt");
                var node = Node(Listing(p), "a.txt");
                // Type 1 marks a file; the size must match however many bytes Touch appended.
                Assert.Equal((1, new FileInfo(Path.Combine(p, "a.txt")).Length), (node.Type, node.Size));
            }
        }

        [Fact]
        public void NewRenamedAndDeletedProjectFolders()
        {
            var p1 = Project(_depot, "p1", "a.txt");
            using (var watcher = new GTCadDepotWatcher(_depot))
            {
                // The depot's own watcher is set up once its thread waits for the stop.
                var fileWatcherField = typeof(GTCadDepotWatcher).GetField("_fileWatcher", BindingFlags.NonPublic | BindingFlags.Instance);
                WaitUntil(() => fileWatcherField.GetValue(watcher) != null && watcher.CadDepotWatcher.ThreadState == ThreadState.WaitSleepJoin);
                var p2 = Project(_depot, "p2");
                WaitUntil(() => Listing(p2)?.Name == "p2");
                Touch(p2, "b.txt");

                var p3 = Path.Combine(_depot, "p3");
                // The renamed folder must get a listing whose Name is the new folder name.
                Directory.Move(p2, p3);
                WaitUntil(() => Listing(p3)?.Name == "p3");
                // The queue's own .syncLock may land in the folder while it is being deleted: delete again.
                WaitUntil(() => { try { Directory.Delete(p1, true); return true; } catch (IOException) { return false; } });
                // Touching p3 after p1 is gone shows the watcher still follows the renamed
                // project.
                Touch(p3, "c.txt");
                Assert.NotNull(Node(Listing(p3), "c.txt"));
            }
        }

        [Fact]
        public void TreeListsFilesThenFoldersAndLeavesOutExcludedEntries()
        {
            // Thumbs.db, the x~tmp name, the queue's own lock and zip files and both casings of
            // serveronly are all expected to be left out.
            var p = Project(_depot, "p", "a.txt", "Thumbs.db", "x~tmp", GTFileWorkerQueue.SyncLockFileName, GTFileWorkerQueue.JZipFile,
                Path.Combine("sub", "b.txt"), Path.Combine("serveronly", "c.txt"), Path.Combine("ServerOnly", "d.txt"));

            var tree = new GTMetaData(p, 0, _depot, false);

            Assert.Equal(new[] { "a.txt", "sub" }, tree.Data.Select(x => x.Name));
            var file = Node(tree, "a.txt");
            // Files get Type 1, their byte size and an Md5Hash of their content; the expected hash
            // belongs to the single-byte content Project writes.
            Assert.Equal((1, 1L, "0cc175b9c0f1b6a831c399e269772661"), (file.Type, file.Size, file.Md5Hash));
            var folder = Node(tree, "sub");
            Assert.Equal((0, 0L, ""), (folder.Type, folder.Size, folder.Md5Hash));
            Assert.Equal("b.txt", folder.Data.Single().Name);
        }

        [Fact]
        public void RenamePatchesNodesKeepingTheirKind()
        {
            var p = Project(_depot, "p", "a.txt", Path.Combine("sub", "b.txt"));
            // The root is given with its trailing separator: the rename check compares e.FullPath less e.Name,
            // which keeps that separator, with the root, trimming only Windows' '\'.
            var handler = new GTFileEventHandler(p + Path.DirectorySeparatorChar, true, true);
            try
            {
                File.Move(Path.Combine(p, "a.txt"), Path.Combine(p, "a2.txt"));
                Directory.Move(Path.Combine(p, "sub"), Path.Combine(p, "sub2"));
                WaitUntil(() => Node(Listing(p), "sub2") != null && Node(Listing(p), "a2.txt") != null);
                var listing = Listing(p);
                Assert.Equal(new[] { "a2.txt", "sub2" }, listing.Data.Select(x => x.Name));
                Assert.Equal(1, Node(listing, "a2.txt").Type);
                // The renamed folder keeps Type 0 and its child, rather than being listed again as
                // a file.
                Assert.Equal((0, "b.txt"), (Node(listing, "sub2").Type, Node(listing, "sub2").Data.Single().Name));
            }
            finally
            {
                // Stop is called before Dispose in finally, so the handler's watching ends even
                // after a failed assertion.
                handler.Stop();
                handler.Dispose();
            }
        }
    }
}
