/*
 * Drives Form1's window and tray behaviour by calling its handlers and protected members by name
 * through the App helpers, then checks its fields. Each test starts the form with one SFC30 pad on
 * slot 1. Each ends in a finally block: Stop when the form is still alive, or Unplug when the test
 * has made the program dispose the form. The small helpers copy the mouse events that the tray
 * icon and the menu strips receive, and read the virtual bus's plugged slots.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SFC30XInput.Tests.App;

namespace SFC30XInput.Tests
{
    /// <summary>Window: centring and drag, close to the tray and back, tray Exit, help link, forced exit.</summary>
    public class WindowTests
    {
        /// <summary>
        /// Wheel delta is always 0. Callers that only need a button rely on the defaults of 1 click
        /// at (0, 0).
        /// </summary>
        static MouseEventArgs Mouse(MouseButtons b, int clicks = 1, int x = 0, int y = 0) => new MouseEventArgs(b, clicks, x, y, 0);

        /// <summary>A click on the tray icon as Mono's tray window hands it on (OnMouseUp: a right
        /// button opens the menu, then MouseClick), with Clicks 0 as Windows reports it.</summary>
        static void TrayClick(Form1 f, MouseButtons b) => Call(Field<NotifyIcon>(f, "notifyIcon1"), "OnMouseUp", Mouse(b, 0));

        /// <summary>A left click on a shown menu's item, as its strip gets it: ItemClicked, then Click.</summary>
        static void MenuClick(ToolStripItem item)
        {
            // The pointer goes to the item's centre before the release, so both events land on one
            // point inside its bounds. For an item of 40 by 20 at (0, 2), that point is (20, 12).
            var r = item.Bounds;
            Call(item.Owner, "OnMouseMove", Mouse(MouseButtons.None, 0, r.X + r.Width / 2, r.Y + r.Height / 2));
            Call(item.Owner, "OnMouseUp", Mouse(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2));
        }

        /// <summary>The virtual bus's plugged slots.</summary>
        static bool[] Plugged(Form1 f) => Field<bool[]>(Field<DS4Windows.X360Device>(f, "x360Bus"), "plugged");

        /// <summary>Ends a form the program closed itself: its timer stopped, its pads gone.</summary>
        static void Unplug(Form1 f)
        {
            // Tests whose form ends disposed call this in place of Stop. It stops the polling
            // timer, removes every pad, then pumps messages for 300 ms.
            Field<System.Timers.Timer>(f, "CheckTimer").Enabled = false;
            Pads();
            Pump(300);
        }

        [Fact]
        public void Window_OpensCentredInTheWorkArea_DragsWithTheLeftButton()
        {
            var f = Start(Pad(1, SFC30));
            try
            {
                // The expected location comes from the work area's size alone. An area of 1920 by
                // 1040 and a form of 600 by 400 give (660, 320).
                var area = SystemInformation.WorkingArea;
                Assert.Equal(FormBorderStyle.None, f.FormBorderStyle);
                Assert.Equal(new Point((area.Width - f.Width) / 2, (area.Height - f.Height) / 2), f.Location);

                // The press is at (100, 50) in the form and the pointer then moves to (500, 400).
                // The form lands at the pointer minus that grab point: (400, 350).
                Call(f, "Form1_MouseDown", f, Mouse(MouseButtons.Left, 1, 100, 50));
                Pointer(500, 400);
                Call(f, "Form1_MouseMove", f, Mouse(MouseButtons.Left));
                Assert.Equal(new Point(400, 350), f.Location);
                // Once the button is released, a further move with Left in the event args must
                // leave the form where it is.
                Call(f, "Form1_MouseUp", f, Mouse(MouseButtons.Left));
                Pointer(600, 500);
                Call(f, "Form1_MouseMove", f, Mouse(MouseButtons.Left));
                Assert.Equal(new Point(400, 350), f.Location);
            }
            finally { Stop(f); }
        }

        [Fact]
        public void CloseHidesToTray_TrayRightClickRebuildsMenusAndOpensThem_LeftClickShows()
        {
            var f = Start(Pad(1, SFC30));
            try
            {
                var tray = Field<NotifyIcon>(f, "notifyIcon1");
                // Close hides the form and shows the tray icon instead of disposing the form.
                Click(Button(f, "closeButton"));
                Pump(100);
                Assert.False(f.Visible);
                Assert.True(tray.Visible);
                Assert.NotNull(tray.Icon);
                Assert.False(f.IsDisposed);

                // The ini file is written before the right click, so the test can see that the
                // click rebuilds the Config1 submenu from the Ini folder. The file is deleted
                // again once checked.
                Directory.CreateDirectory(Path.Combine(ConfigDir, "Ini"));
                File.WriteAllText(Path.Combine(ConfigDir, "Ini", "Mine.ini"), "");
                TrayClick(f, MouseButtons.Right);
                Assert.True(Field<ContextMenuStrip>(f, "NotifyMenu").Visible);
                var config1 = Field<ToolStripMenuItem>(f, "Config1");
                Assert.Contains("Mine.ini", config1.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.True(config1.Enabled);
                Assert.False(f.Visible);
                File.Delete(Path.Combine(ConfigDir, "Ini", "Mine.ini"));

                // A left click on the tray icon brings the window back and hides the icon.
                TrayClick(f, MouseButtons.Left);
                Pump(100);
                Assert.True(f.Visible);
                Assert.False(tray.Visible);
                InFront(f);   // the new window is the one pad input is checked against
                // Once the form is shown and in front, the program no longer reports that it runs
                // in the background.
                Assert.False((bool)Call(f, "IsAppRunInBackground"));
            }
            finally { Stop(f); }
        }

        [Fact]
        public void TrayExit_UnplugsAllWhenTheBusIsOpen_DisposesTheForm()
        {
            var f = Start(Pad(1, SFC30));
            try
            {
                // XInput mode goes on first so that slot 0 is plugged and the exit has something
                // to unplug.
                Click(Button(f, "xinputButton"));
                Assert.True(Plugged(f)[0]);
                Click(Button(f, "closeButton"));
                TrayClick(f, MouseButtons.Right);
                // The right click shows the tray menu first. Items[4] is the entry this test
                // clicks as Exit.
                MenuClick(Field<ContextMenuStrip>(f, "NotifyMenu").Items[4]);
                // Checked before the message loop runs again: the real program's loop ends here.
                Assert.False(Plugged(f)[0]);
                Assert.True(f.IsDisposed);
                Assert.False(Field<NotifyIcon>(f, "notifyIcon1").Visible);
            }
            finally { Unplug(f); }
        }

        /// <summary>The repository's stubs/bin, found above the test's folder.</summary>
        static string StubsBin()
        {
            // Walks up from the test assembly's folder to the first folder holding
            // stubs/bin/xdg-open. Going past the root gives null, which ends the loop and leads to
            // the throw.
            for (var d = new DirectoryInfo(Path.GetDirectoryName(typeof(WindowTests).Assembly.Location)); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "stubs", "bin", "xdg-open"))) return Path.Combine(d.FullName, "stubs", "bin");
            throw new DirectoryNotFoundException("stubs/bin");
        }

        [Fact]
        public void About_OpensTheHelpMenu_HelpItemOpensTheVendorSiteThroughXdgOpen()
        {
            // GetTempFileName creates the log empty, so ReadAllText can poll it before anything is
            // written to it.
            string path = Environment.GetEnvironmentVariable("PATH"), log = Path.GetTempFileName();
            // The stub folder goes first on PATH, joined with ':' as on Unix, so the program's
            // xdg-open call finds the stub. XDG_OPEN_LOG names the file the test reads for that
            // call.
            Environment.SetEnvironmentVariable("PATH", StubsBin() + ":" + path);
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            var f = Start(Pad(1, SFC30));
            try
            {
                var menu = Field<ContextMenuStrip>(f, "HelpMenu");
                Click(Button(f, "aboutButton"));
                Assert.True(Until(() => menu.Visible));
                MenuClick(Field<ToolStripMenuItem>(f, "helpToolStripMenuItem"));
                Assert.True(Until(() => File.ReadAllText(log).Contains("xdg-open: www.vendor.example")));
            }
            finally
            {
                // Both variables are restored even after a failed assertion, so later tests see
                // the normal PATH.
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("XDG_OPEN_LOG", null);
                File.Delete(log);
                Stop(f);
            }
        }

        [Fact]
        public void ForcedExit_ConfigPidFileInTheCurrentFolder_ExitsDeletesItLeavesPadsPlugged()
        {
            // The trigger is a file named with this process's id, in a Config folder under the
            // current directory. made records whether the folder was missing, so only a folder
            // this test created is removed, and only when empty.
            string dir = Path.Combine(Environment.CurrentDirectory, "Config"), file = Path.Combine(dir, Process.GetCurrentProcess().Id.ToString());
            bool made = !Directory.Exists(dir);
            var f = Start(Pad(1, SFC30));
            try
            {
                Click(Button(f, "xinputButton"));
                Assert.True(Plugged(f)[0]);
                Directory.CreateDirectory(dir);
                File.WriteAllText(file, "");
                // The program finds the file on its own, so the test polls for up to 5000 ms for
                // the form to be disposed.
                Assert.True(Until(() => f.IsDisposed, 5000));
                Assert.False(File.Exists(file));
                // Unlike tray Exit, this exit leaves slot 0 plugged.
                Assert.True(Plugged(f)[0]);
            }
            finally
            {
                // File.Delete does not throw when the program has already removed the file.
                File.Delete(file);
                if (made && Directory.Exists(dir) && !Directory.EnumerateFileSystemEntries(dir).Any()) Directory.Delete(dir);
                Unplug(f);
            }
        }
    }
}
