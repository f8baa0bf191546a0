/*
 * Exercises SetupDialog, which installs a virtual bus driver from VBus.zip in the program's folder
 * and downloads the zip first when it is absent. The dialog does its work on a Windows Forms
 * timer, so each test clicks the setup button and polls the button text through states such as
 * Installing, Opening the installer, Downloading with a percentage, Install complete and Install
 * failed. That timer is a local of the dialog, so StopTimers reaches into Mono's X11 message queue
 * to stop it before the dialog is disposed. Clean removes what an install leaves so tests do not
 * see each other's zip. The download test serves the zip from a loopback socket reached through a
 * proxy setting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static SFC30XInput.Tests.App;

namespace SFC30XInput.Tests
{
    /// <summary>Driver setup (SetupDialog): open and close, install from VBus.zip, failures, download.</summary>
    public class SetupTests
    {
        /// <summary>
        /// Paths in the program's folder, where the install reads VBus.zip and leaves its files.
        /// </summary>
        static string Beside(string name) => Path.Combine(Dir, name);
        /// <summary>
        /// A ready-made VBus.zip kept next to the test assembly, used by the install and download
        /// tests.
        /// </summary>
        static readonly string StandInZip = Path.Combine(Path.GetDirectoryName(typeof(SetupTests).Assembly.Location), "StandIn", "VBus.zip");
        static ImageButton SetupButton(SetupDialog d) => Field<ImageButton>(d, "SetupButton2");
        static string Text(SetupDialog d) => SetupButton(d).ButtonText;

        // What an install leaves beside the program.
        static void Clean()
        {
            // File.Delete does nothing for a missing file, so Clean can run both before and after
            // a test.
            foreach (var f in new[] { "VBus.zip", "ScpDriver.exe", "ScpDriver.log" }) File.Delete(Beside(f));
            if (Directory.Exists(Beside("Virtual Bus Driver"))) Directory.Delete(Beside("Virtual Bus Driver"), true);
        }

        // A VBus.zip beside the program holding one file.
        static void Zip(string name, string text)
        {
            string dir = Path.Combine(Path.GetTempPath(), "sfc30_setup_zip");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, name), text);
            // CreateFromDirectory throws if the zip already exists, which is why callers run Clean
            // first.
            ZipFile.CreateFromDirectory(dir, Beside("VBus.zip"));
            Directory.Delete(dir, true);
        }

        static SetupDialog Open(Form1 f)
        {
            // Shown modeless here, so the test keeps control; it is given the form's location and
            // size, which the first test shows it centres on.
            var d = new SetupDialog(f, f.Location, f.Size);
            d.Show();
            // Pump lets it lay out and paint before the test clicks.
            Pump(100);
            return d;
        }

        // Stops the dialog's install timer (a local there, found in Mono's timer list).
        static void StopTimers(SetupDialog d)
        {
            const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            // MessageQueues maps each thread to its queue; the test thread's queue holds the
            // timers the dialog started.
            var q = ((Hashtable)typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("MessageQueues", any).GetValue(null))[Thread.CurrentThread];
            var timers = (ArrayList)q.GetType().GetField("timer_list", any).GetValue(q);
            var tick = typeof(System.Windows.Forms.Timer).GetField("Tick", any);
            foreach (var t in timers.ToArray().OfType<System.Windows.Forms.Timer>())
                if (((Delegate)tick.GetValue(t))?.Target == d) t.Stop();
        }

        [Fact]
        public void InstallDriverButton_OpensTheDialogCentred_CloseButtonClosesIt()
        {
            var f = Start();
            SetupDialog d = null;
            Point at = default, centre = default;
            string text = null;
            int ticks = 0;   // the dialog is modal: a timer looks at it and clicks close
            // Ticks every 100 ms and looks for a visible dialog for up to 50 ticks, about five
            // seconds.
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                d = Application.OpenForms.OfType<SetupDialog>().FirstOrDefault(x => x.Visible);
                if (d == null && ++ticks < 50) return;
                t.Stop();
                if (d == null) return;
                at = d.Location;
                // Centred means equal margins: a 400-wide form at Left 100 and a 200-wide dialog
                // give x = 100 + (400 - 200) / 2 = 200.
                centre = new Point(f.Left + (f.Width - d.Width) / 2, f.Top + (f.Height - d.Height) / 2);
                text = Text(d);
                Click(Field<ImageButton>(d, "closeButton"));
                // If the close button failed, the text records it and Close ends ShowDialog, so
                // the test fails instead of hanging.
                if (!d.IsDisposed) { text = "close button did not close"; d.Close(); }
            };
            try
            {
                t.Start();
                Call(f, "InstallDriverButton_Click", f, EventArgs.Empty);   // ShowDialog: returns once closed
                Assert.NotNull(d);
                Assert.Equal(centre, at);
                Assert.Equal("Set up the virtual bus driver", text);
                Assert.True(d.IsDisposed);
            }
            finally { t.Dispose(); Stop(f); }
        }

        [Fact]
        public void Install_UnpacksRunsTheInstallerReadsTheLog_TellsTheMainWindow_SecondClickCloses()
        {
            Clean();
            // With VBus.zip already present no download takes place.
            File.Copy(StandInZip, Beside("VBus.zip"));
            var f = Start();
            var d = Open(f);
            try
            {
                string output = Stdout(() =>
                {
                    Click(SetupButton(d));
                    // The click unpacks into the Virtual Bus Driver folder and copies the
                    // installer beside the program before it returns.
                    Assert.True(File.Exists(Path.Combine(Beside("Virtual Bus Driver"), "ScpDriver.exe")));
                    Assert.True(File.Exists(Beside("ScpDriver.exe")));
                    Assert.Equal("Installing", Text(d));
                    Assert.True(Until(() => Text(d) == "Install complete", 15000));
                    // The main form learns of the install through xbus_opened.
                    Assert.True(Until(() => Field<bool>(f, "xbus_opened")));
                });
                Assert.Contains("ScpDriver: Install Succeeded", output);
                // The device must be opened before it is started.
                Assert.Contains("X360Device: open\nX360Device: start", output);
                // After success the unpacked folder, installer and log are removed, but the zip is
                // kept.
                Assert.False(Directory.Exists(Beside("Virtual Bus Driver")));
                Assert.False(File.Exists(Beside("ScpDriver.exe")) || File.Exists(Beside("ScpDriver.log")));
                Assert.True(File.Exists(Beside("VBus.zip")));

                // Once the install is complete, the same button closes the dialog.
                Click(SetupButton(d));
                Assert.True(d.IsDisposed);
            }
            finally { StopTimers(d); d.Dispose(); Stop(f); Clean(); }
        }

        // Until, keeping what the dialog's timer throws out of the message loop.
        static bool UntilCatching(Func<bool> cond, List<Exception> errors)
        {
            // Polls every 5 ms and gives up after three seconds.
            for (var sw = System.Diagnostics.Stopwatch.StartNew(); !cond(); Thread.Sleep(5))
            {
                if (sw.ElapsedMilliseconds > 3000) return false;
                // An exception thrown in a timer tick surfaces out of DoEvents; keeping it lets
                // the polling go on.
                try { Application.DoEvents(); } catch (Exception e) { errors.Add(e); }
            }
            return true;
        }

        // Under Mono, Process.Start of the "Virtual Bus Driver" folder throws Win32Exception
        // "Cannot find the specified file" in the timer, before VBus.zip is deleted: the test
        // takes that exception and checks the text only.
        [Fact]
        public void Install_FailedLogOrNoLogInTwoMinutes_ShowsInstallFailed()
        {
            var f = Start();
            try
            {
                foreach (bool log in new[] { true, false })
                {
                    Clean();
                    // With log, the zip holds only a log reading Install Failed; without, it holds
                    // neither installer nor log, so the dialog waits for one.
                    Zip(log ? "ScpDriver.log" : "readme.txt", log ? "ScpDriver si\r\nInstall Failed\r\n" : "no installer");
                    var errors = new List<Exception>();
                    var d = Open(f);
                    try
                    {
                        Click(SetupButton(d));
                        if (!log)
                        {
                            Assert.True(Until(() => Field<bool>(d, "waitForFile")));
                            Assert.Equal("Opening the installer", Text(d));
                            // Moving waitFileCheck 2.1 minutes back passes the two-minute limit
                            // without waiting for it.
                            SetField(d, "waitFileCheck", DateTime.UtcNow.AddMinutes(-2.1));
                        }
                        // The loop ends only when both the failed text and at least one caught
                        // exception are there.
                        Assert.True(UntilCatching(() => Text(d) == "Install failed" && errors.Count > 0, errors));
                        Assert.All(errors, e => Assert.Contains("Process.Start", e.StackTrace));
                    }
                    finally { StopTimers(d); d.Dispose(); }
                }
            }
            finally { Stop(f); Clean(); }
        }

        [Fact]
        public void Download_FetchesVBusZipFromTheAddressInTheCode_ShowingThePercentage()
        {
            Clean();
            byte[] zip = File.ReadAllBytes(StandInZip);
            // Port 0 lets the system choose a free port, read back from LocalEndpoint for the
            // proxy.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var half = new ManualResetEventSlim();
            string request = null;
            var server = new Thread(() =>
            {
                using (var c = listener.AcceptTcpClient())
                {
                    var s = c.GetStream();
                    var r = new StreamReader(s);   // request line, then headers up to the blank line
                    request = r.ReadLine();
                    // Reads past the headers up to the blank line so the reply follows the whole
                    // request.
                    while (!string.IsNullOrEmpty(r.ReadLine())) { }
                    var head = Encoding.ASCII.GetBytes($"HTTP/1.0 200 OK\r\nContent-Length: {zip.Length}\r\nContent-Type: application/zip\r\n\r\n");
                    s.Write(head, 0, head.Length);
                    // Sending half and then waiting keeps the download running until the test has
                    // seen a percentage; the wait is capped at ten seconds.
                    s.Write(zip, 0, zip.Length / 2);
                    half.Wait(10000);
                    s.Write(zip, zip.Length / 2, zip.Length - zip.Length / 2);
                }
            }) { IsBackground = true };
            server.Start();
            // Saved so the finally block can restore them for later tests.
            var proxy = WebRequest.DefaultWebProxy;
            var context = SynchronizationContext.Current;
            // A proxy setting sends the address in the code here; WebClient's events come back on
            // the window's thread, as under Application.Run.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var f = Start();
            var d = Open(f);
            try
            {
                Click(SetupButton(d));
                Assert.True(Until(() => Regex.IsMatch(Text(d), @"^Downloading \d+%$"), 10000));
                // Through a proxy the request line carries the full address, which lets the test
                // check the address the code uses.
                Assert.Equal("GET http://download.dravatix.example/Driver/Virtual_Bus_Driver.zip HTTP/1.1", request);
                half.Set();
                Assert.True(Until(() => Text(d) == "Install complete", 15000));
                // The saved VBus.zip must match the served bytes exactly.
                Assert.Equal(zip, File.ReadAllBytes(Beside("VBus.zip")));
            }
            finally
            {
                // Set again so the server thread is not left waiting when an assert failed
                // earlier.
                half.Set();
                Until(() => !Text(d).StartsWith("Downloading"), 5000);   // no download left running
                listener.Stop();
                // The timers are stopped before Dispose so that no tick runs against a disposed
                // dialog.
                StopTimers(d);
                d.Dispose();
                Stop(f);
                WebRequest.DefaultWebProxy = proxy;
                SynchronizationContext.SetSynchronizationContext(context);
                Clean();
            }
        }
    }
}
