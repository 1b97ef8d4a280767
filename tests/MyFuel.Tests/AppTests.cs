/*
 * Drives the app through Program.Main with scripted console input and asserts on what it prints,
 * using either the mock services or Backend, a loopback HTTP listener that answers every request
 * with one fixed JSON body and records the paths requested. App.BackendUrl, App.UseMockDataStore
 * and the DependencyService registrations are static, so each test sets them before App is built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Host;
using Xamarin.Forms;
using Xunit;

namespace MyFuel.Tests
{
    // Xamarin.Forms keeps static state, so all tests stay in this one class and run one at a time.
    public class AppTests
    {
        [Fact]
        public void TodayPricesFromBackendAreRedWithPlusForRiseAndGreenForFall()
        {
            using (var backend = new Backend("{\"priceForRon97\":\"RM 2.52\",\"changeForRon97\":\"+RM 0.09\","
                + "\"priceForRon95\":\"RM 2.24\",\"changeForRon95\":\"-RM 0.08\","
                + "\"priceForDiesel\":\"RM 2.16\",\"changeForDiesel\":\"RM 0.00\","
                + "\"fromDate\":\"10 December 2026\",\"toDate\":\"16 December 2026\"}"))
            {
                var output = Run("");

                Assert.Equal(new[] { "/api/petrol/today-prices" }, backend.Paths);
                // A rise prints the price with a leading + in red (#FFFF0000), while the RON 95
                // fall prints the plain price in green (#FF008000).
                Assert.Contains("[RON 97]  +RM 2.52 (#FFFF0000)  +RM 0.09", output);
                Assert.Contains("[RON 95]  RM 2.24 (#FF008000)  -RM 0.08", output);
                Assert.Contains("10 December 2026 – 16 December 2026", output);
            }
        }

        [Fact]
        public async Task HistoryIsFetchedForTheGradeAndKeptForThatGradeAloneWhenNotForced()
        {
            using (var backend = new Backend("[{\"id\":\"1\",\"date\":\"10 December\",\"price\":\"RM 2.60\",\"change\":\"-0.08\"}]"))
            {
                // Backend has already pointed App.BackendUrl at its port, so the real services
                // built here talk to it.
                Program.Init();
                App.UseMockDataStore = false;
                new App();
                var service = DependencyService.Get<IFuelHistoryService<FuelHistory>>();

                // The forced call fetches; the unforced RON 95 repeat gets the same rows back and
                // the unforced RON 97 call gets none, both without a request.
                var rows = await service.GetFuelHistoriesAsync("RON 95", true);
                var kept = await service.GetFuelHistoriesAsync("RON 95");
                var other = await service.GetFuelHistoriesAsync("RON 97");

                Assert.Equal(new[] { "/api/petrol/history-prices/ron95" }, backend.Paths);
                Assert.Equal("RM 2.60", Assert.Single(rows).Price);
                Assert.Same(rows, kept);
                Assert.Empty(other);
            }
        }

        [Fact]
        public void MockTodayPageOpensRon95HistoryWithTheFiveMockRows()
        {
            var output = Run("RON 95\n", "--mock");

            Assert.Contains("[RON 95]  RM 2.24  -RM 0.08", output);
            Assert.Contains("Analytics " + App.GoogleAnalyticId + ": screen view Ron95History", output);
            var history = output.Substring(output.IndexOf("=== Historical prices ===", StringComparison.Ordinal));
            // Only the text after the history heading is searched; it must hold exactly five lines
            // with a price.
            Assert.Equal(5, history.Split('\n').Count(line => line.Contains("RM ")));
            Assert.Contains("08 March  RM 2.09  +0.05", history);
        }

        [Fact]
        public void OnlyTheThreeGradeNamesTrackAScreenView()
        {
            Program.Init();
            App.UseMockDataStore = true;
            new App();

            Assert.Contains("screen view Ron97History", Capture(() => new FuelHistoryPage("RON 97")));
            Assert.Contains("screen view DieselHistory", Capture(() => new FuelHistoryPage("Diesel")));
            // A grade name without the space matches no ScreenName, so no screen view is printed.
            Assert.DoesNotContain("screen view", Capture(() => new FuelHistoryPage("RON95")));
        }

        [Fact]
        public void FailedLoadsEndInTheAlertOnScreen()
        {
            // No listener is bound to a port that was just found free and released, so every
            // request fails.
            App.BackendUrl = "http://localhost:" + Backend.FreePort();

            var output = Run("RON 95\n");

            var today = output.IndexOf("=== Today's prices ===", StringComparison.Ordinal);
            var history = output.IndexOf("=== Historical prices ===", StringComparison.Ordinal);
            // One alert must come before the today heading and another between the two headings.
            Assert.Contains("[alert] Error: Unable to load items. [OK]", output.Substring(0, today));
            Assert.Contains("[alert] Error: Unable to load items. [OK]", output.Substring(today, history - today));
        }

        static string Run(string input, params string[] args)
        {
            // The input is set first so Program reads the scripted lines instead of the real
            // console.
            Console.SetIn(new StringReader(input));
            return Capture(() => Program.Main(args));
        }

        static string Capture(Action action)
        {
            var output = new StringWriter();
            // The synchronized wrapper serializes writes coming from other threads, such as async
            // continuations.
            Console.SetOut(TextWriter.Synchronized(output));
            action();
            return output.ToString();
        }

        // A loopback backend that answers every request with the same JSON and keeps the paths asked.
        sealed class Backend : IDisposable
        {
            readonly HttpListener listener = new HttpListener();
            public readonly List<string> Paths = new List<string>();

            public Backend(string json)
            {
                // Setting BackendUrl here points any App built inside the using block at this
                // listener.
                App.BackendUrl = "http://localhost:" + FreePort();
                listener.Prefixes.Add(App.BackendUrl + "/");
                listener.Start();
                // The loop runs on the thread pool until Dispose closes the listener, after which
                // GetContextAsync fails and the loop ends.
                Task.Run(async () =>
                {
                    while (listener.IsListening)
                    {
                        var context = await listener.GetContextAsync();
                        Paths.Add(context.Request.Url.AbsolutePath);
                        var body = Encoding.UTF8.GetBytes(json);
                        await context.Response.OutputStream.WriteAsync(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
            }

            public static int FreePort()
            {
                // Binding port 0 lets the OS pick a free port; stopping releases it so
                // HttpListener can bind it next.
                var socket = new TcpListener(IPAddress.Loopback, 0);
                socket.Start();
                var port = ((IPEndPoint)socket.LocalEndpoint).Port;
                socket.Stop();
                return port;
            }

            public void Dispose()
            {
                listener.Close();
            }
        }
    }
}
