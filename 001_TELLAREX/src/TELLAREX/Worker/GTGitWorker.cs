/*
 * Sets up and maintains a local git server and the git repositories that mirror an install folder.
 * CreateGitRepo runs once for setup: on the first run it adds git to the system PATH, fills in the
 * server config and registers a Windows service. It then writes .gitignore files, creates an admin
 * account, an organisation, two teams with one user each, and one remote repository per
 * application folder, and pushes an initial commit from each local folder. CommitUpdate later
 * commits and pushes local changes from every repository, and RevertAllLocalRepos discards local
 * changes and pulls from the server. All three read the admin credentials from the encrypted .auth
 * file that CreateAdmin writes, so CreateGitRepo must have run before the other two.
 */
using GARDENOR.Shared.Messages;
using HtmlAgilityPack;
using LibGit2Sharp;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Shared.Const;
using Shared.Extensions;
using Shared.i18n;
using Shared.Messages.Impl;
using Shared.Threading;
using Shared.Util;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows;

namespace TELLAREX.Worker {
    /// <summary>
    /// Stateless static helper; the only shared state is the .auth file under the install depot and
    /// the database rows written through GTDbWorker.
    /// </summary>
    internal static class GTGitWorker {

        /// <summary>
        /// Win32 call used by AddToSystemPath to broadcast the PATH change to running top-level
        /// windows, with a timeout so a hung window cannot block the caller.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool SendMessageTimeout(
            IntPtr hWnd,
            uint Msg,
            UIntPtr wParam,
            string lParam,
            uint fuFlags,
            uint uTimeout,
            out UIntPtr lpdwResult);

        /// <summary>
        /// Passed as hWnd so the message goes to all top-level windows instead of one.
        /// </summary>
        private const int HWND_BROADCAST = 0xffff;
        private const int WM_SETTINGCHANGE = 0x001A;
        /// <summary>
        /// Makes SendMessageTimeout return without waiting for a window that is not responding.
        /// </summary>
        private const uint SMTO_ABORTIFHUNG = 0x0002;
        private static readonly NLog.Logger Logger = NLog.LogManager.GetLogger(typeof(GTGitWorker).ToString());

        /// <summary>
        /// SearchDiffs uses these two file names: a changed file ending in GardenorExe is copied to
        /// the GardenorUpdateExe name and both are committed.
        /// </summary>
        private const string GardenorExe = "GARDENOR.exe";
        private const string GardenorUpdateExe = "GARDENOR_Update.exe";

        /// <summary>
        /// Needs the .auth file, because GetAdmin throws before the loop when the file cannot be
        /// read. Each repository is handled in its own try block, so an error in one folder (no
        /// repository, failed push, dirty state after push) is logged and the remaining folders are
        /// still committed.
        /// </summary>
        public static void CommitUpdate(string targetDir, string commitMsg) {
            GetAdmin(out var admin, out var adminPwd);

            // Collects the value of every public static constant field of GTApplicationFolders,
            // including inherited ones, as a relative folder name; an empty value stands for the
            // install root itself.
            var repos = typeof(GTApplicationFolders).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy).Select(x => x.GetRawConstantValue().ToString()).ToList();
            // The apps repository under parametric is not one of the folder constants, so it is
            // appended here and handled last.
            repos.Add(@"parametric\apps");

            foreach (var item in repos) {
                try {
                    // Disposing the Repository after each folder releases its native handles
                    // before the next one is opened.
                    using (var localRepo = new Repository(item.IsEmpty() ? targetDir : Path.Combine(targetDir, item))) {
                        SearchDiffs(localRepo, admin, adminPwd, commitMsg);
                    }
                } catch (Exception ex) {
                    Logger.Error($"An error occurred while resetting the repository: {ex.Message}");
                    Logger.Debug(ex);
                }
            }
        }

        /// <summary>
        /// The steps run in a fixed order. The ignore files are written before any repository is
        /// initialised so the first commit already excludes those paths. The admin account must
        /// exist before its credentials authorise the organisation, team and repository calls.
        /// Remote repositories are created before the local folders are pushed to them. Any
        /// exception from CreateAdmin propagates to the caller, and the later steps then do not
        /// run.
        /// </summary>
        public static void CreateGitRepo(string baseUrl, string targetDir, string env, bool firstTime) {
            if (firstTime) {
                GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, GTLangUtil.GetTranslation("Tellarex_Git_Install")));
                // Adds the folder that holds the git command-line tools to the machine-wide PATH;
                // AddToSystemPath does nothing when the entry is already there.
                AddToSystemPath(Path.Combine(GTAppUtil.GetInstallDepot(), "git_latest", "git", "cmd"));
                // The "[git_ip_address]" placeholder is filled with the machine name, not a
                // numeric address.
                var ipAddress = Environment.MachineName;
                var fileName = Path.Combine(GTAppUtil.GetInstallDepot(), "git_latest", "custom", "conf", "app.ini");
                var text = File.ReadAllText(fileName);
                text = text.Replace("[git_ip_address]", ipAddress);
                // The install path is written into the config as an absolute path, so moving the
                // depot afterwards leaves the config pointing at the old location.
                text = text.Replace("[git_latest_path]", Path.Combine(GTAppUtil.GetInstallDepot(), "git_latest"));
                File.WriteAllText(fileName, text);
                // Registers, configures and starts the server service; the service start is not
                // awaited inside CreateWindowsService.
                CreateWindowsService();
                // Blocks for a fixed 20 000 ms after the service start command, before the first
                // HTTP call to baseUrl; there is no readiness check, so a slower start makes
                // CreateAdmin's GET fail.
                Thread.Sleep(20000);
            }

            // Root ignore rules. Patterns starting with "/" match only at the repository root,
            // while "*_[Oo]ld" has no slash and so matches a file or folder ending in _old or _Old
            // at any depth.
            var gitIgnoreFileVac = new[]
            {
                "# Ignore the serveronly directory",
                "/serveronly/",
                "/application/",
                "/auto_cad/",
                "/ced_drafting/",
                "/creo_view/",
                "/elements_direct/",
                "/geomagic_design_x/",
                "/illustrate/",
                "/inventor/",
                "/key_vr/",
                "/keyshot/",
                "/mathcad/",
                "/parametric/",
                "/.gitpause",
                "/gardenor_filetree_structure.zip",
                "/.syncLock",
                "/software/*.dll",
                "/configuration/database/Backup/",
                "/configuration/database/BackupBeforeUpgrade/",
                "*_[Oo]ld",
            };
            // Overwrites any existing .gitignore at the root with these rules.
            File.WriteAllLines(Path.Combine(targetDir, ".gitignore"), gitIgnoreFileVac);

            var gitIgnoreFileAction = new[]
            {
                "# Ignore the serveronly directory",
                "/serveronly/",
                "/application/",
                "/auto_cad/",
                "/ced_drafting/",
                "/creo_view/",
                "/elements_direct/",
                "/geomagic_design_x/",
                "/illustrate/",
                "/inventor/",
                "/key_vr/",
                "/keyshot/",
                "/mathcad/",
                "/parametric/",
                "/software/*.dll",
                "/.gitpause",
                "/gardenor_filetree_structure.zip",
                "/.syncLock",
                "/configuration/database/Backup/",
                "/configuration/database/BackupBeforeUpgrade/",
                "/*_[Oo]ld/",
            };
            // Written beside .gitignore under its own name; git itself reads only files named
            // .gitignore.
            File.WriteAllLines(Path.Combine(targetDir, ".gitignoreLocal"), gitIgnoreFileAction);

            var gitIgorePar = new[]
            {
                "# Ignore the serveronly directory",
                "/apps/",
            };
            // The parametric folder ignores its apps subfolder because CreateCreoAppsRepo turns
            // parametric\apps into a separate repository.
            File.WriteAllLines(Path.Combine(targetDir, "parametric", ".gitignore"), gitIgorePar);

            var gitIgoreApps = new[]
            {
                "# Ignore the serveronly directory",
                "/*_[oO]ld/",
            };
            // Inside the apps repository only top-level directories ending in _old or _Old are
            // ignored.
            File.WriteAllLines(Path.Combine(targetDir, "parametric", "apps", ".gitignore"), gitIgoreApps);

            // Reuses the credentials from .auth if the file exists, otherwise registers a new
            // admin and throws if the sign-up fails.
            CreateAdmin(baseUrl, out var username, out var pwd);
            CreateOrganisation(baseUrl, env, username, pwd);
            CreateTeam(baseUrl, username, pwd, targetDir, env);
            CreateCreoAppsRepo(baseUrl, username, pwd, env, Path.Combine(targetDir, "parametric", "apps"));
            // Creates the remote repositories for the folder constants in parallel and pushes each
            // subfolder; the root folder is handled only by CreateMainRepo below.
            CreateRepos(baseUrl, username, pwd, env, targetDir);
            // Runs last, so the subfolder and apps repositories already hold their files when the
            // root repository is initialised and committed.
            CreateMainRepo(baseUrl, username, pwd, env, targetDir);
        }

        /// <summary>
        /// Thin entry point; every folder repository is hard-reset and pulled by FetchAllRepos.
        /// </summary>
        public static void RevertAllLocalRepos(string targetDir) {
            FetchAllRepos(targetDir);
        }

        /// <summary>
        /// Appends newPath to the machine PATH in the registry. It returns without changes when the
        /// key cannot be opened or the path already contains newPath.
        /// </summary>
        private static void AddToSystemPath(string newPath) {
            using (var envKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Session Manager\Environment", true)) {
                if (envKey == null) {
                    return;
                }

                // DoNotExpandEnvironmentNames keeps references such as %SystemRoot% unexpanded, so
                // writing the value back does not replace them with literal paths; a missing value
                // reads as an empty string.
                var currentPath = (string)envKey.GetValue("Path", string.Empty, RegistryValueOptions.DoNotExpandEnvironmentNames);
                // This is a substring test, so an entry that merely contains newPath as part of a
                // longer path also counts as present.
                if (currentPath.Contains(newPath)) {
                    return;
                }

                // With an empty current value the result starts with ";", e.g. "" becomes
                // ";C:\depot\git_latest\git\cmd".
                var updatedPath = currentPath + ";" + newPath;
                // Written back as REG_EXPAND_SZ so the %VAR% references that were kept stay
                // expandable.
                envKey.SetValue("Path", updatedPath, RegistryValueKind.ExpandString);

                UIntPtr result;
                // The result is ignored, and each window gets at most 5000 ms to handle the
                // message.
                SendMessageTimeout((IntPtr)HWND_BROADCAST, WM_SETTINGCHANGE, UIntPtr.Zero, "Environment", SMTO_ABORTIFHUNG, 5000, out result);
            }
        }
        
        /// <summary>
        /// The env parameter here is a working-directory path, not the environment name. It opens
        /// the repository there, points origin at url and commits and pushes all changes through
        /// SearchDiffs.
        /// </summary>
        private static void CheckInFiles(string url, string env, SecureString username, SecureString pwd, string commitMsg) {
            using (var repo = new Repository(env)) {
                try {
                    // Adding a remote that already exists throws; the empty catch keeps the
                    // existing origin and goes on to commit.
                    repo.Network.Remotes.Add("origin", url);
                } catch {
                }

                SearchDiffs(repo, username, pwd, commitMsg);
            }
        }

        /// <summary>
        /// The hash is SHA-512, so the result is always 128 lowercase hex characters, two per byte
        /// of the 64-byte digest.
        /// </summary>
        private static string ComputeSha256Hash(string rawData) {
            // Create a SHA512   
            using (var sha256Hash = SHA512.Create()) {
                // ComputeHash - returns byte array  
                var bytes = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(rawData));

                // Convert byte array to a string   
                var builder = new StringBuilder();
                foreach (var t in bytes) {
                    // "x2" pads each byte to two lowercase digits, e.g. byte 10 becomes "0a" and
                    // byte 255 becomes "ff".
                    builder.Append(t.ToString("x2"));
                }

                return builder.ToString();
            }
        }

        /// <summary>
        /// Copies the SecureString into a managed string so it can be used for HTTP Basic auth and
        /// git credentials.
        /// </summary>
        private static string ConvertToUnsecureString(SecureString secureString) {
            if (secureString == null) {
                throw new ArgumentNullException(nameof(secureString));
            }

            var unmanagedString = IntPtr.Zero;
            try {
                unmanagedString = Marshal.SecureStringToBSTR(secureString);
                return Marshal.PtrToStringBSTR(unmanagedString);
            } finally {
                // Runs even when the conversion throws, so the unmanaged BSTR copy is zeroed
                // before its memory is released.
                Marshal.ZeroFreeBSTR(unmanagedString);
            }
        }

        /// <summary>
        /// When .auth exists, the stored account is loaded and no sign-up is sent. Otherwise it
        /// creates a random admin account through the server's web sign-up form. The username is
        /// "gardenor_admin_" plus 10 random alphanumerics, and the password is the
        /// 128-hex-character SHA-512 of 250 random characters. Any failure is logged and rethrown.
        /// </summary>
        private static void CreateAdmin(string baseUrl, out SecureString username, out SecureString pwd) {
            var authFile = Path.Combine(GTAppUtil.GetInstallDepot(), "git_latest", ".auth");
            if (File.Exists(authFile)) {
                GetAdmin(out username, out pwd);
                return;
            }

            username = new SecureString();
            pwd = new SecureString();

            try {
                var lines = new[]
                {
                    $"gardenor_admin_{GenerateRandomAlphanumericString(10)}",
                    ComputeSha256Hash(GenerateRandomAlphanumericString(250)),
                };

                foreach (var c in lines[0]) {
                    username.AppendChar(c);
                }

                username.MakeReadOnly();
                foreach (var c in lines[1]) {
                    pwd.AppendChar(c);
                }

                pwd.MakeReadOnly();

                // The file is written before the sign-up request. If registration fails, the error
                // reaches the caller, which removes the file again.
                File.WriteAllLines(authFile, lines);

                try {
                    // An encryption failure is only logged; the file stays in place and setup goes
                    // on.
                    File.Encrypt(authFile);
                } catch (Exception e) {
                    Logger.Error(e.Message);
                    Logger.Debug(e);
                }

                // The email address is derived from the username because the sign-up form requires
                // one.
                var email = lines[0] + "@gardenor.local";

                // Get the registration page HTML
                var url = $"{baseUrl}/user/sign_up";
                var httpClient = new HttpClient();
                // Fetches the sign-up page first, because the form post needs the anti-forgery
                // token embedded in it.
                var response = httpClient.GetAsync(url).Result;

                response.EnsureSuccessStatusCode();
                var html = response.Content.ReadAsStringAsync().Result;
                var doc = new HtmlDocument();
                doc.LoadHtml(html);
                // Finds the hidden _csrf input by its name attribute; without it the token is sent
                // as an empty string.
                var csrfTokenNode = doc.DocumentNode.SelectSingleNode("//input[@name='_csrf']");
                var csrfToken = string.Empty;
                if (csrfTokenNode != null) {
                    csrfToken = csrfTokenNode.GetAttributeValue("value", string.Empty);
                }

                // Prepare the multipart form content
                var content = new MultipartFormDataContent
                {
                    { new StringContent(lines[0]), "user_name" },
                    { new StringContent(email), "email" },
                    { new StringContent(lines[1]), "password" },
                    { new StringContent(lines[1]), "retype" },
                    { new StringContent(csrfToken), "_csrf" },
                };

                // Clears the array entries once the form content has been built from them; the
                // strings already live inside the StringContent objects.
                lines[0] = null;
                lines[1] = null;
                // Posts to the same sign-up URL, with the password sent in both the password and
                // the retype fields.
                var r = httpClient.PostAsync(url, content).Result;

                if (r.IsSuccessStatusCode) {
                    var d = r.Content.ReadAsStringAsync().Result;
                    Logger.Info(d);
                } else {
                    Logger.Error(r.Content.ReadAsStringAsync().Result);
                    // On a failure status this throws HttpRequestException, which the catch below
                    // logs and rethrows to CreateGitRepo.
                    r.EnsureSuccessStatusCode();
                }
            } catch (Exception e) {
                Logger.Error(e.Message);
                Logger.Debug(e);
                throw;
            }
        }

        /// <summary>
        /// Creates a private repository named "apps" in the organisation named env. Only when the
        /// server accepts it does it initialise repoDir locally and push its contents; a rejection
        /// is just logged.
        /// </summary>
        private static void CreateCreoAppsRepo(string baseUrl, SecureString username, SecureString pwd, string env, string repoDir) {
            var repoName = "apps";
            var url = $"{baseUrl}/api/v1/orgs/{env}/repos";

            // "@private" is the escaped C# keyword, so the JSON property is serialised as
            // "private": true.
            var jsonData = JsonConvert.SerializeObject(new
            {
                name = repoName,
                default_branch = "master",
                description = "This is a new repository",
                @private = true,
            });

            using var httpClient = new HttpClient();
            // Builds the Basic auth value as base64 of "user:password" in ASCII.
            var adminPassBytes = Encoding.ASCII.GetBytes($"{ConvertToUnsecureString(username)}:{ConvertToUnsecureString(pwd)}");
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(adminPassBytes));

            HttpContent content = new StringContent(jsonData, Encoding.UTF8, "application/json");

            var response = httpClient.PostAsync(url, content).Result;

            if (response.IsSuccessStatusCode) {
                Logger.Info(response.Content.ReadAsStringAsync().Result);
                CreateLocalRepo(username, pwd, baseUrl, env, repoDir, "apps", repoDir);
            } else {
                Logger.Error(response.Content.ReadAsStringAsync().Result);
            }
        }

        private static void CreateLocalRepo(SecureString username, SecureString pwd, string baseUrl, string env, string targetDir, string repoName, string depot) {
            var repo = $"{baseUrl}/{env}/{repoName}.git";

            // Deletes any existing .git folder, so local history is discarded and the folder
            // starts a new repository.
            if (Directory.Exists(Path.Combine(depot, ".git"))) {
                Directory.Delete(Path.Combine(depot, ".git"), true);
            }

            if (!Repository.IsValid(depot)) {
                Repository.Init(depot);
            }

            GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, GTLangUtil.GetTranslation("Tellarex_Git_Checkin")));

            // The commit message is fixed for this first check-in.
            CheckInFiles(repo, depot, username, pwd, "Create Repo and init check in");
        }
        /// <summary>
        /// The root repository has the same name as the organisation, e.g. env "prod" gives
        /// prod/prod.git.
        /// </summary>
        private static void CreateMainRepo(string baseUrl, SecureString username, SecureString pwd, string env, string targetDir) {
            CreateLocalRepo(username, pwd, baseUrl, env, targetDir, env, targetDir);
        }

        /// <summary>
        /// Creates a private organisation whose username is env; every repository and team created
        /// afterwards lives under it.
        /// </summary>
        private static void CreateOrganisation(string baseUrl, string env, SecureString username, SecureString password) {
            GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, GTLangUtil.GetTranslation("Tellarex_Git_Prepare")));
            var apiUrl = $"{baseUrl}/api/v1/orgs";
            using var httpClient = new HttpClient();
            var adminPassBytes = Encoding.ASCII.GetBytes($"{ConvertToUnsecureString(username)}:{ConvertToUnsecureString(password)}");
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(adminPassBytes));
            httpClient.DefaultRequestHeaders.Add("Accept", "application/json");
            // env is concatenated straight into the JSON text, so it must not contain quotes or
            // backslashes.
            var content = new StringContent("{\"username\": \"" + env + "\", \"visibility\": \"private\"}", Encoding.UTF8, "application/json");

            var response = httpClient.PostAsync(apiUrl, content).Result;

            if (response.IsSuccessStatusCode) {
                Logger.Info(response.Content.ReadAsStringAsync().Result);
            } else {
                // A failure status is logged only, and CreateGitRepo still goes on to the team and
                // repository calls.
                Logger.Error(response.Content.ReadAsStringAsync().Result);
            }
        }

        /// <summary>
        /// Runs one remote-creation request per folder constant on parallel threads; each thread
        /// has its own HttpClient and converts the shared SecureStrings to plain text for its own
        /// auth header.
        /// </summary>
        private static void CreateRepos(string baseUrl, SecureString username, SecureString password, string env, string targetDir) {
            var repos = typeof(GTApplicationFolders).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy).Select(x => x.GetRawConstantValue().ToString()).ToList();

            Parallel.ForEach(repos, repo => {
                var repoName = env;
                // An empty folder constant falls back to env, so the root folder's remote
                // repository has the organisation's name.
                if (!string.IsNullOrEmpty(repo)) {
                    repoName = repo;
                }

                var url = $"{baseUrl}/api/v1/orgs/{env}/repos";

                var jsonData = JsonConvert.SerializeObject(new
                {
                    name = repoName,
                    default_branch = "master",
                    description = "This is a new repository",
                    @private = true,
                });

                using var httpClient = new HttpClient();
                var adminPassBytes = Encoding.ASCII.GetBytes($"{ConvertToUnsecureString(username)}:{ConvertToUnsecureString(password)}");
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(adminPassBytes));

                HttpContent content = new StringContent(jsonData, Encoding.UTF8, "application/json");

                var response = httpClient.PostAsync(url, content).Result;
                if (response.IsSuccessStatusCode) {
                    Logger.Info(response.Content.ReadAsStringAsync().Result);
                    if (env.Equals(repoName)) {
                        GTDbWorker.ClearSyncServer(targetDir);
                        GTDbWorker.InsertGitServer(targetDir, baseUrl + "/" + env + "/");
                    }

                    // Subfolders get a local repository and an initial push here; the root is
                    // pushed later by CreateMainRepo.
                    if (!env.Equals(repoName)) {
                        CreateLocalRepo(username, password, baseUrl, env, targetDir, repoName, Path.Combine(targetDir, repoName));
                    }
                } else {
                    Logger.Error(response.Content.ReadAsStringAsync().Result);
                }
            });
        }

        /// <summary>
        /// Clears the git user records in the database and deletes the root .git folder. It then
        /// creates two teams that cover all repositories: "readers" with read permission and
        /// "contributor" with admin permission. Each team gets one newly generated user. A failure
        /// on either team is logged and the other team is still attempted.
        /// </summary>
        private static void CreateTeam(string baseUrl, SecureString username, SecureString password, string targetDir, string env) {
            GTDbWorker.ClearGitUser(targetDir);
            try {
                // Fails silently if the folder is missing or locked.
                Directory.Delete(Path.Combine(targetDir, ".git"), true);
            } catch { }

            var url = $"{baseUrl}/api/v1/orgs/{env}/teams";
            using var httpClient = new HttpClient();
            var adminPassBytes = Encoding.ASCII.GetBytes($"{ConvertToUnsecureString(username)}:{ConvertToUnsecureString(password)}");
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(adminPassBytes));
            httpClient.DefaultRequestHeaders.Add("Accept", "application/json");

            var content = new StringContent("{\"can_create_org_repo\": false, \"includes_all_repositories\": true, \"name\": \"readers\", \"permission\": \"read\",\"units\": [\"repo.actions\",\"repo.code\",\"repo.issues\",\"repo.ext_issues\",\"repo.wiki\", \"repo.ext_wiki\",\"repo.pulls\",\"repo.releases\",\"repo.projects\",\"repo.ext_wiki\"]}", Encoding.UTF8, "application/json");

            var response = httpClient.PostAsync(url, content).Result;

            if (response.IsSuccessStatusCode) {
                var json = JObject.Parse(response.Content.ReadAsStringAsync().Result);
                // The response JSON must contain a numeric "id"; without it the cast throws and
                // the whole method aborts.
                var teamId = (int)json["id"];
                // Example: env "prod" yields a name like "reader_prod_" followed by 10 random
                // alphanumerics.
                var username2 = $"reader_{env}_{GenerateRandomAlphanumericString(10)}";

                CreateUser(baseUrl, username2, username, password, targetDir);

                var url2 = $"{baseUrl}/api/v1/teams/{teamId}/members/{username2}";
                // Adds the new user to the team with an empty-body PUT; only the response object
                // is logged and its status is not checked.
                Logger.Info(httpClient.PutAsync(url2, null).Result);
            } else {
                Logger.Error(response.Content.ReadAsStringAsync().Result);
            }

            // Second client, authorised with the same Basic header bytes built above.
            using var adminClient = new HttpClient();
            adminClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(adminPassBytes));
            adminClient.DefaultRequestHeaders.Add("Accept", "application/json");

            var content2 = new StringContent("{\"can_create_org_repo\": false, \"includes_all_repositories\": true, \"name\": \"contributor\", \"permission\": \"admin\",\"units\": [\"repo.actions\",\"repo.code\",\"repo.issues\",\"repo.ext_issues\",\"repo.wiki\", \"repo.ext_wiki\",\"repo.pulls\",\"repo.releases\",\"repo.projects\",\"repo.ext_wiki\"]}", Encoding.UTF8, "application/json");

            var response2 = adminClient.PostAsync(url, content2).Result;

            if (response2.IsSuccessStatusCode) {
                var json = JObject.Parse(response2.Content.ReadAsStringAsync().Result);
                var teamId = (int)json["id"];

                var username2 = $"contributor_{env}_{GenerateRandomAlphanumericString(10)}";
                CreateUser(baseUrl, username2, username, password, targetDir);
                var url2 = $"{baseUrl}/api/v1/teams/{teamId}/members/{username2}";

                // Membership PUT for the contributor user; as above, only the response object is
                // logged.
                Logger.Info(httpClient.PutAsync(url2, null).Result);
            } else {
                Logger.Error(response2.Content.ReadAsStringAsync().Result);
            }
        }

        /// <summary>
        /// Creates a server account for newUsername through the admin API, authorised as the admin,
        /// with a random 128-hex-character password. The password and email are saved through
        /// GTDbWorker so the account can be used later.
        /// </summary>
        private static void CreateUser(string baseUrl, string newUsername, SecureString username, SecureString pwd, string targetDir) {
            using var httpClient = new HttpClient();
            var adminPassBytes = Encoding.ASCII.GetBytes($"{ConvertToUnsecureString(username)}:{ConvertToUnsecureString(pwd)}");
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(adminPassBytes));
            httpClient.DefaultRequestHeaders.Add("Accept", "application/json");

            var apiUrl = $"{baseUrl}/api/v1/admin/users";
            var random = ComputeSha256Hash(GenerateRandomAlphanumericString(25));
            var email = $"{newUsername}@gardenor.local";
            // The JSON is built by hand, so newUsername and the email must not contain characters
            // that need JSON escaping.
            var content = new StringContent($"{{\"email\": \"{email}\", \"full_name\": \"GARDENOR Admin\", \"login_name\": \"{newUsername}\", \"restricted\": false, \"username\": \"{newUsername}\", \"must_change_password\": false, \"password\": \"{random}\" }}", Encoding.UTF8, "application/json");

            var response = httpClient.PostAsync(apiUrl, content).Result;
            Logger.Info(response);
            // The database record is written only when the server accepted the user.
            if (response.IsSuccessStatusCode) {
                GTDbWorker.CreateGitUser(newUsername, "Created by TELLAREX", random, email, targetDir);
            } else {
                Logger.Error(response.Content.ReadAsStringAsync().Result);
            }
        }

        /// <summary>
        /// Registers gitea.exe as a Windows service through sc.exe and sets it to delayed automatic
        /// start. It then runs the firewall PowerShell script and starts the service. Only the
        /// first sc call is awaited; the config call, the script and the start command are launched
        /// without waiting for them.
        /// </summary>
        private static void CreateWindowsService() {
            var giteaFolder = Path.Combine(GTAppUtil.GetInstallDepot(), "git_latest");
            var giteaExePath = Path.Combine(giteaFolder, "gitea.exe");
            var psi = new ProcessStartInfo
            {
                FileName = "sc",
                Arguments = $"create \"GENIUS TOOLS Starter Gitea\" binPath= \"\\\"{giteaExePath}\\\"\"",
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true,
            };

            using (var process = new Process()) {
                process.StartInfo = psi;
                process.Start();

                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();

                // Waits for sc create to finish so the service exists before it is configured.
                process.WaitForExit();

                Logger.Info("Output: " + output);
                if (!string.IsNullOrEmpty(error))
                    Logger.Error("Error: " + error);

                var psi2 = new ProcessStartInfo
                {
                    FileName = "sc",
                    Arguments = $"config \"GENIUS TOOLS Starter Gitea\" start= delayed-auto",
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                };

                using (var process2 = new Process()) {
                    process2.StartInfo = psi2;
                    process2.Start();


                    var ps1File = Path.Combine(GTAppUtil.GetRootDir(), "scripts", "gardenor_gitea_firewall_entries.ps1");
                    using var startProcess1 = new Process();
                    // The script receives the server folder through the GIT_LATEST environment
                    // variable instead of an argument.
                    startProcess1.StartInfo.Environment["GIT_LATEST"] = giteaFolder;
                    startProcess1.StartInfo.FileName = @"powershell.exe";
                    startProcess1.StartInfo.Arguments = $"-NoProfile -ExecutionPolicy Bypass -File \"{ps1File}\"";
                    startProcess1.StartInfo.UseShellExecute = false;
                    startProcess1.StartInfo.CreateNoWindow = true;
                    startProcess1.StartInfo.Verb = "runas";
                    // A failure to launch PowerShell is ignored, and the service is still started.
                    try {
                        startProcess1.Start();
                    } catch { }

                    var psi3 = new ProcessStartInfo {
                        FileName = "sc",
                        Arguments = "start \"GENIUS TOOLS Starter Gitea\"",
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                    };

                    using var process3 = new Process();
                    process3.StartInfo = psi3;
                    process3.Start();
                }
            }
        }

        /// <summary>
        /// For each folder repository plus parametric\apps it deletes untracked files, hard-resets
        /// to HEAD and fetches origin. It then sets master to track origin/master, logs the
        /// differing paths and pulls. Errors are caught per repository, so one broken folder does
        /// not stop the rest.
        /// </summary>
        private static void FetchAllRepos(string targetDir) {
            GetAdmin(out var username, out var pwd);

            var repos = typeof(GTApplicationFolders).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy).Select(x => x.GetRawConstantValue().ToString()).ToList();
            repos.Add(@"parametric\apps");
            foreach (var item in repos) {
                try {
                    using var repo = new Repository(item.IsEmpty() ? targetDir : Path.Combine(targetDir, item));
                    var remote = repo.Network.Remotes["origin"];
                    var refSpecs = remote.FetchRefSpecs.Select(x => x.Specification);

                    var fetchOptions = new FetchOptions() {
                        CredentialsProvider = (_, _, _) => new UsernamePasswordCredentials {
                            Username = ConvertToUnsecureString(username),
                            Password = ConvertToUnsecureString(pwd),
                        },
                    };

                    // Cleanup steps have their own catches, so a failure here is logged and the
                    // fetch and pull still run.
                    try {
                        repo.RemoveUntrackedFiles();
                    } catch (Exception ex) {
                        Logger.Error(ex.Message);
                    }

                    try {
                        repo.Reset(ResetMode.Hard, repo.Head.Tip);
                    } catch (Exception ex) {
                        Logger.Error(ex.Message);
                    }

                    // Fetch the latest changes from the remote repository
                    Commands.Fetch(repo, remote.Name, refSpecs, fetchOptions, "Fetching changes from remote");

                    // Get the local and remote branches
                    var localBranch = repo.Branches["master"];
                    // Exists only after a fetch of master; if either branch is missing, the next
                    // lines throw and the repository is skipped through the outer catch.
                    var remoteBranch = repo.Branches["origin/master"];
                    repo.Branches.Update(localBranch,
                        b => b.TrackedBranch = remoteBranch.CanonicalName);

                    // Find the differences between the local and remote branches
                    var differences = repo.Diff.Compare<TreeChanges>(localBranch.Tip.Tree, remoteBranch.Tip.Tree);

                    // Output the differences
                    foreach (var diff in differences) {
                        Logger.Info($"{diff.Status}: {diff.Path}");
                    }

                    var signature = new Signature("TELLAREX", $"{WindowsIdentity.GetCurrent().Name}@gardenor.local", DateTime.Now);

                    // Pull the latest changes into the local branch
                    var pullOptions = new PullOptions() {
                        FetchOptions = fetchOptions,
                        MergeOptions = new MergeOptions() { FileConflictStrategy = CheckoutFileConflictStrategy.Theirs },
                    };

                    // Any merge conflict is resolved in favour of the remote version of each file
                    // because of the Theirs conflict strategy.
                    var pullResult = Commands.Pull(repo, signature, pullOptions);
                    Logger.Info($"All local changes have been reverted. {pullResult.Status}");
                } catch (Exception ex) {
                    Logger.Error($"An error occurred while resetting the repository: {ex.Message}");
                    Logger.Debug(ex);
                }
            }
        }

        /// <summary>
        /// Draws each character with the cryptographic random generator. GetInt32(62) returns
        /// 0..61, so all 62 letters and digits are equally likely. A length of 0 gives an empty
        /// string.
        /// </summary>
        private static string GenerateRandomAlphanumericString(int length) {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            var randomString = new char[length];
            for (var i = 0; i < length; i++) {
                randomString[i] = chars[RandomNumberGenerator.GetInt32(chars.Length)];
            }

            return new string(randomString);
        }

        /// <summary>
        /// Loads the admin credentials written by CreateAdmin. It decrypts .auth, reads it and
        /// encrypts it again, and a failure of either decrypt or encrypt is only logged. A missing
        /// file makes ReadAllLines throw, and a file with fewer than two lines throws at the
        /// indexing below.
        /// </summary>
        private static void GetAdmin(out SecureString username, out SecureString pwd) {
            var authFile = Path.Combine(GTAppUtil.GetInstallDepot(), "git_latest", ".auth");
            username = new SecureString();
            pwd = new SecureString();

            string[] lines;
            try {
                File.Decrypt(authFile);
            } catch (Exception e) {
                Logger.Error(e.Message);
                Logger.Debug(e);
            }

            lines = File.ReadAllLines(authFile);

            try {
                File.Encrypt(authFile);
            } catch (Exception e) {
                Logger.Error(e.Message);
                Logger.Debug(e);
            }

            foreach (var c in lines[0]) {
                username.AppendChar(c);
            }

            username.MakeReadOnly();
            foreach (var c in lines[1]) {
                pwd.AppendChar(c);
            }

            pwd.MakeReadOnly();

            lines[0] = null;
            lines[1] = null;
        }

        /// <summary>
        /// Commits and pushes every working-directory change in repo to origin master. Tracking is
        /// set up only when both master and origin/master exist. A clean repository returns without
        /// committing. If the status is still dirty after the push, it throws so the caller can log
        /// it.
        /// </summary>
        private static void SearchDiffs(Repository repo, SecureString username, SecureString pwd, string commitMsg) {
            var localBranch = repo.Branches["master"];
            var remoteBranch = repo.Branches["origin/master"];

            if (localBranch != null && remoteBranch != null) {
                repo.Branches.Update(localBranch,
                    b => b.TrackedBranch = remoteBranch.CanonicalName);
            }

            var repoStatus = repo.RetrieveStatus();
            // Nothing is staged, committed or pushed when the working tree has no changes.
            if (!repoStatus.IsDirty) {
                return;
            }

            int filesToCheckin = 0;
            foreach (var t in repoStatus) {
                // Only changes in the working directory are staged here; changes that are already
                // staged in the index are not counted but still go into the commit.
                if (t.State is FileStatus.ModifiedInWorkdir or FileStatus.NewInWorkdir or FileStatus.RenamedInWorkdir or FileStatus.DeletedFromWorkdir) {
                    Interlocked.Increment(ref filesToCheckin);
                    Commands.Stage(repo, t.FilePath);
                    // A changed GARDENOR.exe is also copied to GARDENOR_Update.exe and staged, so one change
                    // counts as two files.
                    if (t.FilePath.EndsWith(GardenorExe)) {
                        // Overwrites any existing update copy. Replace changes every occurrence in
                        // the path, e.g. "bin/GARDENOR.exe" becomes "bin/GARDENOR_Update.exe".
                        File.Copy(Path.Combine(repo.Info.WorkingDirectory, t.FilePath), Path.Combine(repo.Info.WorkingDirectory, t.FilePath.Replace(GardenorExe, GardenorUpdateExe)), true);
                        Interlocked.Increment(ref filesToCheckin);
                        Commands.Stage(repo, t.FilePath.Replace(GardenorExe, GardenorUpdateExe));
                    }

                    // Posts the running count to the progress dialog on the UI thread, since
                    // staging may run off the UI thread.
                    GTDispatcherHelper.CheckBeginInvokeOnUI(() => GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, $"Files to checkin {filesToCheckin}")));
                }
            }

            var signature = new Signature("TELLAREX", $"{WindowsIdentity.GetCurrent().Name}@gardenor.local", DateTime.Now);
            var committer = signature;
            // Author and committer are the same signature.
            repo.Commit(commitMsg, signature, committer);

            var options = new PushOptions {
                CredentialsProvider = (_, _, _) => new UsernamePasswordCredentials {
                    Username = ConvertToUnsecureString(username),
                    Password = ConvertToUnsecureString(pwd),
                },
                OnPushTransferProgress = ShowProgress,
            };
            // Only refs/heads/master is pushed; ShowProgress reports the transfer to the progress
            // dialog.
            repo.Network.Push(repo.Network.Remotes["origin"], @"refs/heads/master", options);
            // Remaining changes mean the commit did not cover everything; the exception reaches
            // CommitUpdate's or CreateGitRepo's caller.
            if (repo.RetrieveStatus().IsDirty) {
                throw new Exception("Something went wrong while comitting/pushing changes. Please restart gitea service and try again.");
            }
        }

        /// <summary>
        /// Push-progress callback. It posts the current/total object count, e.g. "Transfer 12/40",
        /// and returns true so the push continues.
        /// </summary>
        private static bool ShowProgress(int current, int total, long bytes) {
            GTDispatcherHelper.CheckBeginInvokeOnUI(() => GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, $"Transfer {current}/{total}")));
            return true;
        }
    }
}
