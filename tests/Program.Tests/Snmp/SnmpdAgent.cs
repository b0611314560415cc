using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using PrineMex.SnmpScanning;
using SnmpSharpNet;

namespace Program.Tests.Snmp
{
    /// <summary>Debian's snmpd on 127.0.0.1 at a free port, with its own config: a community and v3 users, a sysObjectID and any further config lines (such as "override" values).</summary>
    public sealed class SnmpdAgent : IDisposable
    {
        public const string Community = "public";
        public const string SysDescr = "Program test agent";
        public const string SysObjectId = "1.3.6.1.4.1.8072.3.2.10";
        public const string AuthPassword = "authpass123";
        public const string PrivPassword = "privpass123";

        private readonly string dir = Path.Combine(Path.GetTempPath(), "snmpd-" + Guid.NewGuid().ToString("N"));
        private readonly Process process;

        public SnmpdAgent() : this(SysObjectId)
        {
        }

        internal SnmpdAgent(string sysObjectId, params string[] config)
        {
            // Binding UDP port 0 yields a free port. The socket is closed again before snmpd binds
            // it.
            using (var probe = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                probe.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                Port = ((IPEndPoint)probe.LocalEndPoint).Port;
            }

            Directory.CreateDirectory(dir);
            var conf = Path.Combine(dir, "snmpd.conf");
            File.WriteAllText(conf, string.Join("\n",
                $"rocommunity {Community} 127.0.0.1",
                $"createUser shaaes SHA \"{AuthPassword}\" AES \"{PrivPassword}\"",
                "rouser shaaes priv",
                $"createUser shaaes192c SHA \"{AuthPassword}\" AES192C \"{PrivPassword}\"",
                "rouser shaaes192c priv",
                $"sysDescr {SysDescr}",
                $"sysObjectID .{sysObjectId}", string.Join("\n", config), ""));

            // -f keeps snmpd in the foreground so this Process is snmpd itself. -C skips the
            // default config files, so only this conf applies.
            var start = new ProcessStartInfo("/usr/sbin/snmpd", $"-f -Lo -C -c {conf} udp:127.0.0.1:{Port}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // Persistent state, including created users, stays in the temp folder and is deleted
            // with it.
            start.EnvironmentVariables["SNMP_PERSISTENT_DIR"] = dir;
            process = Process.Start(start);
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            var ready = new Pdu(new VbCollection { new Vb(new Oid("1.3.6.1.2.1.1.1.0")) });
            // Up to 50 probes with a 200 ms timeout each, about 10 s. It stops early if snmpd has
            // exited, then disposes and throws.
            for (int i = 0; i < 50; i++)
            {
                if (new SnmpV1V2Provider(SnmpVersion.V2, "127.0.0.1", Community, 200, Port).Get(ready) != null) return;
                if (process.HasExited) break;
            }
            Dispose();
            throw new InvalidOperationException("snmpd did not start");
        }

        public int Port { get; }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit(5000);
            process.Dispose();
            // A failed cleanup of the temp folder is ignored.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
    }
}
