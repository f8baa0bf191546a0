/*
 * A borderless Windows Forms window that finds gamepads and joysticks through DirectInput, keeps
 * up to four recognized ones, and manages their button mapping and their channels on an emulated
 * Xbox 360 bus. The constructor sets up the drawing style and the DirectInput and bus objects,
 * builds the designer controls, and then runs Init, RefreshDevice and the app-check timer in that
 * order. RefreshDevice adds each newly seen recognized device to deviceGuidList and starts it.
 * StopController(object) reverses this for one device, freeing its bus channel, icon slot and
 * table entry, and closes the bus once no channel is busy. The four-slot arrays are shared by
 * index across these paths, and mouse handlers drag the window while region helpers round its
 * outline.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Text;
using SharpDX.DirectInput;
using DS4Windows;
using SFC30XInput.Properties;

namespace SFC30XInput
{
    public partial class Form1 : Form
    {
        //// WINAPI
        [DllImport("USER32.DLL")]
        public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);
        /// <summary>
        /// Win32 MapVirtualKey translates between virtual-key codes and hardware scan codes, with
        /// the direction chosen by uMapType.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "MapVirtualKey")]
        public static extern int MapVirtualKey(uint Ucode, uint uMapType);

        /// <summary>
        /// Returns the handle of the top-level window the user is currently working in, or zero
        /// when there is none.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll",
         CharSet = System.Runtime.InteropServices.CharSet.Auto,
         ExactSpelling = true)]
        public static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// WM_DEVICECHANGE is the Win32 device-notification message, and the DBT_* values below are
        /// the standard event codes it carries in wParam.
        /// </summary>
        public const int WM_DEVICECHANGE = 0x219;
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_CONFIGCHANGECANCELED = 0x19;
        public const int DBT_CONFIGCHANGED = 0x18;
        public const int DBT_CUSTOMEVENT = 0x8006;
        public const int DBT_DEVICEQUERYREMOVE = 0x8001;
        public const int DBT_DEVICEQUERYREMOVEFAILED = 0x8002;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        public const int DBT_DEVICEREMOVEPENDING = 0x8003;
        public const int DBT_DEVICETYPESPECIFIC = 0x8005;
        public const int DBT_DEVNODES_CHANGED = 0x0007;
        public const int DBT_QUERYCHANGECONFIG = 0x17;
        public const int DBT_USERDEFINED = 0xFFFF;

        private System.ComponentModel.IContainer components = null;
        private ListBox listBox1;
        private Button exitButton;
        private Button Test;
        private ImageButton icon0Button;
        private ImageButton icon1Button;
        private ImageButton icon2Button;
        private ImageButton icon3Button;
        private ImageButton upButton;
        private ImageButton downButton;
        private ImageButton leftButton;
        private ImageButton rightButton;
        private ImageButton selectButton;
        private ImageButton startButton;
        private ImageButton bButton;
        private ImageButton aButton;
        private ImageButton xButton;
        private ImageButton yButton;
        private ImageButton l1Button;
        private ImageButton r1Button;
        private ImageButton l2Button;
        private ImageButton r2Button;
        private ImageButton l3Button;
        private ImageButton r3Button;
        private ImageButton upButton_JoyL;
        private ImageButton downButton_JoyL;
        private ImageButton leftButton_JoyL;
        private ImageButton rightButton_JoyL;
        private ImageButton upButton_JoyR;
        private ImageButton downButton_JoyR;
        private ImageButton leftButton_JoyR;
        private ImageButton rightButton_JoyR;
        private ImageButton upButton_xinput;
        private ImageButton downButton_xinput;
        private ImageButton leftButton_xinput;
        private ImageButton rightButton_xinput;
        private ImageButton selectButton_xinput;
        private ImageButton startButton_xinput;
        private ImageButton bButton_xinput;
        private ImageButton aButton_xinput;
        private ImageButton xButton_xinput;
        private ImageButton yButton_xinput;
        private ImageButton l1Button_xinput;
        private ImageButton r1Button_xinput;
        private ImageButton l2Button_xinput;
        private ImageButton r2Button_xinput;
        private ImageButton joyLButton_xinput;
        private ImageButton joyRButton_xinput;
        private ImageButton keyboardButton;
        private ImageButton xinputButton;
        private ImageButton swapabxyButton;
        private ImageButton swapdpadButton;
        private ImageButton loadButton;
        private ImageButton saveButton;
        private ImageButton clearButton;
        private ImageButton aboutButton;
        private ImageButton closeButton;
        private ImageButton minButton;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip NotifyMenu;
        private ToolStripMenuItem Exit;
        private ToolStripMenuItem Config1;
        private ContextMenuStrip HelpMenu;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem Config2;
        private ToolStripMenuItem Config3;
        private ToolStripMenuItem Config4;
        private ToolStripMenuItem fCiniToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem_PowerMode;
        private ToolStripMenuItem fC30ProNES30ProToolStripMenuItem;
        private ToolStripMenuItem fCArcadeJoystickToolStripMenuItem;
        private ToolStripMenuItem fC30NES30SFC30SNES30ZEROToolStripMenuItem;
        private Button InstallDriverButton;
        private Panel panel1;
        private Label label1;

        /// <summary>
        /// Shared DirectInput instance used by RefreshDevice and refresh_controllers to enumerate
        /// gamepad and joystick devices.
        /// </summary>
        private DirectInput directInput;
        private X360Device x360Bus;	// Virtual Xbox 360 bus device

        /// <summary>
        /// Per-slot flag, one for each of the four slots, and Init sets every entry to true.
        /// </summary>
        private bool[] xinput_as_360_buttons = new bool[4];
        private bool[] swap_joy_hatSwitch = new bool[4];
        byte[] Rumble = new byte[8];

        private Image _formBkg = global::SFC30XInput.Properties.Resources.MainBg;
        private Image _formBkg2 = global::SFC30XInput.Properties.Resources.MainBgConnected;
        private Image _XinputBg = global::SFC30XInput.Properties.Resources.XinputBg;
        private List<string> ButtonName = new List<string>();
        private List<ImageButton> Xbox360Buttons = new List<ImageButton>();
        private List<ImageButton> IconButtons = new List<ImageButton>();
        /// <summary>
        /// Joysticks in use; StopController removes each one from this list before disposing it.
        /// </summary>
        private List<Joystick> joystickList = new List<Joystick>();
        /// <summary>
        /// Started devices, keyed by DirectInput instance GUID, with the first eight characters of
        /// the product GUID as the value. RefreshDevice adds no new devices once this holds four
        /// entries.
        /// </summary>
        private Hashtable deviceGuidList = new Hashtable();


        /// <summary>
        /// One entry per mapping slot, 24 in all, in the same order as ButtonName, MappingButtons
        /// and AssignmentsItem.
        /// </summary>
        private int[] LayoutIndexList = new int[24];
        private bool LayoutIndexListValid;

        /// <summary>
        /// Snapshot of every enumerated device, cleared and rebuilt on each RefreshDevice call and
        /// then compared against deviceGuidList.
        /// </summary>
        private Hashtable deviceGuidListLast = new Hashtable();

        /// <summary>
        /// Keyed by the same eight-character product-GUID prefix that RefreshDevice extracts.
        /// Several keys share one value, and each key appears only once.
        /// </summary>
        private Hashtable deviceIconList = new Hashtable();

        /// <summary>
        /// Display names under the same keys as deviceIconList.
        /// </summary>
        private Hashtable deviceNameList = new Hashtable();

        private Hashtable keycodeList = new Hashtable();
        /// <summary>
        /// Instance GUID that occupies each of the four icon buttons. Guid.Empty marks a free slot,
        /// and StopController writes it back when a device leaves.
        /// </summary>
        private Guid[] iconGuidList = new Guid[4];

        CIniFile[] IniList = new CIniFile[4];
        public const int DELAY1 = 80;
        /// <summary>
        /// Per-slot emulated-controller state. A chan of -1 means no bus channel is assigned, and
        /// xinput_plugged tracks whether the channel is currently plugged on the bus.
        /// </summary>
        private X360Dev[] X360DevList = new X360Dev[4];
        /// <summary>
        /// Busy flag for each of the four bus channels, all false after Init.
        /// </summary>
        private bool[] X360BusChanStatusList = new bool[4];
        /// <summary>
        /// True while x360Bus is open. StopController uses it so the bus is closed only once, after
        /// the last busy channel is released.
        /// </summary>
        private bool xbus_opened;

        private Icon ico = Resources.XPad;
        private object removeDevKey;
        /// <summary>
        /// When true, both StopController overloads skip their unplug calls on the bus.
        /// </summary>
        private bool IsForceExit = false;

        /// <summary>
        /// Captured while the constructor runs, so it refers to the thread that created the form.
        /// </summary>
        private SynchronizationContext mainThreadSynContext;

        private
        bool MoveFormEnable = false;
        /// <summary>
        /// Negated client position of the press, added to the screen cursor position so the grabbed
        /// point stays under the pointer.
        /// </summary>
        Point mouse_offset;

        private string exepath;
        private string ConfigPath;
        private string IniPath;
        private string AutoIniPath;
        private string LayoutPath;

        Point LocationJoyL = new Point(0, 0);
        Point LocationJoyR = new Point(0, 0);
        int JoyL_X = 0, JoyL_Y = 0;
        int JoyR_X  = -1, JoyR_Y = -1;

        IntPtr Form_Handle;
        System.Timers.Timer CheckTimer;

        string CurrentProcessID;

        System.Text.StringBuilder sb = new StringBuilder(50);

        private int[] defaultLayout = new int[]{
            0,
            0,
            0,
            0,
            11,
            12,
            2,
            1,
            4,
            5,
            7,
            8,
            9,
            10,
            14,
            15,

        };


        /// <summary>
        /// Order matters here. directInput and x360Bus are created before Init because Init calls
        /// ForceUnplugXbox360EmulatedController. InitializeComponent runs before Init because Init
        /// copies the designer-created buttons into lists, and RefreshDevice needs the tables that
        /// Init builds.
        /// </summary>
        public Form1(string processID)
        {
            // Double buffering with painting done in WM_PAINT removes background-erase flicker,
            // and ResizeRedraw repaints the whole client area on resize.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            UpdateStyles();
            CurrentProcessID = processID;

            // With no border the system gives no title bar to drag, so the MouseDown, MouseMove
            // and MouseUp handlers move the window instead.
            FormBorderStyle = FormBorderStyle.None;
            Icon = ico;
            directInput = new DirectInput();
            x360Bus = new X360Device();
            xbus_opened = false;
            InitializeComponent();

            Init();
            RefreshDevice();
            StartCheckAppTimer();
        }

        /// <summary>
        /// Builds every lookup table and per-slot default, ensures the config folders exist, loads
        /// or writes the button layout, and finally clears leftover emulated controllers from the
        /// bus.
        /// </summary>
        void Init()
        {
            LayoutIndexListValid = false;
            // Reading Handle forces the native window to be created if it does not exist yet, so
            // later code has a valid handle.
            Form_Handle = Handle;

            focusControllerGuid = Guid.Empty;
            mainThreadSynContext = SynchronizationContext.Current;
            exepath = Application.StartupPath;
            // All four folders sit under the executable's Config directory, and CheckDirectory
            // creates them before the layout file is checked below.
            ConfigPath = exepath + "\\Config\\";
            IniPath = exepath + "\\Config\\\\Ini\\";
            AutoIniPath = exepath + "\\Config\\\\AutoIni\\";
            LayoutPath = exepath + "\\Config\\\\Layout\\";
            CheckDirectory();



            for (int id = 0; id < 4; id++)
            {
                // Every slot starts outside xinput mode, which StopController checks before it
                // unplugs anything from the bus.
                xinput_mode[id] = false;
                xinput_as_360_buttons[id] = true;
            }

            for (int id = 0; id < 4; id++)
            {
                IniList[id] = new CIniFile();
            }

            for (int id = 0; id < 4; id++)
            {
                iconGuidList[id] = Guid.Empty;
            }
            // A chan of -1 tells StopController that the slot holds no bus channel.
            for (int i = 0; i < 4; i++)
            {
                X360DevList[i] = new X360Dev();
                X360DevList[i].chan = -1;
                X360DevList[i].xinput_plugged = false;
            }

            for (int i = 0; i < 4; i++)
            {
                X360BusChanStatusList[i] = false;
            }

            // Every slot starts at -1, and LayoutIndexListValid stays false until a layout is loaded.
            for(int i = 0; i < LayoutIndexList.Length; i++)
            {
                LayoutIndexList[i] = -1;
            }

            // Keys are the first eight characters of a product GUID string, as taken in
            // RefreshDevice. Hashtable.Add throws on a duplicate key, so a key added twice here
            // would make Init fail.
            deviceIconList.Add("ab111235", 0x30000 | 0x0002);
            deviceIconList.Add("ab121235", 0x30000 | 0x0004);
            deviceIconList.Add("ab211235", 0x30000 | 0x0006);
            deviceIconList.Add("ab201235", 0x30000 | 0x0008);
            deviceIconList.Add("90001002", 0x30000 | 0x000A);
            deviceIconList.Add("90002002", 0x30000 | 0x000C);
            deviceIconList.Add("10028000", 0x30000 | 0x000E);
            deviceIconList.Add("90001012", 0x30000 | 0x0010);

            deviceIconList.Add("00092810", 0x30000 | 0x0002);
            deviceIconList.Add("00092820", 0x30000 | 0x0004);
            deviceIconList.Add("00093810", 0x30000 | 0x000A);
            deviceIconList.Add("00093820", 0x30000 | 0x000C);
            deviceIconList.Add("323205a0", 0x30000 | 0x0000);
            deviceIconList.Add("00091080", 0x30000 | 0x000E);
            deviceIconList.Add("00093830", 0x30000 | 0x0010);

            // NEW device GUID
            deviceIconList.Add("ab112dc8", 0x30000 | 0x0002);
            deviceIconList.Add("ab122dc8", 0x30000 | 0x0004);
            deviceIconList.Add("ab212dc8", 0x30000 | 0x0006);
            deviceIconList.Add("ab202dc8", 0x30000 | 0x0008);
            deviceIconList.Add("90002dc8", 0x30000 | 0x000A);
            deviceIconList.Add("90012dc8", 0x30000 | 0x000C);
            deviceIconList.Add("10022dc8", 0x30000 | 0x000E);
            deviceIconList.Add("90022dc8", 0x30000 | 0x0010);

            deviceIconList.Add("28102dc8", 0x30000 | 0x0002);
            deviceIconList.Add("28202dc8", 0x30000 | 0x0004);
            deviceIconList.Add("38102dc8", 0x30000 | 0x000A);
            deviceIconList.Add("38202dc8", 0x30000 | 0x000C);
            deviceIconList.Add("32322dc8", 0x30000 | 0x0000);
            deviceIconList.Add("10802dc8", 0x30000 | 0x000E);
            deviceIconList.Add("38302dc8", 0x30000 | 0x0010);


            // Each key here mirrors one in deviceIconList, so the icon and the display name can be
            // looked up with the same prefix.
            deviceNameList.Add("ab111235", "FC30");
            deviceNameList.Add("ab121235", "NES30");
            deviceNameList.Add("ab211235", "SFC30");
            deviceNameList.Add("ab201235", "SNES30");
            deviceNameList.Add("90001002", "FC30Pro");
            deviceNameList.Add("90002002", "NES30Pro");
            deviceNameList.Add("10028000", "FCArcadeJS");
            deviceNameList.Add("90001012", "N64");

            deviceNameList.Add("00092810", "FC30");
            deviceNameList.Add("00092820", "NES30");
            deviceNameList.Add("00093810", "FC30Pro");
            deviceNameList.Add("00093820", "NES30Pro");
            deviceNameList.Add("323205a0", "ZERO");
            deviceNameList.Add("00091080", "FCArcadeJS");
            deviceNameList.Add("00093830", "N64");

            // NEW device GUID UUID
            deviceNameList.Add("ab112dc8", "FC30");
            deviceNameList.Add("ab122dc8", "NES30");
            deviceNameList.Add("ab212dc8", "SFC30");
            deviceNameList.Add("ab202dc8", "SNES30");
            deviceNameList.Add("90002dc8", "FC30Pro");
            deviceNameList.Add("90012dc8", "NES30Pro");
            deviceNameList.Add("10022dc8", "FCArcadeJS");
            deviceNameList.Add("90022dc8", "N64");

            deviceNameList.Add("28102dc8", "FC30");
            deviceNameList.Add("28202dc8", "NES30");
            deviceNameList.Add("38102dc8", "FC30Pro");
            deviceNameList.Add("38202dc8", "NES30Pro");
            deviceNameList.Add("32322dc8", "ZERO");
            deviceNameList.Add("10802dc8", "FCArcadeJS");
            deviceNameList.Add("38302dc8", "N64");


            deviceIconList.Add("61012dc8", 0x30000 | 0x0012);// SN30Pro
            deviceNameList.Add("61012dc8", "SN30Pro");

            deviceIconList.Add("61002dc8", 0x30000 | 0x0014);// SF30Pro
            deviceNameList.Add("61002dc8", "SF30Pro");

            deviceIconList.Add("60012dc8", 0x30000 | 0x0012);// SN30Pro    
            deviceNameList.Add("60012dc8", "SN30Pro");

            deviceIconList.Add("60002dc8", 0x30000 | 0x0014);// SF30Pro
            deviceNameList.Add("60002dc8", "SF30Pro");

            deviceIconList.Add("31002dc8", 0x30000 | 0x0016);// USB Adapter
            deviceNameList.Add("31002dc8", "USB Adapter");

            deviceIconList.Add("90152dc8", 0x30000 | 0x0018);// N30Pro 2
            deviceNameList.Add("90152dc8", "N30Pro 2");
            deviceIconList.Add("28652dc8", 0x30000 | 0x0018);// N30Pro 2
            deviceNameList.Add("28652dc8", "N30Pro 2");
            deviceIconList.Add("10032dc8", 0x30000 | 0x001A);// NES30 Arcade
            deviceNameList.Add("10032dc8", "NES30 Arcade");
            deviceIconList.Add("10812dc8", 0x30000 | 0x001A);// NES30 Arcade
            deviceNameList.Add("10812dc8", "NES30 Arcade");
            deviceIconList.Add("50062dc8", 0x30000 | 0x001C);// M30
            deviceNameList.Add("50062dc8", "M30");
            deviceIconList.Add("06512dc8", 0x30000 | 0x001C);// M30
            deviceNameList.Add("06512dc8", "M30");


            // Creates 24 empty entries (4 plus 20), so indexes 0 to 23 exist before they are
            // assigned. Each index names the same control as that index in MappingButtons and
            // AssignmentsItem.
            for (int i = 0; i < 4; i++)
                ButtonName.Add("");

            for (int i = 0; i < 20; i++)
                ButtonName.Add("");

            ButtonName[0] = "UP";
            ButtonName[1] = "DOWN";
            ButtonName[2] = "LEFT";
            ButtonName[3] = "RIGHT";

            ButtonName[4] = "SELECT";
            ButtonName[5] = "START";

            ButtonName[6] = "B";
            ButtonName[7] = "A";
            ButtonName[8] = "X";
            ButtonName[9] = "Y";

            ButtonName[10] = "L";
            ButtonName[11] = "R";
            ButtonName[12] = "L2";
            ButtonName[13] = "R2";

            ButtonName[14] = "L3";
            ButtonName[15] = "R3";

            ButtonName[16] = "JOYL UP";
            ButtonName[17] = "JOYL DOWN";
            ButtonName[18] = "JOYL LEFT";
            ButtonName[19] = "JOYL RIGHT";

            ButtonName[20] = "JoyR UP";
            ButtonName[21] = "JoyR DOWN";
            ButtonName[22] = "JoyR LEFT";
            ButtonName[23] = "JoyR RIGHT";

            // Four icon buttons, with index i standing for iconGuidList[i].
            IconButtons.Add(icon0Button);
            IconButtons.Add(icon1Button);
            IconButtons.Add(icon2Button);
            IconButtons.Add(icon3Button);

            // The order must match ButtonName. Form1_Click relies on indexes 14 and 15 being the
            // L3 and R3 buttons.
            MappingButtons.Add(upButton);
            MappingButtons.Add(downButton);
            MappingButtons.Add(leftButton);
            MappingButtons.Add(rightButton);
            MappingButtons.Add(selectButton);
            MappingButtons.Add(startButton);
            MappingButtons.Add(bButton);
            MappingButtons.Add(aButton);

            MappingButtons.Add(xButton);
            MappingButtons.Add(yButton);
            MappingButtons.Add(l1Button);
            MappingButtons.Add(r1Button);
            MappingButtons.Add(l2Button);
            MappingButtons.Add(r2Button);
            MappingButtons.Add(l3Button);
            MappingButtons.Add(r3Button);

            // add JOYL JOYR
            MappingButtons.Add(upButton_JoyL);
            MappingButtons.Add(downButton_JoyL);
            MappingButtons.Add(leftButton_JoyL);
            MappingButtons.Add(rightButton_JoyL);
            MappingButtons.Add(upButton_JoyR);
            MappingButtons.Add(downButton_JoyR);
            MappingButtons.Add(leftButton_JoyR);
            MappingButtons.Add(rightButton_JoyR);


            // Sixteen Xbox 360 targets, in the same order as the first sixteen mapping buttons.
            Xbox360Buttons.Add(upButton_xinput);
            Xbox360Buttons.Add(downButton_xinput);
            Xbox360Buttons.Add(leftButton_xinput);
            Xbox360Buttons.Add(rightButton_xinput);
            Xbox360Buttons.Add(selectButton_xinput);
            Xbox360Buttons.Add(startButton_xinput);
            Xbox360Buttons.Add(bButton_xinput);
            Xbox360Buttons.Add(aButton_xinput);
            Xbox360Buttons.Add(xButton_xinput);
            Xbox360Buttons.Add(yButton_xinput);
            Xbox360Buttons.Add(l1Button_xinput);
            Xbox360Buttons.Add(r1Button_xinput);
            Xbox360Buttons.Add(l2Button_xinput);
            Xbox360Buttons.Add(r2Button_xinput);
            Xbox360Buttons.Add(joyLButton_xinput);
            Xbox360Buttons.Add(joyRButton_xinput);

            // Twenty-four slot names in the same order as ButtonName and MappingButtons.
            AssignmentsItem.Add("BtnUPSlot");
            AssignmentsItem.Add("BtnDOWNSlot");
            AssignmentsItem.Add("BtnLEFTSlot");
            AssignmentsItem.Add("BtnRIGHTSlot");
            AssignmentsItem.Add("BtnSELECTSlot");
            AssignmentsItem.Add("BtnSTARTSlot");
            AssignmentsItem.Add("BtnBSlot");
            AssignmentsItem.Add("BtnASlot");
            AssignmentsItem.Add("BtnXSlot");
            AssignmentsItem.Add("BtnYSlot");
            AssignmentsItem.Add("BtnLSlot");
            AssignmentsItem.Add("BtnRSlot");
            AssignmentsItem.Add("BtnL2Slot");
            AssignmentsItem.Add("BtnR2Slot");
            AssignmentsItem.Add("BtnL3Slot");
            AssignmentsItem.Add("BtnR3Slot");

            AssignmentsItem.Add("JoyLUPSlot");
            AssignmentsItem.Add("JoyLDOWNSlot");
            AssignmentsItem.Add("JoyLLEFTSlot");
            AssignmentsItem.Add("JoyLRIGHTSlot");
            AssignmentsItem.Add("JoyRUPSlot");
            AssignmentsItem.Add("JoyRDOWNSlot");
            AssignmentsItem.Add("JoyRLEFTSlot");
            AssignmentsItem.Add("JoyRRIGHTSlot");

            // Functions stay disabled until a device connects, and StopController disables them
            // again when the last device leaves.
            EnableFunctionButton(false);
            EnableSwitchModeMenuItem(false);

            // Load previous saved button layout
            if (!File.Exists(LayoutPath + "ButtonLayout.ini"))
            {
                OnSaveDefaultButtonLayout();

            }
            else
            {
                OnLoadButtonLayout();
            }

            // Runs one full open, start, unplug-all, stop and close cycle, so no emulated
            // controller from an earlier run stays plugged. The bus is left closed, which matches
            // xbus_opened being false.
            ForceUnplugXbox360EmulatedController();
        }



        /// <summary>
        /// Creates each folder only when it is absent. Directory.CreateDirectory also creates any
        /// missing parent folders.
        /// </summary>
        void CheckDirectory()
        {
            if (!Directory.Exists(ConfigPath))
            {
                Directory.CreateDirectory(ConfigPath);
            }
            if (!Directory.Exists(IniPath))
            {
                Directory.CreateDirectory(IniPath);
            }
            if (!Directory.Exists(AutoIniPath))
            {
                Directory.CreateDirectory(AutoIniPath);
            }
            if (!Directory.Exists(LayoutPath))
            {
                Directory.CreateDirectory(LayoutPath);
            }


        }

        /// <summary>
        /// Fills the list box, selects the first entry if there is one, and centres the window in
        /// the working area. For example, a 1920x1040 working area with an 800x600 form gives a
        /// location of (560, 220).
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            refresh_controllers();
            if (listBox1.Items.Count > 0)
            {
                listBox1.SelectedIndex = 0;
            }

            // To Adjust the location of the start..
            Point loc = new Point();
            loc.X = (SystemInformation.WorkingArea.Width - this.Size.Width) / 2;
            loc.Y = (SystemInformation.WorkingArea.Height - this.Size.Height) / 2;
            this.Location = loc;
        }


        private void Form1_Paint(Object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Clips the window to a rounded rectangle, so pixels and clicks outside the curved corners
        /// no longer belong to the form.
        /// </summary>
        public void SetWindowRegion(int width, int height)
        {
            System.Drawing.Drawing2D.GraphicsPath FormPath = new System.Drawing.Drawing2D.GraphicsPath();
            Rectangle rect = new Rectangle(0, 0, width, height);
            FormPath = GetRoundedRectPath(rect, 8);
            this.Region = new Region(FormPath);
        }

        /// <summary>
        /// Each corner arc is drawn inside a square whose side equals radius. With a 400x300
        /// rectangle and radius 8, the arc squares sit at (0,0), (392,0), (392,292) and (0,292).
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;

            Size size = new Size(diameter, diameter);

            Rectangle arc = new Rectangle(rect.Location, size);

            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            //
            // top left arc
            //
            path.AddArc(arc, 180, 90);

            //
            // top right arc
            //
            arc.X = rect.Right - diameter;
            // GraphicsPath joins consecutive arcs with straight lines, so the top edge runs from
            // the end of the first arc to the start of this one.
            path.AddArc(arc, 270, 90);

            //
            // bottom right arc
            //
            arc.Y = rect.Bottom - diameter;
            // Moving only Y keeps X at the right edge, which places this arc in the bottom-right
            // corner.
            path.AddArc(arc, 0, 90);

            //
            // bottom left arc
            //
            arc.X = rect.Left;
            // Moving X back to the left edge while Y stays at the bottom places the last arc in
            // the bottom-left corner.
            path.AddArc(arc, 90, 90);

            // Closing the figure draws the left edge from the bottom-left arc back to the start of
            // the first arc.
            path.CloseFigure();
            return path;
        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            MoveFormEnable = false;
        }

        /// <summary>
        /// The new location is the cursor's screen position plus the negated press offset. For
        /// example, a press at client (30,10) with the cursor at screen (500,400) puts the form at
        /// (470,390).
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (MoveFormEnable && e.Button == MouseButtons.Left)
            {
                Point mousepos = Control.MousePosition;
                mousepos.Offset(mouse_offset.X, mouse_offset.Y);
                Location = mousepos;
            }
        }

        /// <summary>
        /// Any mouse button arms the drag, but MouseMove moves the window only while the left
        /// button is held.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            var relativeMousePosition = e.Location;

            MoveFormEnable = true;
            mouse_offset = new Point(-relativeMousePosition.X, -relativeMousePosition.Y);
        }

        /// <summary>
        /// Clicking the bare form cancels a pending mapping selection. L3 and R3, at indexes 14 and
        /// 15, also restore the matching stick image, and key_cnt is reset so the next key starts a
        /// fresh count.
        /// </summary>
        private void Form1_Click(object sender, EventArgs e)
        {
            if (focusIdx != -1)
            {
                ImageButton button = MappingButtons[focusIdx];
                button.SetButtonStatus(buttonStatus.Normal);
                if (focusIdx == 14)
                {
                    buttonJoyL.SetButtonStatus(buttonStatus.Normal);
                }
                else if (focusIdx == 15)
                {
                    buttonJoyR.SetButtonStatus(buttonStatus.Normal);
                }
                focusIdx = -1;
                key_cnt = 0;
            }

        }
        private void Form1_KDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Releasing any key resets the key counter used during mapping.
        /// </summary>
        private void Form1_KUp(object sender, KeyEventArgs e)
        {
            key_cnt = 0;
        }


        /// <summary>
        /// Builds a closed cardinal curve through eight points inset from the corners by Width/p_1
        /// and Height/p_1, using integer division, with p_2 as the tension. For a 100x40 control
        /// with p_1 = 4, the points are (0,10), (25,0), (75,0), (100,10), (100,30), (75,40),
        /// (25,40) and (0,30).
        /// </summary>
        void SetRoundedCornerRegion(Control sender, int p_1, double p_2)
        {
            GraphicsPath GP = new GraphicsPath();
            GP.AddClosedCurve(new[]{
            new Point(0, sender.Height / p_1),
            new Point(sender.Width / p_1, 0),
            new Point(sender.Width - sender.Width / p_1, 0),
            new Point(sender.Width, sender.Height / p_1),
            new Point(sender.Width, sender.Height - sender.Height / p_1),
            new Point(sender.Width - sender.Width / p_1,sender. Height),
            new Point(sender.Width / p_1, sender.Height),
            new Point(0, sender.Height - sender.Height / p_1)},
                            (float)p_2);
            sender.Region = new Region(GP);
        }

        /// <summary>
        /// Enumerates gamepads and then joysticks into deviceGuidListLast. Any entry that passes
        /// the recognition check and is not yet in deviceGuidList is added and started. The flag
        /// stops reentrant calls, and a full set of four makes the call return at once.
        /// </summary>
        void RefreshDevice()
        {
            if (RefreshDeviceCalling)
            {
                return;
            }

            if (deviceGuidList.Count >= 4)
            {
                return;
            }

            RefreshDeviceCalling = true;

            deviceGuidListLast.Clear();

            try
            {
                var allDevices = directInput.GetDevices(SharpDX.DirectInput.DeviceType.Gamepad, DeviceEnumerationFlags.AllDevices);

                foreach (var device in allDevices)
                {
                    // Hashtable.Add throws if an instance GUID is already present. The catch below
                    // then ends the scan and keeps the entries gathered so far.
                    deviceGuidListLast.Add(device.InstanceGuid, device.ProductGuid.ToString().Substring(0, 8));
                }

                var allDevices2 = directInput.GetDevices(SharpDX.DirectInput.DeviceType.Joystick, DeviceEnumerationFlags.AllDevices);
                foreach (var device in allDevices2)
                {
                    deviceGuidListLast.Add(device.InstanceGuid, device.ProductGuid.ToString().Substring(0, 8));
                }
            }
            catch
            {

            }

            foreach (DictionaryEntry p in deviceGuidListLast)
            {
                Console.WriteLine("newDev=" + p.Key + " " + p.Value);
                if (Is8BitdoGamePad((string)p.Value))
                {
                    if (!IsDeviceExist((Guid)p.Key))
                    {
                        deviceGuidList.Add(p.Key, p.Value);
                        // Requests a repaint so the window reflects the newly added device.
                        this.Invalidate();
                        StartController((Guid)p.Key, (string)p.Value);
                    }
                }
            }

            // Cleared only here, after the loop, so any call made during the scan returns early.
            RefreshDeviceCalling = false;

        }

        /// <summary>
        /// Lists the product name of every enumerated gamepad and joystick, recognized or not. NUL
        /// characters that pad the names are removed, and an enumeration failure leaves whatever
        /// was added before it.
        /// </summary>
        void refresh_controllers()
        {
            listBox1.Items.Clear();
            try
            {
                var allDevices = directInput.GetDevices(SharpDX.DirectInput.DeviceType.Gamepad, DeviceEnumerationFlags.AllDevices);
                foreach (var device in allDevices)
                {
                    listBox1.Items.Add(device.ProductName.Replace("\0", ""));

                }
                var allDevices2 = directInput.GetDevices(SharpDX.DirectInput.DeviceType.Joystick, DeviceEnumerationFlags.AllDevices);

                foreach (var device in allDevices2)
                {
                    listBox1.Items.Add(device.ProductName.Replace("\0", ""));

                }

            }
            catch
            {

            }
        }


        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }



        private void TestFindWindow(object obj)
        {

        }

        /// <summary>
        /// Receives the ThreadArg for one device and tears it down in order: it releases the
        /// joystick, ends and joins its thread, and disposes the joystick. It then frees the bus
        /// channel, unplugs it and closes the bus if needed, and releases the icon slot and the
        /// deviceGuidList entry before updating the UI.
        /// </summary>
        private void StopController(object obj)
        {
            var arg = (ThreadArg<Guid, Joystick, Thread, X360Dev>)obj;

            var guid = arg.guid;
            var joystick = arg.joystick;
            var thread = arg.thread;
            var x360Dev = arg.x360Dev;
            var chan = x360Dev.chan;

            try
            {
                joystick.Unacquire();
            }
            catch
            {

            }

            try
            {
                // Joining after the abort waits for the polling thread to finish, so the joystick
                // is not in use when it is disposed below.
                if (thread != null && (thread.ThreadState != System.Threading.ThreadState.Stopped || thread.ThreadState != System.Threading.ThreadState.Aborted))
                {
                    thread.Abort();
                    thread.Join();
                    thread = null;
                }
            }
            catch
            {

            }

            if (joystick != null)
            {
                joystickList.Remove(joystick);
                joystick.Dispose();
                joystick = null;
            }

            ClearBusyX360BusChan(chan);

            // A chan of -1 means no bus channel was assigned, and the guard keeps the array
            // indexing below in range.
            if (chan >= 0)
            {
                if (xinput_mode[chan] && IsForceExit == false)
                {
                    if (x360Dev.xinput_plugged == true)
                    {
                        x360Bus.Unplug(chan);
                        x360Dev.xinput_plugged = false;
                    }

                    // The bus is shut down only when the last busy channel has been released, so
                    // other devices stay connected.
                    if (xbus_opened == true && GetBusyX360BusChanCount() == 0)
                    {
                        x360Bus.Stop();
                        x360Bus.Close();
                        xbus_opened = false;
                    }
                }
            }

            listBox1.Enabled = true;

            // Clearing the slot's GUID makes this icon button free for the next device that
            // RefreshDevice starts.
            var id = GetIconButtonIndexFromGuid(guid);
            IconButtons[id].Visible = false;
            iconGuidList[id] = Guid.Empty;


            RemoveDeviceGuidListFromGuid(guid);

            // With no devices left, all mapping UI is hidden and focus returns to icon 0 with an
            // empty GUID.
            if (deviceGuidList.Count == 0)
            {
                // Disable Buttons when no device is connected 
                EnableFunctionButton(false);
                EnableSwitchModeMenuItem(false);
                SetMappingButtonsVisible(false);
                SetXinputButtonsVisible(false);

                focusControllerGuid = Guid.Empty;
                focusIconIdx = 0;
                this.Invalidate();
            }
            else
            {
                // Focus moves only when the removed device's icon held it, so removing any other
                // device leaves the current focus alone.
                if (id == focusIconIdx)
                {
                    SetNextIconButtonToFocus();
                }
            }
        }
        /// <summary>
        /// Unplugs every emulated controller when the bus is open and no forced exit is under way,
        /// then resets all four slots to no channel and unplugged. X360BusChanStatusList and
        /// xbus_opened are left as they are.
        /// </summary>
        private void StopController()
        {

            if (xbus_opened == true && IsForceExit == false)
            {
                x360Bus.UnplugAll();
            }
            for (int i = 0; i < 4; i++)
            {
                X360DevList[i].chan = -1;
                X360DevList[i].xinput_plugged = false;
            }
        }

        private void ForceUnplugXbox360EmulatedController()
        {
            x360Bus.Open(0);
            x360Bus.Start();
            x360Bus.UnplugAll();
            x360Bus.Stop();
            x360Bus.Close();
        }
    }
}
