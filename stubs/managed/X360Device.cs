// Stand-in for DS4Windows.X360Device, the client of the ScpVBus virtual Xbox 360 bus driver.
// It keeps the open state and the four pad slots, and prints one line per call that does
// something (open, start, stop, close, plugin, unplug, and each report whose bytes changed).
using System;
using System.Collections.Generic;
using System.Text;

namespace DS4Windows
{
    public class X360Device
    {
        private readonly object gate = new object();
        private bool open;
        private readonly bool[] plugged = new bool[4];
        private readonly Dictionary<int, string> lastReport = new Dictionary<int, string>();

        private static void Say(string what)
        {
            Console.Out.WriteLine("X360Device: " + what);
            Console.Out.Flush();
        }

        public bool Open(int instance)
        {
            lock (gate) { open = true; Say("open"); return true; }
        }

        public bool Start()
        {
            lock (gate) { if (!open) return false; Say("start"); return true; }
        }

        public bool Stop()
        {
            lock (gate) { if (!open) return false; Say("stop"); return true; }
        }

        // Closing the bus drops the pads plugged through it.
        public bool Close()
        {
            lock (gate)
            {
                if (!open) return false;
                open = false;
                Array.Clear(plugged, 0, plugged.Length);
                lastReport.Clear();
                Say("close");
                return true;
            }
        }

        public bool Plugin(int chan)
        {
            lock (gate)
            {
                if (!open || chan < 0 || chan >= plugged.Length || plugged[chan]) return false;
                plugged[chan] = true;
                Say("plugin chan " + chan);
                return true;
            }
        }

        public bool Unplug(int chan)
        {
            lock (gate)
            {
                if (!open || chan < 0 || chan >= plugged.Length || !plugged[chan]) return false;
                plugged[chan] = false;
                lastReport.Remove(chan + 1);
                Say("unplug chan " + chan);
                return true;
            }
        }

        public bool UnplugAll()
        {
            lock (gate)
            {
                if (!open) return false;
                Array.Clear(plugged, 0, plugged.Length);
                lastReport.Clear();
                Say("unplug all");
                return true;
            }
        }

        // input: the 28-byte report, byte 4 the 1-based pad number; output: rumble, left as is.
        public bool Report(byte[] input, byte[] output)
        {
            lock (gate)
            {
                if (!open || input == null || input.Length < 28) return false;
                int pad = input[4];
                if (pad < 1 || pad > plugged.Length || !plugged[pad - 1]) return false;
                var hex = new StringBuilder();
                for (int i = 0; i < 28; i++) hex.Append(i == 0 ? "" : " ").Append(input[i].ToString("x2"));
                string s = hex.ToString();
                string old;
                if (!lastReport.TryGetValue(pad, out old) || old != s)
                {
                    lastReport[pad] = s;
                    Say("report " + s);
                }
                return true;
            }
        }
    }
}
