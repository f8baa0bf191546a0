/*
 * Drives the main window, Form1, through pads described with the App helpers, and checks what it
 * shows and does: the four pad icon slots, the mapping buttons, key assignment saved to per-pad
 * ini files, key events sent while the window is behind others, and focus moving between pads.
 * Each test starts the form with Start or Restart and stops it in a finally block, so a failed
 * assert still shuts the window and its polling down. Pads(...) replaces the attached pads and
 * their pressed buttons during a test. The form reacts on its polling thread, so results are
 * awaited with Until rather than asserted at once. The last tests call private methods through
 * Call to pin the bit layout of UpdateXinputData, ini loading and the pad-prefix check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SharpDX.DirectInput;
using Xunit;
using static SFC30XInput.Tests.App;

namespace SFC30XInput.Tests
{
    /// <summary>Start, pads, key mapping, keys to other programs and several pads.</summary>
    public class PadTests
    {
        /// <summary>
        /// These read members of the form and its buttons by name given as a string, so renaming
        /// one of those members only shows up when the tests run.
        /// </summary>
        static int Status(ImageButton b) => Field<int>(b, "status");
        static List<ImageButton> Mapping(Form1 f) => Field<List<ImageButton>>(f, "MappingButtons");
        static int Focus(Form1 f) => Field<int>(f, "focusIdx");
        /// <summary>
        /// A pad's mapping is saved under Ini as this name plus .ini; the tests pass SFC30 for the
        /// SFC30 pad they start.
        /// </summary>
        static string PadIni(string name) => Path.Combine(ConfigDir, "Ini", name + ".ini");

        [Fact]
        public void Start_OnePad_GetsItsIconSlotAndIsPolled()
        {
            var f = Start(Pad(1, SFC30, name: "SFC30 GamePad"));
            try
            {
                Assert.Equal("XPad", f.Text);
                // The only pad takes icon slot 0.
                Assert.Equal(PadGuid(1), Field<Guid[]>(f, "iconGuidList")[0]);
                Assert.True(Button(f, "icon0Button").Visible);
                Assert.True(Mapping(f).All(b => b.Visible));
                // The polling thread sees a press: the A mapping button (slot 7) shows pressed.
                InFront(f);
                // The button string marks pressed buttons by position, so "1" holds button 0,
                // which the default layout treats as A.
                Pads(Pad(1, SFC30, "1", name: "SFC30 GamePad"));
                // Status 1 is the pressed look; Until waits because the change comes from the
                // polling thread.
                Assert.True(Until(() => Status(Mapping(f)[7]) == 1));
            }
            finally { Stop(f); }
        }

        [Fact]
        public void Start_ListsEveryPad_IconsOnlyForKnownPrefixesUpToFour()
        {
            // Pad 3 has a prefix the form does not recognise; the other five are known pads
            // competing for four icon slots.
            var f = Start(Pad(1, SFC30, name: "SFC30"), Pad(2, SN30Pro, name: "SN30 Pro"), Pad(3, "12345678", name: "Other"),
                Pad(4, SFC30), Pad(5, SFC30), Pad(6, SFC30));
            try
            {
                var list = Field<ListBox>(f, "listBox1");
                Assert.Equal(6, list.Items.Count);
                Assert.Contains("SN30 Pro", list.Items.Cast<string>());
                var icons = Field<Guid[]>(f, "iconGuidList");
                // The unknown pad gets no icon, yet every slot is filled, so one known pad stays
                // listed without an icon.
                Assert.DoesNotContain(PadGuid(3), icons);
                Assert.DoesNotContain(Guid.Empty, icons);
                Assert.Equal(4, new[] { 1, 2, 4, 5, 6 }.Count(n => icons.Contains(PadGuid(n))));
            }
            finally { Stop(f); }
        }

        [Fact]
        public void HotPlug_AddingAndRemovingPadsRescansAndFreesTheSlot()
        {
            var f = Start(Pad(1, SFC30));
            try
            {
                // The array is read once and then watched, which works only because a rescan
                // updates this same array in place.
                var icons = Field<Guid[]>(f, "iconGuidList");
                Pads(Pad(1, SFC30), Pad(2, SN30Pro));
                Assert.True(Until(() => icons[1] == PadGuid(2)));
                Assert.True(Button(f, "icon1Button").Visible);

                Pads(Pad(2, SN30Pro));
                // Removing pad 1 empties slot 0 rather than moving pad 2 down, so focus goes to
                // slot 1, where pad 2 still sits.
                Assert.True(Until(() => icons[0] == Guid.Empty));
                Assert.False(Button(f, "icon0Button").Visible);
                Assert.Equal(1, Field<int>(f, "focusIconIdx"));

                Pads();
                Assert.True(Until(() => icons[1] == Guid.Empty));
                // With no pads left, every mapping button is hidden.
                Assert.False(Mapping(f).Any(b => b.Visible));
            }
            finally { Stop(f); }
        }

        [Fact]
        public void KeyMapping_ClickThenKey_ShowsSavesAndMovesOn_ClearEmpties_RestartReloads()
        {
            var f = Start(Pad(1, SFC30));
            try
            {
                InFront(f);
                // Clicking mapping button 7 (A) focuses that slot, so the next key goes there.
                Click(Mapping(f)[7]);
                Assert.Equal(7, Focus(f));
                Assert.True(Key(f, Keys.J));
                // The Tag holds the key code: Keys.J is 74, the same number saved as BtnASlot, and
                // focus steps on to slot 8.
                Assert.Equal((int)Keys.J, (int)Mapping(f)[7].Tag);
                Assert.Equal(8, Focus(f));
                Assert.Contains("BtnASlot=74", File.ReadAllText(PadIni("SFC30")));

                // Pressing and releasing pad button X (button 3) selects slot 8 the same way,
                // with the buttons redrawn on the window's thread, not the polling thread.
                Click(Mapping(f)[6]);
                var threads = DrawThreads(Mapping(f), () =>
                {
                    // "0001" holds button 3 down; once slot 8 shows pressed, the release that
                    // follows moves focus there.
                    Pads(Pad(1, SFC30, "0001"));
                    Until(() => Status(Mapping(f)[8]) == 1);
                    Pads(Pad(1, SFC30, "0000"));
                    Assert.True(Until(() => Focus(f) == 8));
                });
                // Only the test's own thread, which runs the window's message loop, may have
                // painted the mapping buttons.
                Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, threads);
                Key(f, Keys.K);
                Assert.Equal((int)Keys.K, (int)Mapping(f)[8].Tag);

                // Clear acts on the focused slot 8 (BtnX): its Tag becomes 255 and the file gets
                // -1.
                Click(Mapping(f)[8]);
                Click(Field<ImageButton>(f, "clearButton"));
                Assert.Equal(255, (int)Mapping(f)[8].Tag);
                Assert.Contains("BtnXSlot=-1", File.ReadAllText(PadIni("SFC30")));
            }
            finally { Stop(f); }

            // The reloaded form must show what the ini file saved: J on A, nothing on X.
            f = Restart(Pad(1, SFC30));
            try
            {
                Assert.Equal((int)Keys.J, (int)Mapping(f)[7].Tag);
                Assert.Equal(255, (int)Mapping(f)[8].Tag);
            }
            finally { Stop(f); }
        }

        [Fact]
        public void Background_MappedButtonsBecomeKeyDownAndUp_UnmappedSendNothing()
        {
            var f = Start(Pad(1, SFC30));
            try
            {
                InFront(f);
                Click(Mapping(f)[7]);
                Key(f, Keys.J);
                // With the form no longer in front, pad presses go out as key events, which appear
                // as keybd_event lines on standard output, instead of selecting slots.
                Behind();
                string output = Stdout(() =>
                {
                    Pads(Pad(1, SFC30, "11"));   // A (mapped) and B (not mapped)
                    // Pump gives the polling loop time to see the press before the release.
                    Pump(400);
                    Pads(Pad(1, SFC30, "00"));
                    Pump(400);
                });
                // Only A sends anything: 0x4a is the virtual-key code of J, flags 0x0 is the press
                // and 0x2 (key up) the release; B, still 255, adds no line.
                var keys = output.Split('\n').Where(l => l.StartsWith("keybd_event")).ToList();
                Assert.Equal(2, keys.Count);
                Assert.Contains("vk=0x4a", keys[0]);
                Assert.Contains("flags=0x0", keys[0]);
                Assert.Contains("vk=0x4a", keys[1]);
                Assert.Contains("flags=0x2", keys[1]);
            }
            finally { Stop(f); }
        }

        [Fact]
        public void SeveralPads_IconClickAndInputFromTheOtherPadSwitchFocus()
        {
            var f = Start(Pad(1, SFC30), Pad(2, SN30Pro));
            try
            {
                InFront(f);
                var icons = Field<List<ImageButton>>(f, "IconButtons");
                // Icon order follows enumeration, so pad 1's slot is looked up; with two pads in
                // slots 0 and 1, the other is 1 - pad1.
                int pad1 = Array.IndexOf(Field<Guid[]>(f, "iconGuidList"), PadGuid(1)), pad2 = 1 - pad1;
                Click(icons[pad1]);
                Click(Mapping(f)[7]);
                Key(f, Keys.J);
                Click(icons[pad2]);
                Assert.Equal(pad2, Field<int>(f, "focusIconIdx"));
                // Each pad keeps its own mapping, so pad 2 shows A as unmapped.
                Assert.Equal(255, (int)Mapping(f)[7].Tag);

                // A press on pad 1 while pad 2 has focus moves focus back to pad 1 and shows its J
                // again.
                Pads(Pad(1, SFC30, "1"), Pad(2, SN30Pro));
                Assert.True(Until(() => Field<int>(f, "focusIconIdx") == pad1));
                Assert.Equal((int)Keys.J, (int)Mapping(f)[7].Tag);
            }
            finally { Stop(f); }
        }

        /// <summary>
        /// Runs UpdateXinputData once on a hand-built state, with every axis at the centre value
        /// 32767 and all 24 key codes at 255, and returns its integer result; set adjusts the state
        /// first.
        /// </summary>
        static int KeyValue(Form1 f, Action<JoystickState> set)
        {
            var s = new JoystickState { X = 32767, Y = 32767, Z = 32767, RotationZ = 32767 };
            set(s);
            // 255 is the unmapped code, as Clear shows in the mapping test.
            var keycode = Enumerable.Repeat((byte)255, 24).ToArray();
            return (int)Call(f, "UpdateXinputData", s, new byte[28], 0, 0, keycode, false);
        }

        [Fact]
        public void UpdateXinputData_KeyboardModeBits_ForButtonsHatAndStickThresholds()
        {
            var f = Start();
            try
            {
                // A centred state with nothing pressed yields 0.
                Assert.Equal(0, KeyValue(f, s => { }));
                // bits[i] is what button i alone yields; the zeros at 2, 5 and 12 are buttons that
                // add nothing in this mode.
                int[] bits = { 0x80, 0x40, 0, 0x100, 0x200, 0, 0x400, 0x800, 0x1000, 0x2000, 0x10, 0x20, 0, 0x4000, 0x8000 };
                for (int i = 0; i < bits.Length; i++)
                    Assert.Equal(bits[i], KeyValue(f, s => s.Buttons[i] = true));
                // Hat values are hundredths of a degree: 4500 (45°) gives 0x1|0x8, 22500 (225°)
                // gives 0x2|0x4, and 1000 (10°) yields nothing.
                Assert.Equal(0x9, KeyValue(f, s => s.PointOfViewControllers[0] = 4500));
                Assert.Equal(0x6, KeyValue(f, s => s.PointOfViewControllers[0] = 22500));
                Assert.Equal(0, KeyValue(f, s => s.PointOfViewControllers[0] = 1000));
                // Y at 16382 is far enough below 32767 to count and 16383 is not; on the high side
                // X at 49150 does not count and Y at 49151 does.
                Assert.Equal(0x10000, KeyValue(f, s => s.Y = 16382));
                Assert.Equal(0, KeyValue(f, s => { s.Y = 16383; s.X = 49150; }));
                Assert.Equal(0x20000 | 0x40000, KeyValue(f, s => { s.Y = 49151; s.X = 0; }));
                // Across these five cases every axis is pushed to both ends, and those eight
                // conditions yield the eight bits 0x10000 to 0x800000.
                Assert.Equal(0x80000 | 0x100000 | 0x800000, KeyValue(f, s => { s.X = 65535; s.RotationZ = 0; s.Z = 65535; }));
                Assert.Equal(0x200000 | 0x400000, KeyValue(f, s => { s.RotationZ = 65535; s.Z = 0; }));
            }
            finally { Stop(f); }
        }

        [Fact]
        public void LoadButtonConfig_ReadsTheSavedIni_MissingKeysStayUnmapped()
        {
            var f = Start();
            try
            {
                Directory.CreateDirectory(Path.Combine(ConfigDir, "Ini"));
                File.WriteAllText(PadIni("SFC30"), "[Assignments]\nBtnUPSlot=38\nBtnASlot=-1\nJoyRRIGHTSlot=68\n");
                // A zeroed array shows that absent keys are written as 255, not left at 0.
                var keycode = new byte[24];
                Assert.True((bool)Call(f, "LoadButtonConfig", 0, keycode, "SFC30", PadGuid(1).ToString()));
                // BtnUP fills slot 0 and JoyRRIGHT the last slot, 23; the file's -1 for A comes
                // back as 255, the same as B, which the file lacks.
                Assert.Equal(38, keycode[0]);
                Assert.Equal(255, keycode[7]);
                Assert.Equal(255, keycode[1]);
                Assert.Equal(68, keycode[23]);
            }
            finally { Stop(f); }
        }

        [Fact]
        public void Is8BitdoGamePad_MatchesTheWholeProductPrefixOnly()
        {
            var f = Start();
            try
            {
                // Both accepted strings have eight characters; a seven-character string is
                // rejected, as is an eight-character one that is not a known prefix.
                Assert.True((bool)Call(f, "Is8BitdoGamePad", SFC30));
                Assert.True((bool)Call(f, "Is8BitdoGamePad", "06512dc8"));
                Assert.False((bool)Call(f, "Is8BitdoGamePad", "AB211235"));
                Assert.False((bool)Call(f, "Is8BitdoGamePad", "ab21123"));
            }
            finally { Stop(f); }
        }
    }
}
