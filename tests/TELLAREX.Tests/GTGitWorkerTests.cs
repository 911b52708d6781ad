using Gitea;
using GARDENOR.Shared.DB.Model;
using LibGit2Sharp;
using Microsoft.Data.Sqlite;
using Shared.Util;
using TELLAREX.Worker;
using Xunit;

namespace TELLAREX.Tests
{
    /// <summary>
    /// GTGitWorker against the Gitea stand-in, on a stage in a temp folder. The worker keeps the admin's
    /// credentials in &lt;install depot&gt;/git_latest/.auth, the install depot lying beside the cad depot
    /// of the stage the tests run in; the tests make it fresh and remove it.
    /// On Linux the worker's commits stop where it names their author by WindowsIdentity, which only
    /// Windows has: the tests check what runs before that.
    /// </summary>
    public class GTGitWorkerTests : IClassFixture<DeployedStageFixture>, IDisposable
    {
        private readonly DeployedStageFixture _deployed;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "git-" + Guid.NewGuid().ToString("N"));
        private readonly string _depot = Path.Combine(GTPathUtil.GetParentDirectory(GTPathUtil.GetParentDirectory(GTAppUtil.GetRootDir())), "installdepot");
        private readonly bool _newDepot;
        private readonly string _target;
        private readonly GiteaStandIn _gitea;

        public GTGitWorkerTests(DeployedStageFixture deployed)
        {
            _deployed = deployed;
            _newDepot = !Directory.Exists(_depot);
            DeleteGitLatest();
            Directory.CreateDirectory(Path.Combine(_depot, "git_latest"));
            _target = Path.Combine(_dir, "caddepot", "prod");
            _gitea = new GiteaStandIn(0, Path.Combine(_dir, "gitea"));
            _gitea.Start();
        }

        public void Dispose()
        {
            _gitea.Dispose();
            SqliteConnection.ClearAllPools();
            DeleteGitLatest();
            if (_newDepot)
            {
                Directory.Delete(_depot, true);
            }

            DeleteTree(_dir);
        }

        [Fact]
        public void CreateGitRepoMakesTheOrganisationItsTeamsAndRepositories()
        {
            var stage = _deployed.NewStage();
            Directory.CreateDirectory(Path.GetDirectoryName(_target));
            Directory.Move(stage, _target);
            GTWorkerTests.Write(_target, "software", "GARDENOR.exe");
            GTWorkerTests.Write(_target, "parametric", "apps", "tool", "run.exe");

            var error = Record.Exception(() => GTGitWorker.CreateGitRepo(_gitea.BaseUrl, _target, "prod", false));

            if (OperatingSystem.IsWindows())
            {
                Assert.Null(error);
            }
            else
            {
                // The first commit (of parametric\apps) asks WindowsIdentity for its author
                Assert.IsType<PlatformNotSupportedException>(error);
            }

            var admin = File.ReadAllLines(Path.Combine(_depot, "git_latest", ".auth"));
            Assert.StartsWith("gardenor_admin_", admin[0]);
            Assert.True(Directory.Exists(Path.Combine(_gitea.DataDir, "prod", "apps.git")));
            ListRemote("apps", admin[0], admin[1]);
            // The readers and the contributors each got a user, recorded in the stage database, who may fetch
            using (var context = new SutEntities(SutDbFixture.ConnectionString(DeployedStageFixture.Db(_target))))
            {
                var users = context.TblGitUser.OrderBy(x => x.UserName).ToList();
                Assert.Equal(2, users.Count);
                Assert.StartsWith("contributor_prod_", users[0].UserName);
                Assert.StartsWith("reader_prod_", users[1].UserName);
                users.ForEach(x => ListRemote("apps", x.UserName, x.Password));
            }

            Assert.Contains("/parametric/", File.ReadAllLines(Path.Combine(_target, ".gitignore")));
            using var apps = new Repository(Path.Combine(_target, "parametric", "apps"));
            Assert.Equal(_gitea.BaseUrl + "/prod/apps.git", apps.Network.Remotes["origin"].Url);
            Assert.NotNull(apps.Index["tool/run.exe"]);
        }

        [Fact]
        public void RevertAllLocalReposDropsLocalEditsAndFetches()
        {
            File.WriteAllLines(Path.Combine(_depot, "git_latest", ".auth"), new[] { "admin", "pwd" });
            var server = Path.Combine(_dir, "server");
            Repository.Init(server);
            CommitFile(server, "a.txt", "v1");
            Repository.Clone(server, _target);
            var second = CommitFile(server, "c.txt", "v1");
            File.WriteAllText(Path.Combine(_target, "a.txt"), "local edit");
            File.WriteAllText(Path.Combine(_target, "b.txt"), "untracked");

            GTGitWorker.RevertAllLocalRepos(_target);

            using var repo = new Repository(_target);
            Assert.Equal("v1", File.ReadAllText(Path.Combine(_target, "a.txt")));
            Assert.False(File.Exists(Path.Combine(_target, "b.txt")));
            Assert.Equal(second, repo.Branches["origin/master"].Tip.Sha);
        }

        /// <summary>
        /// Asks the stand-in for the repository's references as the given user; throws when he may not fetch.
        /// </summary>
        private void ListRemote(string repo, string user, string password)
        {
            Repository.ListRemoteReferences($"{_gitea.BaseUrl}/prod/{repo}.git",
                (_, _, _) => new UsernamePasswordCredentials { Username = user, Password = password }).ToList();
        }

        /// <summary>
        /// Commits one file on master (whatever git's init.defaultBranch says); gives the commit's id.
        /// </summary>
        private static string CommitFile(string dir, string name, string text)
        {
            using var repo = new Repository(dir);
            File.WriteAllText(Path.Combine(dir, name), text);
            Commands.Stage(repo, name);
            var signature = new Signature("test", "test@gardenor.local", DateTimeOffset.Now);
            var commit = repo.Commit("add " + name, signature, signature);
            if (repo.Head.FriendlyName != "master")
            {
                repo.Branches.Rename(repo.Head, "master");
            }

            return commit.Sha;
        }

        private void DeleteGitLatest()
        {
            if (Directory.Exists(Path.Combine(_depot, "git_latest")))
            {
                DeleteTree(Path.Combine(_depot, "git_latest"));
            }
        }

        /// <summary>
        /// Git writes its objects read-only.
        /// </summary>
        private static void DeleteTree(string dir)
        {
            foreach (var file in Directory.EnumerateFiles(dir, "*", SearchOption.AllDirectories))
            {
                File.SetAttributes(file, FileAttributes.Normal);
            }

            Directory.Delete(dir, true);
        }
    }
}
