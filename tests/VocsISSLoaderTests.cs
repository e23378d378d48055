using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace MDeposDoc.Tests
{
    /// <summary>
    /// Dictionaries from the ISS stand-in (stubs/servers), directly and through its proxy.
    /// </summary>
    public class VocsISSLoaderTests : IDisposable
    {
        private const string Data = @"<?xml version=""1.0"" encoding=""utf-8""?>
<document>
  <data id=""organizers""><rows><row FIRMID=""MC0000100000"" FIRMNAME=""Фонд Северный"" /><row FIRMID=""MC0000200000"" FIRMNAME=""Казначейство Южное"" /></rows></data>
  <data id=""secs""><rows><row FIRMID=""MC0000100000"" SECID=""SFND_DEP_RUB"" /><row FIRMID=""MC0000100000"" SECID=""SFND_DEP_USD"" /><row FIRMID=""MC0000200000"" SECID=""UKZ_DEP_RUB"" /></rows></data>
  <data id=""members""><rows><row FIRMID=""MC0000300000"" FIRMNAME=""Банк Первый"" /></rows></data>
</document>";

        private readonly string dataFile = Path.Combine(Path.GetTempPath(), "iss-" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly string oldProxy = Environment.GetEnvironmentVariable("http_proxy");
        private readonly MDeposVocs voc = new MDeposVocs();

        public VocsISSLoaderTests()
        {
            File.WriteAllText(dataFile, Data);
            voc.Organizers.Add(new Organizer { FirmId = "OLD" });
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("http_proxy", oldProxy);
            File.Delete(dataFile);
        }

        private (bool ok, string message) load(string url, Func<(string user, string password, bool cancel)> askCredentials = null)
        {
            var result = (ok: false, message: "no answer");
            using (var done = new ManualResetEventSlim())
            {
                new VocsISSLoader().Load(voc, url, (ok, message) =>
                {
                    result = (ok, message);
                    done.Set();
                }, askCredentials ?? (() => throw new Exception("no credentials expected")));
                Assert.True(done.Wait(TimeSpan.FromSeconds(60)));
            }
            return result;
        }

        [Fact]
        public void LoadFillsOrganizersWithTheirInstrumentsAndMembers()
        {
            using (var iss = new StandIn("iss", dataFile))
            {
                var (ok, message) = load($"http://127.0.0.1:{iss.Port}/iss/mdepos");
                Assert.True(ok, message);
            }
            Assert.Equal(new[] { "MC0000100000:Фонд Северный:SFND_DEP_RUB,SFND_DEP_USD", "MC0000200000:Казначейство Южное:UKZ_DEP_RUB" },
                voc.Organizers.Select(z => $"{z.FirmId}:{z.FirmName}:{string.Join(",", z.Secs.Select(s => s.SecId))}"));
            Assert.Equal("MC0000300000 Банк Первый", string.Join(";", voc.Members.Select(z => $"{z.FirmId} {z.FirmName}")));
        }

        [Fact]
        public void ProxyAsksForCredentialsUntilTheyPass()
        {
            var asked = 0;
            using (var iss = new StandIn("iss", dataFile))
            using (var proxy = new StandIn("proxy", "puser", "ppass"))
            {
                Environment.SetEnvironmentVariable("http_proxy", $"http://127.0.0.1:{proxy.Port}");
                var (ok, message) = load($"http://iss.test:{iss.Port}/iss/mdepos", () => ++asked == 1 ? ("puser", "wrong", false) : ("puser", "ppass", false));
                Assert.True(ok, message);
            }
            Assert.Equal(2, asked);
            Assert.Equal(2, voc.Organizers.Count);
        }

        [Fact]
        public void CancelledProxyCredentialsReportFailure()
        {
            var asked = 0;
            using (var iss = new StandIn("iss", dataFile))
            using (var proxy = new StandIn("proxy", "puser", "ppass"))
            {
                Environment.SetEnvironmentVariable("http_proxy", $"http://127.0.0.1:{proxy.Port}");
                var (ok, message) = load($"http://iss.test:{iss.Port}/iss/mdepos", () => { asked++; return ("", "", true); });
                Assert.False(ok);
                Assert.NotEmpty(message);
            }
            Assert.Equal(1, asked);
            Assert.Equal("OLD", voc.Organizers.Single().FirmId);
        }

        [Fact]
        public void AnswerWithoutABlockReportsFailureAndKeepsTheLists()
        {
            File.WriteAllText(dataFile, Data.Replace("id=\"members\"", "id=\"other\""));
            using (var iss = new StandIn("iss", dataFile))
            {
                var (ok, message) = load($"http://127.0.0.1:{iss.Port}/iss/mdepos");
                Assert.False(ok);
                Assert.Contains("members", message);
            }
            Assert.Equal("OLD", voc.Organizers.Single().FirmId);
        }

        /// <summary>
        /// A stand-in server from stubs/servers on a free loopback port, ended with the test.
        /// </summary>
        private sealed class StandIn : IDisposable
        {
            private readonly Process process;

            public StandIn(string mode, params string[] args)
            {
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StubServers.exe");
                process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {mode} {Port} {string.Join(" ", args.Select(z => $"\"{z}\""))}")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                });
                Assert.StartsWith("listening on", process.StandardOutput.ReadLine());
            }

            public int Port { get; }

            public void Dispose()
            {
                process.Kill();
                process.WaitForExit();
                process.Dispose();
            }
        }
    }
}
