using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SFC30XInput.Tests
{
    /// <summary>
    /// Starts Form1 as Program.Main does, with the pads file and stand-ins the program uses, and
    /// reaches its private members by name.
    /// </summary>
    static class App
    {
        public static readonly string PadsFile = Path.Combine(Path.GetTempPath(), "sfc30_test_pads.txt");
        public static string Dir => Application.StartupPath;
        public static string ConfigDir => Path.Combine(Dir, "Config");

        public const string SFC30 = "ab211235", SN30Pro = "61012dc8";

        /// <summary>One pads-file line; buttons is a 0/1 string, button 0 first.</summary>
        public static string Pad(int n, string prefix, string buttons = "0", int pov = -1,
            int x = 32767, int y = 32767, int z = 32767, int rz = 32767, string name = "8Bitdo Pad")
        {
            return $"00000000-0000-0000-0000-00000000000{n} {prefix}-0000-0000-0000-504944564944 Gamepad {buttons} {pov} {x} {y} {z} {rz} {name}";
        }

        public static Guid PadGuid(int n) => new Guid($"00000000-0000-0000-0000-00000000000{n}");

        /// <summary>Replaces the pads file in one step, as a device change.</summary>
        public static void Pads(params string[] lines)
        {
            string tmp = PadsFile + ".new";
            File.WriteAllText(tmp, string.Join("\n", lines) + "\n");
            rename(tmp, PadsFile);
        }

        [DllImport("libc")] static extern int rename(string from, string to);

        /// <summary>A fresh Config folder and pads file, then new Form1(pid), shown and loaded.</summary>
        public static Form1 Start(params string[] pads)
        {
            if (Directory.Exists(ConfigDir)) Directory.Delete(ConfigDir, true);
            return Restart(pads);
        }

        /// <summary>Starts the program again with the Config folder left as it is.</summary>
        public static Form1 Restart(params string[] pads)
        {
            Environment.SetEnvironmentVariable("SFC30_PADS", PadsFile);
            Pads(pads);
            var form = new Form1(Process.GetCurrentProcess().Id.ToString());
            form.Show();
            Pump(300);
            return form;
        }

        /// <summary>Unplugs every pad, lets the polling threads end and closes the form.</summary>
        public static void Stop(Form1 form)
        {
            Pads();
            Until(() => Field<System.Collections.Hashtable>(form, "deviceGuidList").Count == 0, 3000);
            Field<System.Timers.Timer>(form, "CheckTimer").Enabled = false;
            if (!form.IsDisposed) form.Dispose();
            Pump(100);
        }

        public static void Pump(int ms)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(5); }
        }

        /// <summary>Runs the message loop until cond holds; false after ms.</summary>
        public static bool Until(Func<bool> cond, int ms = 3000)
        {
            var sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (sw.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        static MemberInfo Member(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                var m = t.GetMember(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (m.Length > 0) return m[0];
            }
            throw new MissingMemberException(name);
        }

        public static T Field<T>(object o, string name)
        {
            var m = Member(o.GetType(), name);
            return (T)(m is FieldInfo f ? f.GetValue(o) : ((PropertyInfo)m).GetValue(o));
        }

        public static void SetField(object o, string name, object value) => ((FieldInfo)Member(o.GetType(), name)).SetValue(o, value);

        public static object Call(object o, string name, params object[] args)
        {
            var m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        public static ImageButton Button(Form1 form, string name) => Field<ImageButton>(form, name);

        /// <summary>Raises the picture button's own Click, as a left click on it does.</summary>
        public static void Click(ImageButton b)
        {
            var d = (MulticastDelegate)typeof(ImageButton).GetField("Click", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(b);
            d?.DynamicInvoke(b, EventArgs.Empty);
        }

        /// <summary>A key pressed in the window, as the message loop hands it to ProcessCmdKey.</summary>
        public static bool Key(Form1 form, Keys key)
        {
            var m = typeof(Form1).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
            object[] args = { Message.Create(form.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero), key };
            var r = (bool)m.Invoke(form, args);
            Call(form, "Form1_KUp", form, new KeyEventArgs(key));
            return r;
        }

        /// <summary>The threads that redraw the buttons while action runs.</summary>
        public static int[] DrawThreads(IEnumerable<ImageButton> buttons, Action action)
        {
            var threads = new ConcurrentDictionary<int, bool>();
            InvalidateEventHandler seen = (s, e) => threads[Thread.CurrentThread.ManagedThreadId] = true;
            foreach (var b in buttons) b.Invalidated += seen;
            try { action(); }
            finally { foreach (var b in buttons) b.Invalidated -= seen; }
            return threads.Keys.ToArray();
        }

        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr d);
        [DllImport("libX11.so.6")] static extern int XWarpPointer(IntPtr d, IntPtr src, IntPtr dst, int sx, int sy, uint sw, uint sh, int x, int y);
        [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr d);

        /// <summary>Moves the X pointer: with no window manager the window under it is in front.</summary>
        public static void Pointer(int x, int y)
        {
            IntPtr d = XOpenDisplay(IntPtr.Zero);
            XWarpPointer(d, IntPtr.Zero, XDefaultRootWindow(d), 0, 0, 0, 0, x, y);
            XCloseDisplay(d);
            Pump(50);
        }

        public static void InFront(Form form) => Pointer(form.Left + 10, form.Top + 10);
        public static void Behind() => Pointer(1270, 1010);

        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);

        /// <summary>What the program and the stand-ins print to stdout while action runs.</summary>
        public static string Stdout(Action action)
        {
            string path = Path.GetTempFileName();
            Console.Out.Flush();
            int saved = dup(1);
            using (var file = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 1);
                try { action(); }
                finally { Console.Out.Flush(); dup2(saved, 1); }
            }
            string text = File.ReadAllText(path);
            File.Delete(path);
            return text;
        }
    }
}
