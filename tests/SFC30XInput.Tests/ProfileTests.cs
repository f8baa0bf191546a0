/*
 * Covers where key mappings are kept on disk and how they come back: the button layout file that
 * ties physical buttons to slots, profiles saved and loaded through the file dialogs or the tray's
 * Config menus, and CIniFile, which chooses the ini file a pad loads and records that choice.
 * Tests that open a file dialog arm AnswerDialog before the click, because the dialog blocks until
 * a timer fills it in. Files go under ConfigDir in Ini, AutoIni and Layout, and Fresh empties that
 * folder for tests whose outcome depends on which files exist. The CIniFile tests use the class
 * directly, without a form, with device name Pad and guids G and H.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SFC30XInput.Tests.App;

namespace SFC30XInput.Tests
{
    /// <summary>Profiles (save, load, tray Config menus, CIniFile's lookup and records) and the button layout file.</summary>
    public class ProfileTests
    {
        static List<ImageButton> Mapping(Form1 f) => Field<List<ImageButton>>(f, "MappingButtons");
        /// <summary>
        /// Ini holds profiles by name plus Recent.dat; AutoIni holds per-pad copies named
        /// device_guid.ini.
        /// </summary>
        static string Ini(string name) => Path.Combine(ConfigDir, "Ini", name);
        static string AutoIni(string name) => Path.Combine(ConfigDir, "AutoIni", name);
        /// <summary>
        /// Creates the folder first so a test can write into a config tree that Fresh has just
        /// removed.
        /// </summary>
        static void Write(string path, string text) { Directory.CreateDirectory(Path.GetDirectoryName(path)); File.WriteAllText(path, text); }
        static void Fresh() { if (Directory.Exists(ConfigDir)) Directory.Delete(ConfigDir, true); }

        /// <summary>
        /// Answers the next file dialog: a timer finds Mono's dialog form, types the name into its
        /// file-name box and presses Open/Save, as a user would.
        /// </summary>
        static void AnswerDialog(string fileName)
        {
            // The timer must be armed before the click, because the click returns only once the
            // dialog closes; its ticks still run inside the dialog's modal loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The dialog window is matched by its type name, and only once it is visible.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "DialogForm" && x.Visible);
                if (form == null) return;
                // Disposed at once so that a later dialog is not answered too.
                timer.Dispose();
                // The form's owner field leads back to the FileDialog that holds the name box and
                // the Open/Save button.
                var dialog = Field<FileDialog>(form, "owner");
                Field<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
                Field<Button>(dialog, "openSaveButton").PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void Layout_FirstStartWritesDefaults_LaterStartMovesPhysicalButtons()
        {
            var f = Start(Pad(1, SFC30));
            string layout = Path.Combine(ConfigDir, "Layout", "ButtonLayout.ini");
            try
            {
                // The defaults number BtnA as 1 and BtnSELECT as 11; directions such as BtnUP get
                // no line.
                string text = File.ReadAllText(layout);
                Assert.Contains("[ButtonLayout]", text);
                Assert.Contains("BtnA=1", text);
                Assert.Contains("BtnSELECT=11", text);
                Assert.DoesNotContain("BtnUP=", text);
            }
            finally { Stop(f); }

            // Layout numbers are one-based: BtnA=3 puts A on button index 2, which "001" presses.
            File.WriteAllText(layout, File.ReadAllText(layout).Replace("BtnA=1", "BtnA=3"));
            f = Restart(Pad(1, SFC30));
            try
            {
                InFront(f);
                Pads(Pad(1, SFC30, "001"));   // physical button 2 now acts as A (slot 7)
                Assert.True(Until(() => Field<int>(Mapping(f)[7], "status") == 1));
            }
            finally { Stop(f); }
        }

        [Fact]
        public void SaveButton_DialogInConfigIni_WritesThePadsProfile()
        {
            var f = Start(Pad(1, SFC30));
            try
            {
                InFront(f);
                Click(Mapping(f)[7]);
                Key(f, Keys.J);
                AnswerDialog("Mine.ini");   // a bare name lands in the folder the dialog opened in
                Click(Button(f, "saveButton"));
                // Saving writes the focused pad's current mapping: J (74) on A.
                Assert.True(File.Exists(Ini("Mine.ini")));
                Assert.Contains("BtnASlot=74", File.ReadAllText(Ini("Mine.ini")));
            }
            finally { Stop(f); }
        }

        [Fact]
        public void LoadButton_DialogLoadsAProfileAndTheMappingButtonsShowItsKeys()
        {
            var f = Start(Pad(1, SFC30));
            try
            {
                // Slot 7 is A, 6 is B and 8 is X; 65 and 66 are Keys.A and Keys.B.
                Write(Ini("Arrows.ini"), "[Assignments]\nBtnASlot=65\nBtnBSlot=66\nBtnXSlot=16\n");
                AnswerDialog("Arrows.ini");
                Click(Button(f, "loadButton"));
                Assert.Equal(65, (int)Mapping(f)[7].Tag);
                Assert.Equal(66, (int)Mapping(f)[6].Tag);
                // Shift (16) has pressed and focused pictures of its own, as A has.
                Color Px(Image i) => ((Bitmap)i).GetPixel(0, 0);
                Assert.Equal(Px(Mapping(f)[7].ButtonImagePress), Px(Mapping(f)[8].ButtonImagePress));
                Assert.Equal(Px(Mapping(f)[7].ButtonImageFocus), Px(Mapping(f)[8].ButtonImageFocus));
                // The stored key codes for the pad change as well, not only the buttons' Tags.
                Assert.Equal(65, ((byte[])Call(f, "GetKeycodeFromGuid", PadGuid(1)))[7]);
            }
            finally { Stop(f); }
        }

        [Fact]
        public void TrayConfigMenus_ListIniFilesPerSlot_ChoosingOneLoadsItIntoThatSlot()
        {
            // Fresh first, so the menus list exactly the files written here.
            Fresh();
            Write(Ini("SFC30.ini"), "[Assignments]\nBtnASlot=74\n");
            Write(Ini("Arrows.ini"), "[Assignments]\nBtnASlot=65\n");
            Write(Ini("notes.txt"), "x");
            // Restart, so the form reads these files as it starts.
            var f = Restart(Pad(1, SFC30), Pad(2, SN30Pro));
            try
            {
                // One Config menu per icon slot.
                var menus = new[] { "Config1", "Config2", "Config3", "Config4" }.Select(n => Field<ToolStripMenuItem>(f, n)).ToArray();
                int sfc = Array.IndexOf(Field<Guid[]>(f, "iconGuidList"), PadGuid(1)), sn30 = 1 - sfc;
                // The right click on the tray icon, as Windows reports it (Clicks 0).
                Call(f, "notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Right, 0, 0, 0, 0));
                // Only the two slots that hold pads are enabled.
                Assert.Equal(new[] { true, true, false, false }, menus.Select(m => m.Enabled));
                var items = menus[sfc].DropDownItems.Cast<ToolStripMenuItem>().ToList();
                // notes.txt is left out, so only .ini files are listed; sorting removes any
                // dependence on directory order.
                Assert.Equal(new[] { "Arrows.ini", "SFC30.ini" }, items.Select(i => i.Text).OrderBy(t => t));
                // SFC30.ini is ticked because the SFC30 pad loaded it by its device name.
                Assert.True(items.Single(i => i.Text == "SFC30.ini").Checked);
                Assert.False(items.Single(i => i.Text == "Arrows.ini").Checked);

                // Choosing from the SN30 slot's menu loads into pad 2 only; pad 1 keeps J (74).
                menus[sn30].DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Arrows.ini").PerformClick();
                Assert.Equal(65, ((byte[])Call(f, "GetKeycodeFromGuid", PadGuid(2)))[7]);
                Assert.Equal(74, ((byte[])Call(f, "GetKeycodeFromGuid", PadGuid(1)))[7]);

                Field<bool[]>(f, "xinput_mode")[sn30] = true;   // a slot in XInput mode gets no profiles
                Call(f, "notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Right, 0, 0, 0, 0));
                Assert.False(menus[sn30].Enabled);
                Field<bool[]>(f, "xinput_mode")[sn30] = false;
            }
            finally { Stop(f); }
        }

        [Fact]
        public void LoadedProfile_ComesBackForThatPadAfterRestart()
        {
            var f = Start(Pad(1, SFC30));
            try
            {
                Write(Ini("Arrows.ini"), "[Assignments]\nBtnASlot=65\n");
                // OnLoadIni loads into icon slot 0 and copies the profile to the pad's AutoIni
                // file.
                Call(f, "OnLoadIni", 0, Ini("Arrows.ini"));
            }
            finally { Stop(f); }

            // Checked after Stop, so this is what stays on disk once the form is gone.
            Assert.Contains("BtnASlot=65", File.ReadAllText(AutoIni("SFC30_" + PadGuid(1) + ".ini")));
            // The restarted form picks the AutoIni copy for the same guid and shows 65 on A.
            f = Restart(Pad(1, SFC30));
            try { Assert.Equal(65, (int)Mapping(f)[7].Tag); }
            finally { Stop(f); }
        }

        [Fact]
        public void CIniFile_LoadByNameAndGuid_RecentEntryThenAutoIniThenDeviceName()
        {
            Fresh();
            // Load returns x from whichever file LoadIniFile picked for device Pad and guid G, or
            // 0 when nothing loads.
            int Load() { var ini = new CIniFile(); return ini.LoadIniFile("Pad", "G") ? ini.GetInt("[A]", "x") : 0; }
            Write(Ini("Pad.ini"), "[A]\nx=1\n");
            // Recent.dat holds one section per device name with guid=file lines; here the section
            // is empty.
            Write(Ini("Recent.dat"), "[Pad]\n");
            Assert.Equal(1, Load());                        // only the device-name file
            Write(AutoIni("Pad_G.ini"), "[A]\nx=2\n");
            Write(Ini("Recent.dat"), "[Pad]\nOther=Pad.ini\n");
            Assert.Equal(2, Load());                        // the guid copy beats it; another guid's entry does not count
            Write(Ini("Recent.dat"), "[Pad]\nG=Mine.ini\n");
            Assert.Equal(2, Load());                        // an entry naming a missing file falls through
            Write(Ini("Mine.ini"), "[A]\nx=3\n");
            var recent = new CIniFile();
            Assert.True(recent.LoadIniFile("Pad", "G"));
            Assert.Equal(3, recent.GetInt("[A]", "x"));     // the recorded file beats both
            // m_RecentIniFileName keeps the bare file name as written in Recent.dat.
            Assert.Equal("Mine.ini", recent.m_RecentIniFileName);
        }

        [Fact]
        public void CIniFile_LoadByNameAndGuid_WritesRecentDatAndAutoIniRecords()
        {
            Fresh();
            // With no file at all the load fails but still creates Recent.dat.
            Assert.False(new CIniFile().LoadIniFile("Pad", "G"));
            Assert.Equal("[Pad]", File.ReadAllText(Ini("Recent.dat")).Trim('\uFEFF', '\n'));   // section only, nothing recorded yet

            Write(Ini("Pad.ini"), "[A]\nx=1\n");
            var ini = new CIniFile();
            // Loading the device-name file records it for guid G and copies it to AutoIni as
            // Pad_G.ini.
            Assert.True(ini.LoadIniFile("Pad", "G"));
            Assert.Contains("G=Pad.ini", File.ReadAllText(Ini("Recent.dat")));
            Assert.Contains("x=1", File.ReadAllText(AutoIni("Pad_G.ini")));

            // A profile loaded afterwards is copied to the guid and device-name files and recorded
            // for the pad, keeping what a second pad recorded meanwhile; a change then writes
            // through to them.
            Assert.True(new CIniFile().LoadIniFile("Pad", "H"));
            Write(Ini("Other.ini"), "[A]\nx=5\n");
            // The one-argument overload loads by path on an instance that already knows device Pad
            // and guid G, which decides where the copies and the record go.
            Assert.True(ini.LoadIniFile(Ini("Other.ini")));
            Assert.Contains("G=Other.ini", File.ReadAllText(Ini("Recent.dat")));
            Assert.Contains("H=Pad.ini", File.ReadAllText(Ini("Recent.dat")));
            Assert.Contains("x=5", File.ReadAllText(AutoIni("Pad_G.ini")));
            Assert.Contains("x=5", File.ReadAllText(Ini("Pad.ini")));
            // SetInt writes to the loaded file and to its AutoIni copy.
            ini.SetInt("[A]", "y", 7);
            Assert.Contains("y=7", File.ReadAllText(AutoIni("Pad_G.ini")));
            Assert.Contains("y=7", File.ReadAllText(Ini("Other.ini")));
        }
    }
}
