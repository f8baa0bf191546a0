// Stand-in for SharpDX.DirectInput (the Windows game-device API). The connected pads come from a
// text file (env SFC30_PADS, else pads.txt in the current folder), one line a device:
//   <instance-guid> <product-guid> <Gamepad|Joystick> <buttons> <pov> <x> <y> <z> <rz> <name...>
// A change in the set of devices sends WM_DEVICECHANGE (DBT_DEVNODES_CHANGED) to the open forms.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace SharpDX
{
    // What the library throws when a device call fails (here: the device is gone or not acquired).
    public class SharpDXException : Exception
    {
        public SharpDXException(string message) : base(message) { }
    }
}

namespace SharpDX.DirectInput
{
    /// <summary>
    /// The library numbers Joystick and Gamepad 20 and 21, but this stub numbers them 4 and 5, so
    /// only the names match and the values do not.
    /// </summary>
    public enum DeviceType { Joystick = 4, Gamepad = 5 }

    [Flags]
    public enum DeviceEnumerationFlags { AllDevices = 0 }

    [Flags]
    public enum CooperativeLevel { Exclusive = 1, Background = 8 }

    public enum DeviceAxisMode { Absolute = 0 }

    public class DeviceInstance
    {
        public Guid InstanceGuid { get; internal set; }
        public Guid ProductGuid { get; internal set; }
        public string ProductName { get; internal set; }
        public DeviceType Type { get; internal set; }
    }

    public class JoystickState
    {
        public bool[] Buttons = new bool[128];
        public int[] PointOfViewControllers = { -1, -1, -1, -1 };
        public int X, Y, Z, RotationZ;
    }

    public class DeviceProperties
    {
        /// <summary>
        /// Setting the axis mode here only stores it, whereas the library passes it on to the
        /// device.
        /// </summary>
        public DeviceAxisMode AxisMode { get; set; }
    }

    public class DirectInput
    {
        public DirectInput()
        {
            PadFile.StartWatcher();
        }

        public List<DeviceInstance> GetDevices(DeviceType type, DeviceEnumerationFlags flags)
        {
            var list = new List<DeviceInstance>();
            foreach (PadLine pad in PadFile.Read())
                if (pad.Device.Type == type)
                    list.Add(pad.Device);
            return list;
        }
    }

    public class Joystick : IDisposable
    {
        private readonly Guid guid;
        private bool acquired, disposed;

        public DeviceProperties Properties { get; } = new DeviceProperties();

        public Joystick(DirectInput directInput, Guid instanceGuid)
        {
            guid = instanceGuid;
            Line(); // throws if no such device
        }

        /// <summary>
        /// The window handle and level are ignored and only the device's presence is checked,
        /// whereas the library applies them to the device and fails on a handle it rejects.
        /// </summary>
        public void SetCooperativeLevel(IntPtr windowHandle, CooperativeLevel level) { Line(); }

        public void Acquire() { Line(); acquired = true; }

        public void Unacquire() { acquired = false; }

        public void Poll() { Acquired(); }

        public JoystickState GetCurrentState() { return Acquired().State(); }

        public void Dispose() { acquired = false; disposed = true; }

        private PadLine Acquired()
        {
            PadLine pad = Line();
            if (!acquired) throw new SharpDXException("DirectInput: device not acquired");
            return pad;
        }

        private PadLine Line()
        {
            if (disposed) throw new ObjectDisposedException("Joystick");
            foreach (PadLine pad in PadFile.Read())
                if (pad.Device.InstanceGuid == guid) return pad;
            throw new SharpDXException("DirectInput: device " + guid + " is not connected");
        }
    }

    // One parsed line of the pads file.
    internal class PadLine
    {
        public DeviceInstance Device;
        public string Buttons;
        public int Pov, X, Y, Z, Rz;

        public JoystickState State()
        {
            var s = new JoystickState();
            for (int i = 0; i < Buttons.Length && i < s.Buttons.Length; i++)
                s.Buttons[i] = Buttons[i] == '1';
            s.PointOfViewControllers[0] = Pov;
            s.X = X; s.Y = Y; s.Z = Z; s.RotationZ = Rz;
            return s;
        }
    }

    // Reads the pads file (again when its time or size changes, or the copy is 250 ms old) and
    // watches it for devices coming and going.
    internal static class PadFile
    {
        private static readonly object gate = new object();
        private static List<PadLine> pads = new List<PadLine>();
        private static string text;
        private static DateTime stamp, readAt;
        private static long size = -1;
        private static Thread watcher;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        private static string FilePath()
        {
            string p = Environment.GetEnvironmentVariable("SFC30_PADS");
            return string.IsNullOrEmpty(p) ? Path.Combine(Environment.CurrentDirectory, "pads.txt") : p;
        }

        public static List<PadLine> Read()
        {
            lock (gate)
            {
                var info = new FileInfo(FilePath());
                DateTime t = info.Exists ? info.LastWriteTimeUtc : DateTime.MinValue;
                long n = info.Exists ? info.Length : -1;
                if (t != stamp || n != size || (DateTime.UtcNow - readAt).TotalMilliseconds >= 250)
                {
                    string now = "";
                    try { if (info.Exists) now = File.ReadAllText(info.FullName); }
                    catch (IOException) { return pads; } // being written: keep the last copy
                    stamp = t; size = n; readAt = DateTime.UtcNow;
                    if (now != text) { text = now; pads = Parse(now); }
                }
                return pads;
            }
        }

        private static List<PadLine> Parse(string all)
        {
            var list = new List<PadLine>();
            foreach (string raw in all.Split('\n'))
            {
                string line = raw;
                int hash = line.IndexOf('#');
                if (hash >= 0) line = line.Substring(0, hash);
                line = line.Trim();
                if (line.Length == 0) continue;
                string[] f = line.Split(new[] { ' ', '\t' }, 10, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    var pad = new PadLine
                    {
                        Device = new DeviceInstance
                        {
                            InstanceGuid = new Guid(f[0]),
                            ProductGuid = new Guid(f[1]),
                            Type = (DeviceType)Enum.Parse(typeof(DeviceType), f[2], true),
                            ProductName = f.Length > 9 ? f[9].Trim() : "",
                        },
                        Buttons = f[3],
                        Pov = int.Parse(f[4]),
                        X = int.Parse(f[5]), Y = int.Parse(f[6]), Z = int.Parse(f[7]), Rz = int.Parse(f[8]),
                    };
                    list.Add(pad);
                }
                catch (Exception)
                {
                    Console.Error.WriteLine("DirectInput: bad line in pads file: " + raw.Trim());
                }
            }
            return list;
        }

        public static void StartWatcher()
        {
            lock (gate)
            {
                if (watcher != null) return;
                watcher = new Thread(Watch) { IsBackground = true, Name = "DirectInput stand-in watcher" };
                watcher.Start();
            }
        }

        private static string Connected()
        {
            var ids = new List<string>();
            foreach (PadLine pad in Read()) ids.Add(pad.Device.InstanceGuid.ToString());
            ids.Sort();
            return string.Join(" ", ids);
        }

        private static void Watch()
        {
            string last = Connected();
            bool sendWorks = true;
            while (true)
            {
                Thread.Sleep(250);
                string now = Connected();
                if (now == last) continue;
                last = now;
                var forms = new List<Form>();
                try { foreach (Form f in Application.OpenForms) forms.Add(f); }
                catch (Exception) { }
                foreach (Form f in forms)
                {
                    if (!sendWorks) break;
                    try
                    {
                        if (f.IsHandleCreated)
                            SendMessage(f.Handle, 0x219, (IntPtr)7, IntPtr.Zero); // WM_DEVICECHANGE, DBT_DEVNODES_CHANGED
                    }
                    catch (DllNotFoundException) { sendWorks = false; }
                    catch (EntryPointNotFoundException) { sendWorks = false; }
                    catch (Exception) { }
                }
                if (!sendWorks) Console.Error.WriteLine("DirectInput: no user32 SendMessage, device change not sent");
            }
        }
    }
}
