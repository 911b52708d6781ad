/*
 * Builds a throwaway OpenLDAP server for the LDAP tests. A config and an LDIF are written into a
 * unique temp folder, and slapadd loads the entries offline. slapd is then started on a free
 * loopback port and polled until it accepts connections; only then are GARDENOR's command-line
 * settings pointed at its address and base. Dispose kills the process and removes the folder.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Shared;

namespace GARDENOR.Tests
{
    /// <summary>
    /// A slapd of its own on a free port of 127.0.0.1, its database in a temp folder, holding three
    /// people; GARDENOR's LDAP settings point at it.
    /// </summary>
    public sealed class SlapdFixture : IDisposable
    {
        private const string Base = "dc=gardenor,dc=test";
        /// <summary>
        /// A fresh GUID for each fixture keeps separate runs from sharing a database folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "slapd-" + Guid.NewGuid().ToString("N"));
        private readonly Process _slapd;

        public SlapdFixture()
        {
            // The mdb directory named in the config must exist before slapadd and slapd open it.
            Directory.CreateDirectory(Path.Combine(_dir, "data"));
            var conf = Path.Combine(_dir, "slapd.conf");
            File.WriteAllText(conf, string.Join("\n",
                "include /etc/ldap/schema/core.schema", "include /etc/ldap/schema/cosine.schema",
                "include /etc/ldap/schema/inetorgperson.schema", "modulepath /usr/lib/ldap", "moduleload back_mdb",
                $"pidfile {_dir}/slapd.pid", "database mdb", $"suffix \"{Base}\"", $"rootdn \"cn=admin,{Base}\"",
                $"directory {_dir}/data", ""));
            var ldif = Path.Combine(_dir, "entries.ldif");
            File.WriteAllText(ldif, $"dn: {Base}\nobjectClass: dcObject\nobjectClass: organization\ndc: gardenor\no: gardenor\n\n" +
                                    $"dn: ou=people,{Base}\nobjectClass: organizationalUnit\nou: people\n\n" +
                                    Person("alice", "Alice Adams") + Person("bob", "Bob Brown") + Person("carol", "Carol Clark"));
            // Waiting lets slapadd finish writing the database before slapd opens the same
            // directory.
            Run("slapadd", $"-f {conf} -l {ldif}").WaitForExit();

            var port = FreePort();
            // With -d, slapd stays in the foreground, so this Process is the server itself and
            // Kill stops it.
            _slapd = Run("slapd", $"-f {conf} -h ldap://127.0.0.1:{port}/ -d 0");
            WaitForPort(port);
            GTGlobals.CmdArgs.CreateCommandLineArgs(new[] { $"gardenor:ldapServer=127.0.0.1:{port}", $"gardenor:ldapBase={Base}" });
        }

        public void Dispose()
        {
            // The process is stopped and waited for before its database folder is deleted.
            _slapd.Kill();
            _slapd.WaitForExit();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Binding to port 0 makes the system pick an unused port, which is read and then released
        /// for slapd.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string Person(string uid, string name) =>
            $"dn: uid={uid},ou=people,{Base}\nobjectClass: inetOrgPerson\nuid: {uid}\ncn: {name}\nsn: {name.Split(' ')[1]}\ndisplayName: {name}\n\n";

        private static Process Run(string file, string args) =>
            Process.Start(new ProcessStartInfo(file, args) { RedirectStandardError = true, RedirectStandardOutput = true });

        private static void WaitForPort(int port)
        {
            // Up to 100 attempts 100 ms apart, about ten seconds, before giving up.
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    using var client = new TcpClient("127.0.0.1", port);
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }

            throw new TimeoutException("slapd did not start");
        }
    }
}
