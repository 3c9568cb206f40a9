using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// Runs the player as the README's run command does: a scene start with typed commands, against a
    /// server stand-in on loopback started in this process.
    /// </summary>
    public sealed class Run : IDisposable
    {
        public readonly Server.MirageServer Server = new Server.MirageServer();
        public readonly int Port = FreePort();
        public readonly string DataDir = Path.Combine(Path.GetTempPath(), "mirage-test-" + Guid.NewGuid().ToString("N"));
        public readonly Dictionary<string, string> Env = new Dictionary<string, string>();
        readonly HashSet<string> m_UsedCodes = new HashSet<string>();

        public Run(string dataFile = null)
        {
            Server.Start(Port, dataFile);
        }


        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Runs the player with the start component and commands; returns its whole output. A command with
        /// {captcha} (the server's last) or {code:NAME} (a code sent to NAME not used before in this run) is written once
        /// the server has it, as a person reading its log would.</summary>
        public string Player(string start, params string[] commands)
        {
            var dll = Path.Combine(AppContext.BaseDirectory, "Player.dll");
            var psi = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + start)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                WorkingDirectory = AppContext.BaseDirectory,
            };
            var baseUrl = "http://127.0.0.1:" + Port + "/";
            psi.Environment["MIRAGE_CATALOG_URL"] = baseUrl;
            psi.Environment["MIRAGE_ACCOUNT_URL"] = baseUrl + "Mirage/";
            psi.Environment["EVRITRA_ID_URL"] = baseUrl;
            psi.Environment["MIRAGE_DATA_DIR"] = DataDir;
            foreach (var kv in Env) psi.Environment[kv.Key] = kv.Value;
            using (var p = Process.Start(psi))
            {
                var err = p.StandardError.ReadToEndAsync();
                var output = p.StandardOutput.ReadToEndAsync();
                string code;
                foreach (var c in commands)
                    p.StandardInput.WriteLine(Regex.Replace(c, @"\{captcha\}|\{code:(.+)\}", m => Until(() => !m.Groups[1].Success ? Server.LastCaptcha
                        : Server.SmsCodes.TryGetValue(m.Groups[1].Value, out code) && m_UsedCodes.Add(code) ? code : null)));
                p.StandardInput.Close();
                if (!p.WaitForExit(120000)) { p.Kill(); throw new TimeoutException(start); }
                return output.Result + err.Result;
            }
        }

        static string Until(Func<string> value)
        {
            for (int i = 0; i < 600; i++, Thread.Sleep(50))
            {
                var v = value();
                if (v != null) return v;
            }
            throw new TimeoutException();
        }

        /// <summary>The output of each "show" in a player's output.</summary>
        public static string[] Shows(string output)
        {
            return output.Split("> show").Skip(1).Select(s => s.Split("\n> ")[0]).ToArray();
        }

        public static int Count(string text, string part)
        {
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }

        /// <summary>A copy of the server's data file, edited, for a run that needs other data.</summary>
        public static string DataFile(Action<System.Text.Json.Nodes.JsonObject> edit)
        {
            var data = System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json"))).AsObject();
            edit(data);
            var path = Path.GetTempFileName();
            File.WriteAllText(path, data.ToJsonString());
            return path;
        }

        public void Dispose()
        {
            Server.Stop();
            if (Directory.Exists(DataDir)) Directory.Delete(DataDir, true);
        }
    }
}
