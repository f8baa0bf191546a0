/*
 * Tests Form1's XInput mode end to end. Modes are switched by clicking the form's buttons, and
 * plugged state and button lists are read back from its fields. The bus's console lines are
 * captured to see open, start, plugin, unplug, close and every report. Pads are fed through the
 * App helpers, and the form's loop is pumped or polled until the expected state appears. Saved
 * settings are read from SFC30.ini under the config folder. The last test calls UpdateXinputData
 * directly on channel 1 to fix the report bytes for single inputs and both swaps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using SharpDX.DirectInput;
using Xunit;
using static SFC30XInput.Tests.App;

namespace SFC30XInput.Tests
{
    /// <summary>XInput mode: the virtual pad plugged and unplugged, its reports, the swaps, message 0x501.</summary>
    public class XInputTests
    {
        /// <summary>
        /// Used only to send message 0x501 to the form's window, with an empty string parameter.
        /// </summary>
        [DllImport("user32.dll")] static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, string lParam);

        static string IniPath => Path.Combine(ConfigDir, "Ini", "SFC30.ini");
        /// <summary>
        /// A missing ini reads as empty, so DoesNotContain holds before anything has been saved.
        /// </summary>
        static string Ini => File.Exists(IniPath) ? File.ReadAllText(IniPath) : "";
        static List<ImageButton> List(Form1 f, string name) => Field<List<ImageButton>>(f, name);
        static int Status(ImageButton b) => Field<int>(b, "status");
        static bool[] Flags(Form1 f, string name) => Field<bool[]>(f, name);
        /// <summary>
        /// Clicks a mode or swap button, then pumps for 100 ms so the form can act on the click
        /// before the test reads its state.
        /// </summary>
        static void Mode(Form1 f, string button) { Click(Button(f, button)); Pump(100); }

        /// <summary>
        /// Captures console output while the action runs and keeps only the report lines, in order,
        /// so callers can check the last one sent.
        /// </summary>
        static List<string> Reports(Action action) =>
            Stdout(action).Split('\n').Where(l => l.StartsWith("X360Device: report")).ToList();

        [Fact]
        public void XInputButton_OpensTheBusPlugsTheChannelShowsXboxButtonsAndSaves()
        {
            var f = Start(Pad(1, SFC30));
            try
            {
                // From a closed bus, so the switch has to open it.
                Field<DS4Windows.X360Device>(f, "x360Bus").Close();
                // The flag is cleared along with the real close, so the form sees the bus as
                // closed and has to open it again.
                SetField(f, "xbus_opened", false);
                string output = Stdout(() => Mode(f, "xinputButton"));
                // Only the first three bus lines are compared: open and start must come before
                // channel 0 is plugged.
                Assert.Equal(new[] { "X360Device: open", "X360Device: start", "X360Device: plugin chan 0" },
                    output.Split('\n').Where(l => l.StartsWith("X360Device")).Take(3));
                Assert.True(Field<X360Dev[]>(f, "X360DevList")[0].xinput_plugged);
                Assert.True(List(f, "Xbox360Buttons").All(b => b.Visible));
                Assert.False(List(f, "MappingButtons").Any(b => b.Visible));
                // Switching mode saves it at once.
                Assert.Contains("XInputMode=1", Ini);
            }
            finally { Stop(f); }
        }

        [Fact]
        public void Polling_SendsTheReport_LightsXboxButtons_MovesStickMarkers()
        {
            var f = Start(Pad(1, SFC30));
            try
            {
                // Brought to the front before any pad input is fed, as in the tray test.
                InFront(f);
                Mode(f, "xinputButton");
                // A (fed to B: swap A/B-X/Y is on by default), LT, RT, hat right, sticks at the extremes.
                var reports = Reports(() =>
                {
                    Pads(Pad(1, SFC30, "1000000011", 9000, 0, 65535, 65535, 0));
                    // Waits until the right-stick marker reaches its extreme position, which shows
                    // the new state was polled. It then pumps once more so a report follows.
                    Until(() => Field<Point>(f, "LocationJoyR") == new Point(467, 338));
                    Pump(100);
                });
                // Only the last report is compared, since several may be sent while the pad state
                // settles.
                Assert.Equal("X360Device: report 1c 00 00 00 01 00 00 00 00 14 08 20 ff ff 00 80 00 80 ff 7f ff 7f 00 00 00 00 00 00", reports.Last());
                var xbox = List(f, "Xbox360Buttons");
                // Status 2 marks a lit button. Exactly four of the sixteen Xbox buttons are lit
                // for this input.
                Assert.Equal(new[] { 3, 6, 12, 13 }, Enumerable.Range(0, 16).Where(i => Status(xbox[i]) == 2));
                Assert.Equal(new Point(284, 302), Button(f, "joyLButton_xinput").Location);
                Assert.Equal(new Point(467, 338), Button(f, "joyRButton_xinput").Location);
            }
            finally { Stop(f); }
        }

        [Fact]
        public void Swaps_ToggleWhichButtonsFeedTheReportAndAreSaved_DpadSwapOnlyInXInputMode()
        {
            var f = Start(Pad(1, SFC30));
            try
            {
                Mode(f, "swapdpadButton");   // keyboard mode: no effect
                Assert.False(Flags(f, "swap_joy_hatSwitch")[0]);
                Assert.DoesNotContain("Swap_Joy_HatSwitch", Ini);

                Mode(f, "xinputButton");
                // Swap A/B-X/Y starts on, so this click turns it off. The D-pad swap click that
                // follows now takes effect because XInput mode is on.
                Mode(f, "swapabxyButton");
                Mode(f, "swapdpadButton");
                Assert.False(Flags(f, "xinput_as_360_buttons")[0]);
                Assert.True(Flags(f, "swap_joy_hatSwitch")[0]);
                Assert.Contains("Swap_AB_XY=0", Ini);
                Assert.Contains("Swap_Joy_HatSwitch=1", Ini);
                // Each swap button's status follows its flag: 0 when off, 2 when on.
                Assert.Equal(0, Status(Button(f, "swapabxyButton")));
                Assert.Equal(2, Status(Button(f, "swapdpadButton")));

                // A and X now feed A and X; the hat drives the left stick and the left stick the D-pad.
                var reports = Reports(() => { Pads(Pad(1, SFC30, "1001", 0, x: 0)); Pump(400); });
                Assert.EndsWith("14 04 50 00 00 00 00 ff 7f 00 00 00 00 00 00 00 00 00 00", reports.Last());
            }
            finally { Stop(f); }
        }

        [Fact]
        public void KeyboardButton_UnplugsStopsReportsBringsMappingBackAndSaves()
        {
            var f = Start(Pad(1, SFC30));
            try
            {
                Mode(f, "xinputButton");
                string output = Stdout(() =>
                {
                    // The switch happens inside the capture so its unplug line is seen. The pad
                    // press that follows shows that no more reports are sent.
                    Mode(f, "keyboardButton");
                    Pads(Pad(1, SFC30, "1"));
                    Pump(300);
                });
                Assert.Contains("X360Device: unplug chan 0", output);
                Assert.DoesNotContain("X360Device: report", output);
                Assert.False(Field<X360Dev[]>(f, "X360DevList")[0].xinput_plugged);
                Assert.True(List(f, "MappingButtons").All(b => b.Visible));
                Assert.False(List(f, "Xbox360Buttons").Any(b => b.Visible));
                Assert.Contains("XInputMode=0", Ini);
            }
            finally { Stop(f); }
        }

        [Fact]
        public void Restart_WithXInputModeSaved_StartsThePadPluggedInXInputMode()
        {
            var f = Start(Pad(1, SFC30));
            try { Mode(f, "xinputButton"); }
            finally { Stop(f); }

            // The restarted form's start-up output is captured, so the plug made from the saved
            // XInputMode=1 can be seen.
            string output = Stdout(() => f = Restart(Pad(1, SFC30)));
            try
            {
                Assert.Contains("X360Device: plugin chan 0", output);
                Assert.True(Flags(f, "xinput_mode")[0]);
                Assert.True(Field<X360Dev[]>(f, "X360DevList")[0].xinput_plugged);
                Assert.True(List(f, "Xbox360Buttons").All(b => b.Visible));
                Assert.Equal(2, Status(Button(f, "xinputButton")));

                // Unplugging the last pad in XInput mode unplugs its virtual pad and closes the bus.
                output = Stdout(() => { Pads(); Until(() => !Field<bool>(f, "xbus_opened")); });
                Assert.Contains("X360Device: unplug chan 0", output);
                Assert.Contains("X360Device: close", output);
            }
            finally { Stop(f); }
        }

        [Fact]
        public void Message0x501_OpensTheClosedBus()
        {
            // Started with no pads, so the bus is still closed when the message arrives.
            var f = Start();
            try
            {
                Assert.False(Field<bool>(f, "xbus_opened"));
                string output = Stdout(() =>
                {
                    SendMessage(f.Handle, 0x501, IntPtr.Zero, "");
                    Until(() => Field<bool>(f, "xbus_opened"));
                });
                Assert.True(Field<bool>(f, "xbus_opened"));
                // Open and start must be adjacent lines, in that order.
                Assert.Contains("X360Device: open\nX360Device: start", output);
            }
            finally { Stop(f); }
        }

        // Bytes 10..21 of the report UpdateXinputData builds on channel 1 (header checked too).
        static string Bytes(Form1 f, Action<JoystickState> set, bool swapAB = true, bool swapDpad = false)
        {
            // Both swap flags are set on every call, so no call inherits the last one's settings.
            // By default the A/B swap is on and the D-pad swap is off.
            Flags(f, "xinput_as_360_buttons")[1] = swapAB;
            Flags(f, "swap_joy_hatSwitch")[1] = swapDpad;
            // All four axes start at 32767, so only what set changes differs from the baseline.
            // JoystickState is a class, so set changes s itself.
            var s = new JoystickState { X = 32767, Y = 32767, Z = 32767, RotationZ = 32767 };
            set(s);
            var data = new byte[28];
            // Every call passes the same arguments after data: channel 1, then 0, a 24-byte array
            // filled with 255, and false.
            Call(f, "UpdateXinputData", s, data, 1, 0, Enumerable.Repeat((byte)255, 24).ToArray(), false);
            // Bytes 0, 4 and 9 must be 28, 2 and 20 for every input. The unplugged case shows they
            // are written even then.
            Assert.Equal(new byte[] { 28, 2, 20 }, new[] { data[0], data[4], data[9] });
            // Bytes 10 to 21 come back as lower-case hex pairs joined by spaces. For example, {
            // 0x00, 0x80 } gives "00 80".
            return string.Join(" ", data.Skip(10).Take(12).Select(b => b.ToString("x2")));
        }

        [Fact]
        public void UpdateXinputData_ReportBytes_ForButtonsTriggersHatSticksAndBothSwaps()
        {
            var f = Start();
            try
            {
                // Channel 1 is put in XInput mode and marked plugged directly, without the buttons
                // or a bus plug.
                Flags(f, "xinput_mode")[1] = true;
                Field<X360Dev[]>(f, "X360DevList")[1].xinput_plugged = true;
                const string sticks = "ff ff 00 00 ff ff 00 00";
                // With nothing pressed, the first four bytes are zero and the centred sticks give
                // the fixed tail.
                Assert.Equal("00 00 00 00 " + sticks, Bytes(f, s => { }));
                // Buttons A B X Y LB RB LT RT Back Start LThumb RThumb, swapped and not.
                Action<JoystickState> all = s => { foreach (int i in new[] { 0, 1, 3, 4, 6, 7, 8, 9, 10, 11, 13, 14 }) s.Buttons[i] = true; };
                Assert.Equal("f0 f3 ff ff " + sticks, Bytes(f, all));
                // With the A/B swap on, button 0 sets 0x20 in byte 11. With the swap off it sets
                // 0x10.
                Assert.Equal("00 20 00 00 " + sticks, Bytes(f, s => s.Buttons[0] = true));
                Assert.Equal("00 10 00 00 " + sticks, Bytes(f, s => s.Buttons[0] = true, swapAB: false));
                // Button 8 alone fills byte 12 with ff.
                Assert.Equal("00 00 ff 00 " + sticks, Bytes(f, s => s.Buttons[8] = true));
                // Hat, and sticks at the extremes (Y and RotationZ inverted).
                Assert.Equal("01 00 00 00 " + sticks, Bytes(f, s => s.PointOfViewControllers[0] = 0));
                // Hat angles are in hundredths of a degree, as DirectInput reports them. 0 (up)
                // gives 01 in byte 10, and 22500 (down-left) gives 06.
                Assert.Equal("06 00 00 00 " + sticks, Bytes(f, s => s.PointOfViewControllers[0] = 22500));
                // Each axis takes two bytes. X at 0 gives 00 80 but Y at 0 gives ff 7f, because Y
                // is inverted. Z against RotationZ works the same way.
                Assert.Equal("00 00 00 00 00 80 ff 7f ff 7f 00 80", Bytes(f, s => { s.X = 0; s.Y = 0; s.Z = 65535; s.RotationZ = 65535; }));
                Assert.Equal("00 00 00 00 00 80 00 80 00 80 00 80", Bytes(f, s => { s.X = 0; s.Y = 65535; s.Z = 0; s.RotationZ = 65535; }));
                // Swap D-pad: hat -> left stick at full tilt, left stick -> D-pad, right stick 0.
                Assert.Equal("00 00 00 00 ff 7f ff 7f 00 00 00 00", Bytes(f, s => { s.PointOfViewControllers[0] = 4500; s.Z = 0; }, swapDpad: true));
                // With the D-pad swap on, the left stick at X 0 and Y 65535 becomes 06 in byte 10,
                // the same code hat 22500 gives, and every stick byte reads zero.
                Assert.Equal("06 00 00 00 00 00 00 00 00 00 00 00", Bytes(f, s => { s.X = 0; s.Y = 65535; }, swapDpad: true));
                // With the swap on, hat 22500 gives 00 80 on both left-stick axes, the far end
                // from the ff 7f that hat 4500 gives.
                Assert.Equal("00 00 00 00 00 80 00 80 00 00 00 00", Bytes(f, s => s.PointOfViewControllers[0] = 22500, swapDpad: true));
                // Not plugged: nothing but the header.
                Field<X360Dev[]>(f, "X360DevList")[1].xinput_plugged = false;
                // When the channel is unplugged, bytes 10 to 21 stay zero even with every button
                // pressed.
                Assert.Equal("00 00 00 00 00 00 00 00 00 00 00 00", Bytes(f, all));
            }
            finally { Stop(f); }
        }
    }
}
