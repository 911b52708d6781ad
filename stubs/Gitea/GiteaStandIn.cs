// Stands in for the Gitea server, only for the calls TELLAREX's GTGitWorker makes: the sign-up page
// with its _csrf field (the first account becomes the site admin), POST /api/v1/orgs,
// POST /api/v1/orgs/{org}/teams, POST /api/v1/admin/users, PUT /api/v1/teams/{id}/members/{user},
// POST /api/v1/orgs/{org}/repos (real bare repositories under the data folder), and git's smart HTTP
// on /{org}/{repo}.git through `git http-backend`. Basic authentication is checked against the
// accounts it created. State lives in memory; only the repositories are on disk.
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Web;

namespace Gitea;

public sealed class GiteaStandIn : IDisposable {
    private sealed record User(long Id, string Login, string Email, string Password, bool IsAdmin);
    private sealed record Team(long Id, string Org, string Name, string Permission, bool AllRepos, HashSet<string> Members);
    private sealed record Org(long Id, string Name, string Visibility, Dictionary<string, bool> Repos);

    private static readonly Regex NamePattern = new(@"^[A-Za-z0-9][A-Za-z0-9_.-]*$");
    private readonly HttpListener _listener = new();
    private readonly object _lock = new();
    private readonly HashSet<string> _csrfTokens = new();
    private readonly Dictionary<string, User> _users = new(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, Org> _orgs = new(StringComparer.OrdinalIgnoreCase);
    private readonly List<Team> _teams = new();
    private long _repoCount;

    /// <summary>Port 0 picks a free port. dataDir holds the bare repositories as {org}/{repo}.git (lower case).</summary>
    public GiteaStandIn(int port, string dataDir) {
        if (port == 0) {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }

        DataDir = Path.GetFullPath(dataDir);
        BaseUrl = $"http://127.0.0.1:{port}";
        _listener.Prefixes.Add(BaseUrl + "/");
    }

    public string DataDir { get; }
    /// <summary>The worker's baseUrl, without a trailing slash.</summary>
    public string BaseUrl { get; }

    public void Start() {
        Directory.CreateDirectory(DataDir);
        _listener.Start();
        _ = Task.Run(async () => {
            while (_listener.IsListening) {
                HttpListenerContext ctx;
                try {
                    ctx = await _listener.GetContextAsync();
                } catch (Exception) {
                    return;
                }

                _ = Task.Run(() => Handle(ctx));
            }
        });
    }

    public void Dispose() {
        if (_listener.IsListening) {
            _listener.Stop();
        }

        _listener.Close();
    }

    private void Handle(HttpListenerContext ctx) {
        try {
            var segments = ctx.Request.Url.AbsolutePath.Trim('/').Split('/');
            var method = ctx.Request.HttpMethod;
            if (segments is ["user", "sign_up"]) {
                SignUp(ctx, method == "POST");
            } else if (segments.Length >= 2 && segments[0] == "api" && segments[1] == "v1") {
                Api(ctx, method, segments[2..]);
            } else if (segments.Length >= 3 && segments[1].EndsWith(".git", StringComparison.OrdinalIgnoreCase)) {
                Git(ctx, segments[0], segments[1][..^4], "/" + string.Join('/', segments[2..]));
            } else {
                Reply(ctx, 404, new { message = "Not Found" });
            }
        } catch (Exception e) {
            Console.Error.WriteLine(e);
            try {
                Reply(ctx, 500, new { message = e.Message });
            } catch (Exception) {
                // the answer was already under way
            }
        } finally {
            ctx.Response.Close();
        }
    }

    private void SignUp(HttpListenerContext ctx, bool post) {
        if (!post) {
            var token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(24));
            lock (_lock) {
                _csrfTokens.Add(token);
            }

            Html(ctx, 200, "<form action=\"/user/sign_up\" method=\"post\">" +
                           $"<input type=\"hidden\" name=\"_csrf\" value=\"{HttpUtility.HtmlAttributeEncode(token)}\">" +
                           "<input name=\"user_name\"><input name=\"email\"><input name=\"password\" type=\"password\">" +
                           "<input name=\"retype\" type=\"password\"><button>Register Account</button></form>");
            return;
        }

        var form = ReadForm(ctx.Request);
        lock (_lock) {
            // CSRF tokens here never expire once issued, unlike Gitea's.
            if (!form.TryGetValue("_csrf", out var csrf) || !_csrfTokens.Contains(csrf)) {
                Html(ctx, 400, "Invalid CSRF token.");
                return;
            }

            var name = form.GetValueOrDefault("user_name", "");
            var password = form.GetValueOrDefault("password", "");
            // Any non-empty password passes here, whereas Gitea also enforces a minimum length;
            // the email is neither required nor checked, though Gitea's sign-up requires a valid
            // one.
            if (!NamePattern.IsMatch(name) || password.Length == 0 || password != form.GetValueOrDefault("retype")) {
                Html(ctx, 422, "The user name or the passwords are not valid.");
            } else if (_users.ContainsKey(name) || _orgs.ContainsKey(name)) {
                Html(ctx, 422, "The user name is already taken.");
            } else {
                // As in Gitea, the first account registered becomes the site administrator.
                _users[name] = new User(_users.Count + 1, name, form.GetValueOrDefault("email", ""), password, _users.Count == 0);
                Html(ctx, 200, $"Account {HttpUtility.HtmlEncode(name)} was created.");
            }
        }
    }

    private void Api(HttpListenerContext ctx, string method, string[] path) {
        var user = Authenticate(ctx.Request);
        if (user == null) {
            Reply(ctx, 401, new { message = "user does not exist or the password is wrong" });
            return;
        }

        var raw = ReadBody(ctx.Request);
        using var body = raw.Length > 0 ? JsonDocument.Parse(raw) : null;
        var json = body?.RootElement;
        string Str(string key) => json is { } j && j.TryGetProperty(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
        bool Flag(string key) => json is { } j && j.TryGetProperty(key, out var v) && v.ValueKind == JsonValueKind.True;

        lock (_lock) {
            switch (method, path) {
                case ("POST", ["orgs"]): {
                    var name = Str("username");
                    if (name == null || !NamePattern.IsMatch(name) || _orgs.ContainsKey(name) || _users.ContainsKey(name)) {
                        Reply(ctx, 422, new { message = $"organisation name '{name}' is not valid or already taken" });
                        return;
                    }

                    var org = new Org(_orgs.Count + 1, name, Str("visibility") ?? "public", new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase));
                    _orgs[name] = org;
                    // Gitea gives every new organisation an Owners team holding its creator.
                    _teams.Add(new Team(_teams.Count + 1, name, "Owners", "owner", true, new HashSet<string>(StringComparer.OrdinalIgnoreCase) { user.Login }));
                    Reply(ctx, 201, new { id = org.Id, name, username = name, visibility = org.Visibility });
                    return;
                }
                case ("POST", ["orgs", var orgName, "teams"]): {
                    if (!CanOwn(ctx, user, orgName)) {
                        return;
                    }

                    var name = Str("name");
                    if (string.IsNullOrEmpty(name) || _teams.Any(t => t.Org.Equals(orgName, StringComparison.OrdinalIgnoreCase) && t.Name.Equals(name, StringComparison.OrdinalIgnoreCase))) {
                        Reply(ctx, 422, new { message = $"team name '{name}' is not valid or already taken" });
                        return;
                    }

                    // Only name, permission and includes_all_repositories are read; other team
                    // fields Gitea takes, such as units and description, are ignored, and this
                    // stub has no call that gives a team a single repository.
                    var team = new Team(_teams.Count + 1, _orgs[orgName].Name, name, Str("permission") ?? "read", Flag("includes_all_repositories"), new HashSet<string>(StringComparer.OrdinalIgnoreCase));
                    _teams.Add(team);
                    Reply(ctx, 201, new { id = team.Id, name, permission = team.Permission, includes_all_repositories = team.AllRepos });
                    return;
                }
                case ("POST", ["admin", "users"]): {
                    var name = Str("username");
                    var password = Str("password");
                    if (!user.IsAdmin) {
                        Reply(ctx, 403, new { message = "reqSiteAdmin" });
                    } else if (name == null || !NamePattern.IsMatch(name) || string.IsNullOrEmpty(password) || _users.ContainsKey(name) || _orgs.ContainsKey(name)) {
                        Reply(ctx, 422, new { message = $"user name '{name}' is not valid or already taken" });
                    } else {
                        var created = new User(_users.Count + 1, name, Str("email") ?? "", password, false);
                        _users[name] = created;
                        Reply(ctx, 201, new { id = created.Id, login = name, email = created.Email, full_name = Str("full_name"), is_admin = false });
                    }

                    return;
                }
                case ("PUT", ["teams", var teamId, "members", var member]): {
                    var team = _teams.FirstOrDefault(t => t.Id.ToString() == teamId);
                    if (team == null || !_users.ContainsKey(member)) {
                        Reply(ctx, 404, new { message = "team or user does not exist" });
                    } else if (CanOwn(ctx, user, team.Org)) {
                        team.Members.Add(member);
                        ctx.Response.StatusCode = 204;
                    }

                    return;
                }
                case ("POST", ["orgs", var orgName, "repos"]): {
                    if (!CanOwn(ctx, user, orgName)) {
                        return;
                    }

                    var org = _orgs[orgName];
                    var name = Str("name");
                    if (name == null || !Regex.IsMatch(name, @"^[A-Za-z0-9_.-]+$") || name is "." or "..") {
                        Reply(ctx, 422, new { message = $"repository name '{name}' is not valid" });
                        return;
                    }

                    if (org.Repos.ContainsKey(name)) {
                        Reply(ctx, 409, new { message = "The repository with the same name already exists." });
                        return;
                    }

                    // Only name, default_branch and private are read: fields Gitea honours, such
                    // as auto_init and description, are ignored, so the bare repository always
                    // starts empty.
                    var branch = Str("default_branch") ?? "master";
                    RunGit("init", "--bare", "--quiet", "--initial-branch", branch, RepoDir(org.Name, name));
                    org.Repos[name] = Flag("private");
                    var fullName = $"{org.Name}/{name}";
                    Reply(ctx, 201, new {
                        id = ++_repoCount, name, full_name = fullName, @private = org.Repos[name], default_branch = branch,
                        owner = new { id = org.Id, login = org.Name }, clone_url = $"{BaseUrl}/{fullName}.git", html_url = $"{BaseUrl}/{fullName}",
                    });
                    return;
                }
                default:
                    Reply(ctx, 404, new { message = "Not Found" });
                    return;
            }
        }
    }

    /// <summary>Site admins and members of the organisation's Owners team may change it.</summary>
    private bool CanOwn(HttpListenerContext ctx, User user, string orgName) {
        if (!_orgs.ContainsKey(orgName)) {
            Reply(ctx, 404, new { message = $"organisation '{orgName}' does not exist" });
            return false;
        }

        if (user.IsAdmin || _teams.Any(t => t.Org.Equals(orgName, StringComparison.OrdinalIgnoreCase) && t.Permission == "owner" && t.Members.Contains(user.Login))) {
            return true;
        }

        Reply(ctx, 403, new { message = "Must be an organization owner" });
        return false;
    }

    private void Git(HttpListenerContext ctx, string orgName, string repoName, string rest) {
        var request = ctx.Request;
        var write = request.QueryString["service"] == "git-receive-pack" || rest == "/git-receive-pack";
        var user = Authenticate(request);
        bool allowed;
        lock (_lock) {
            if (!_orgs.TryGetValue(orgName, out var org) || !org.Repos.TryGetValue(repoName, out var isPrivate)) {
                Reply(ctx, 404, new { message = "Not Found" });
                return;
            }

            orgName = org.Name;
            repoName = org.Repos.Keys.First(k => k.Equals(repoName, StringComparison.OrdinalIgnoreCase));
            // Team permissions: read lets a member fetch; write, admin and owner also let him push.
            allowed = user != null && (user.IsAdmin || _teams.Any(t => t.Org == orgName && t.AllRepos && t.Members.Contains(user.Login) && (!write || t.Permission != "read")));
            allowed |= !write && !isPrivate;
        }

        if (!allowed) {
            if (user == null) {
                ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Gitea\"");
            }

            Reply(ctx, user == null ? 401 : 403, new { message = "permission denied" });
            return;
        }

        var psi = new ProcessStartInfo("git", "http-backend") {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false,
        };
        var body = ReadBody(request);
        psi.Environment["GIT_PROJECT_ROOT"] = DataDir;
        psi.Environment["GIT_HTTP_EXPORT_ALL"] = "1";
        psi.Environment["PATH_INFO"] = $"/{orgName.ToLowerInvariant()}/{repoName.ToLowerInvariant()}.git{rest}";
        psi.Environment["REQUEST_METHOD"] = request.HttpMethod;
        psi.Environment["QUERY_STRING"] = request.Url.Query.TrimStart('?');
        psi.Environment["CONTENT_TYPE"] = request.ContentType ?? "";
        psi.Environment["CONTENT_LENGTH"] = body.Length.ToString();
        psi.Environment["REMOTE_ADDR"] = request.RemoteEndPoint.Address.ToString();
        psi.Environment["HTTP_CONTENT_ENCODING"] = request.Headers["Content-Encoding"] ?? "";
        psi.Environment["HTTP_GIT_PROTOCOL"] = request.Headers["Git-Protocol"] ?? "";
        if (user != null) {
            // With REMOTE_USER set, http-backend lets git-receive-pack run (http.receivepack unset).
            psi.Environment["REMOTE_USER"] = user.Login;
        }

        using var process = Process.Start(psi);
        process.ErrorDataReceived += (_, e) => {
            if (!string.IsNullOrEmpty(e.Data)) {
                Console.Error.WriteLine("git http-backend: " + e.Data);
            }
        };
        process.BeginErrorReadLine();
        var feed = Task.Run(() => {
            process.StandardInput.BaseStream.Write(body);
            process.StandardInput.Close();
        });

        // The CGI answer: header lines, an empty line, then the body.
        var output = process.StandardOutput.BaseStream;
        var response = ctx.Response;
        for (var line = ReadLine(output); line.Length > 0; line = ReadLine(output)) {
            var colon = line.IndexOf(':');
            var (name, value) = (line[..colon].Trim(), line[(colon + 1)..].Trim());
            if (name.Equals("Status", StringComparison.OrdinalIgnoreCase)) {
                response.StatusCode = int.Parse(value.Split(' ')[0]);
            } else if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) {
                response.ContentType = value;
            } else {
                response.AddHeader(name, value);
            }
        }

        response.SendChunked = true;
        output.CopyTo(response.OutputStream);
        feed.Wait();
        process.WaitForExit();
    }

    private User Authenticate(HttpListenerRequest request) {
        var header = request.Headers["Authorization"];
        // Only Basic credentials are accepted here; Gitea also takes access tokens, which this
        // stub treats as no user at all.
        if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) {
            return null;
        }

        string pair;
        try {
            pair = Encoding.UTF8.GetString(Convert.FromBase64String(header[6..].Trim()));
        } catch (FormatException) {
            return null;
        }

        var colon = pair.IndexOf(':');
        lock (_lock) {
            return colon > 0 && _users.TryGetValue(pair[..colon], out var user) && user.Password == pair[(colon + 1)..] ? user : null;
        }
    }

    private string RepoDir(string org, string repo) => Path.Combine(DataDir, org.ToLowerInvariant(), repo.ToLowerInvariant() + ".git");

    private static void RunGit(params string[] args) {
        var psi = new ProcessStartInfo("git") { UseShellExecute = false, RedirectStandardError = true };
        foreach (var arg in args) {
            psi.ArgumentList.Add(arg);
        }

        using var process = Process.Start(psi);
        var error = process.StandardError.ReadToEnd();
        process.WaitForExit();
        if (process.ExitCode != 0) {
            throw new InvalidOperationException($"git {string.Join(' ', args)}: {error}");
        }
    }

    private static byte[] ReadBody(HttpListenerRequest request) {
        using var buffer = new MemoryStream();
        request.InputStream.CopyTo(buffer);
        return buffer.ToArray();
    }

    /// <summary>Reads a sign-up form sent as multipart/form-data (as the worker does) or url-encoded.</summary>
    private static Dictionary<string, string> ReadForm(HttpListenerRequest request) {
        var text = Encoding.UTF8.GetString(ReadBody(request));
        var fields = new Dictionary<string, string>();
        var boundary = Regex.Match(request.ContentType ?? "", "boundary=\"?([^\";]+)\"?").Groups[1].Value;
        if (boundary.Length == 0) {
            var query = HttpUtility.ParseQueryString(text);
            foreach (var key in query.AllKeys.OfType<string>()) {
                fields[key] = query[key];
            }

            return fields;
        }

        foreach (var part in text.Split("--" + boundary)) {
            var split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            var name = Regex.Match(split < 0 ? "" : part[..split], "name=\"?([^\";\r\n]+)\"?");
            if (name.Success) {
                fields[name.Groups[1].Value] = part[(split + 4)..].TrimEnd('\r', '\n');
            }
        }

        return fields;
    }

    private static string ReadLine(Stream stream) {
        var line = new StringBuilder();
        for (var b = stream.ReadByte(); b >= 0 && b != '\n'; b = stream.ReadByte()) {
            line.Append((char)b);
        }

        return line.ToString().TrimEnd('\r');
    }

    private static void Reply(HttpListenerContext ctx, int status, object json) =>
        Send(ctx, status, "application/json;charset=utf-8", JsonSerializer.Serialize(json));

    private static void Html(HttpListenerContext ctx, int status, string body) =>
        Send(ctx, status, "text/html; charset=UTF-8", $"<!DOCTYPE html><html><body>{body}</body></html>");

    private static void Send(HttpListenerContext ctx, int status, string contentType, string text) {
        var bytes = Encoding.UTF8.GetBytes(text);
        ctx.Response.StatusCode = status;
        ctx.Response.ContentType = contentType;
        ctx.Response.ContentLength64 = bytes.Length;
        ctx.Response.OutputStream.Write(bytes);
    }
}
