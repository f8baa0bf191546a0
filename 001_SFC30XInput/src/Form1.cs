using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SharpDX.DirectInput;
using SFC30XInput.Properties;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Text;
using Microsoft.Win32;


namespace SFC30XInput
{
    /// <summary>
    /// GuidとJoystickとスレッドとXinputによるデバイスを束ねる構造体
    /// </summary>
    public struct ThreadArg<T1, T2, T3, T4>
    {
        /// <summary>
        /// This struct is passed to StopController boxed as object and unpacked into locals there.
        /// </summary>
        public Guid guid;           // ホットプラグ認識用のGUID
        public Joystick joystick;   // SharpDX.DirectInput.Joystickのクラスインスタンス
        public Thread thread;       // ゲームパッド制御スレッドのインスタンス
        public X360Dev x360Dev;     // xinputの情報を格納するインスタンス
    }
    //------------------------------------------------------------------------------
    /// <summary>
    /// メインフォームクラスの定義
    /// </summary>
    public partial class Form1 : Form
    {
        private SharpDX.DirectInput.DirectInput directInput = null;
        private DS4Windows.X360Device x360Bus = null;
        private Guid focusControllerGuid = Guid.Empty;
        private bool xbus_opened = false;
        /// <summary>
        /// These arrays are indexed by the bus channel or slot, 0 to 3, one per supported pad.
        /// </summary>
        private bool[] xinput_as_360_buttons = new bool[4];
        private bool[] xinput_mode = new bool[4];
        private bool[] swap_joy_hatSwitch = new bool[4];
        public const int DELAY1 = 80;
        private byte[] Rumble = new byte[8];

        private Image _formBkg = Resources.MainBg;
        private Image _formBkg2 = Resources.MainBgConnected;
        private Image _XinputBg = Resources.XinputBg;

        private bool LayoutIndexListValid = false;
        private object removeDevKey = null;
        private System.Threading.SynchronizationContext mainThreadSynContext;
        private List<string> ButtonName = new List<string>();
        private List<ImageButton> MappingButtons = new List<ImageButton>();
        private List<ImageButton> Xbox360Buttons = new List<ImageButton>();
        private List<ImageButton> IconButtons = new List<ImageButton>();
        private int focusIconIdx = 0;
        private List<Joystick> joystickList = new List<Joystick>();
        private Hashtable deviceGuidList = new Hashtable();
        private Hashtable deviceGuidListLast = new Hashtable();
        private Hashtable deviceIconList = new Hashtable();
        private Hashtable deviceNameList = new Hashtable();
        private Hashtable keycodeList = new Hashtable();
        private List<string> AssignmentsItem = new List<string>();
        private Guid[] iconGuidList = new Guid[4];
        private CIniFile[] IniList = new CIniFile[4];
        private X360Dev[] X360DevList = new X360Dev[4];
        private bool[] X360BusChanStatusList = new bool[4];

        /// <summary>
        /// There is one entry per mapping slot, in ButtonName order.
        /// </summary>
        private int[] LayoutIndexList = new int[24];
        private int focusIdx = -1;
        private string exepath;
        private string ConfigPath;
        private string IniPath;
        private string AutoIniPath;
        private string LayoutPath;
        private IntPtr Form_Handle;
        private System.Timers.Timer CheckTimer;
        private string CurrentProcessID;
        private bool IsForceExit = false;
        private bool MoveFormEnable = false; //变量应用于窗体拖动
        private Icon ico = Resources.XPad;
        private Point LocationJoyL = new Point(0, 0);
        private Point LocationJoyR = new Point(0, 0);
        private int JoyL_X = 0, JoyL_Y = 0;
        private int JoyR_X = -1, JoyR_Y = -1;

        private int key_cnt = 0;
        private StringBuilder sb = new StringBuilder(50);
        private int[] defaultLayout = new int[] {
            0, 0, 0, 0,
            11, 12,
            2, 1, 4, 5,
            7, 8, 9, 10,
            14, 15
        };
        private Point mouse_offset;
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            MoveFormEnable = true;
            // The offset is the click point negated in client coordinates. Because the form has no
            // border, client and window origins coincide, so adding the offset to the screen
            // cursor keeps the grabbed point under the cursor. For example, a click at (30,10)
            // with the cursor at screen (530,410) places the form at (500,400).
            mouse_offset = new Point(-e.X, -e.Y);
        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            MoveFormEnable = false;
        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (MoveFormEnable && e.Button == MouseButtons.Left)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouse_offset.X, mouse_offset.Y);
                Location = mouseSet;
            }
        }

        /// <summary>
        /// This is set while RefreshDevice runs, so that a device-change message arriving mid-scan
        /// does not start a second scan.
        /// </summary>
        private static bool RefreshDeviceCalling = false;

        // WM_DEVICECHANGEメッセージコード
        public const int WM_DEVICECHANGE = 0x219;
        /// <summary>
        /// These are the standard wParam codes delivered with WM_DEVICECHANGE.
        /// </summary>
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_CONFIGCHANGECANCELED = 0x0019;
        public const int DBT_CONFIGCHANGED = 0x0018;
        public const int DBT_CUSTOMEVENT = 0x8006;
        public const int DBT_DEVICEQUERYREMOVE = 0x8001;
        public const int DBT_DEVICEQUERYREMOVEFAILED = 0x8002;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        public const int DBT_DEVICEREMOVEPENDING = 0x8003;
        public const int DBT_DEVICETYPESPECIFIC = 0x8005;
        public const int DBT_DEVNODES_CHANGED = 0x0007;
        public const int DBT_QUERYCHANGECONFIG = 0x0017;
        public const int DBT_USERDEFINED = 0xFFFF;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Button Test;
        private ImageButton icon0Button;
        private ImageButton icon1Button;
        private ImageButton icon2Button;
        private ImageButton icon3Button;
        private ImageButton buttonJoyL;
        private ImageButton buttonJoyR;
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
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip NotifyMenu;
        private System.Windows.Forms.ToolStripMenuItem Exit;
        private System.Windows.Forms.ToolStripMenuItem Config1;
        private System.Windows.Forms.ContextMenuStrip HelpMenu;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Config2;
        private System.Windows.Forms.ToolStripMenuItem Config3;
        private System.Windows.Forms.ToolStripMenuItem Config4;
        private System.Windows.Forms.ToolStripMenuItem fCiniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PowerMode;
        private System.Windows.Forms.ToolStripMenuItem fC30ProNES30ProToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fCArcadeJoystickToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fC30NES30SFC30SNES30ZEROToolStripMenuItem;
        private System.Windows.Forms.Button InstallDriverButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// These are Win32 entry points for synthesising key presses and translating key codes.
        /// </summary>
        [DllImport("USER32.DLL")]
        public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);
        [DllImport("user32.dll", EntryPoint = "MapVirtualKey")]
        public static extern int MapVirtualKey(uint Ucode, uint uMapType);
        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// The order matters. DirectInput and the bus object must exist before Init, because Init
        /// ends by cycling the bus. InitializeComponent must run before Init, because Init copies
        /// the designer controls into the button lists. RefreshDevice comes last, since it needs
        /// both of those.
        /// </summary>
        public Form1(string processID)
        {
            this.SetStyle(
            ControlStyles.OptimizedDoubleBuffer
            | ControlStyles.AllPaintingInWmPaint
            | ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();

            CurrentProcessID = processID;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ico;
            directInput = new SharpDX.DirectInput.DirectInput();
            x360Bus = new DS4Windows.X360Device();
            xbus_opened = false;
            InitializeComponent();
            Init();
            RefreshDevice();
        }
        private void Init()
        {
            this.LayoutIndexListValid = false;
            // Reading Handle creates the window handle now, before the form is shown.
            this.Form_Handle = this.Handle;
            this.focusControllerGuid = Guid.Empty;
            // This is captured after InitializeComponent has created controls, so it is the UI
            // thread's context, which later code can use to post work back.
            this.mainThreadSynContext = SynchronizationContext.Current;
            this.exepath = Application.StartupPath;
            this.ConfigPath = exepath + @"\Config\";
            this.IniPath = exepath + @"\Config\\Ini\";
            this.AutoIniPath = exepath + @"\Config\\AutoIni\";
            this.LayoutPath = exepath + @"\Config\\Layout\";
            CheckDirectory();

            for (int i = 0; i < 4; i++)
            {
                xinput_mode[i] = false;
                // Every slot starts out reporting as Xbox 360 buttons, with emulation mode off.
                xinput_as_360_buttons[i] = true;
            }
            for (int i = 0; i < 4; i++)
            {
                IniList[i] = new CIniFile();
            }
            for (int i = 0; i < 4; i++)
            {
                iconGuidList[i] = Guid.Empty;
            }
            for (int i = 0; i < 4; i++)
            {
                X360DevList[i] = new X360Dev();
                // A chan of -1 means no bus channel has been assigned. StopController checks for
                // chan >= 0 before touching the bus.
                X360DevList[i].chan = -1;
                X360DevList[i].xinput_plugged = false;
            }

            for (int i = 0; i < 4; i++)
            {
                X360BusChanStatusList[i] = false;
            }

            for (int i = 0; i < 24; i++)
            {
                // A value of -1 marks a layout slot with no assignment.
                LayoutIndexList[i] = -1;
            }

            // Keys are the first eight characters of the product GUID string, built the same way
            // in RefreshDevice, and must match it exactly. Several keys share one model.
            // Hashtable.Add throws on a repeated key, so a new entry needs an unused key. It also
            // needs to go into both tables so that the icon and name lookups agree.
            deviceIconList.Add("ab111235", Resources.FC30);
            deviceIconList.Add("ab121235", Resources.NES30);
            deviceIconList.Add("ab211235", Resources.SFC30);
            deviceIconList.Add("ab201235", Resources.SNES30);
            deviceIconList.Add("90001002", Resources.FC30Pro);
            deviceIconList.Add("90002002", Resources.NES30Pro);
            deviceIconList.Add("10028000", Resources.FCArcadeJS);
            deviceIconList.Add("90001012", Resources.N64);

            deviceIconList.Add("00092810", Resources.FC30);
            deviceIconList.Add("00092820", Resources.NES30);
            deviceIconList.Add("00093810", Resources.FC30Pro);
            deviceIconList.Add("00093820", Resources.NES30Pro);
            deviceIconList.Add("323205a0", Resources.ZERO);
            deviceIconList.Add("00091080", Resources.FCArcadeJS);
            deviceIconList.Add("00093830", Resources.N64);

            deviceIconList.Add("ab112dc8", Resources.FC30);
            deviceIconList.Add("ab122dc8", Resources.NES30);
            deviceIconList.Add("ab212dc8", Resources.SFC30);
            deviceIconList.Add("ab202dc8", Resources.SNES30);
            deviceIconList.Add("90002dc8", Resources.FC30Pro);
            deviceIconList.Add("90012dc8", Resources.NES30Pro);
            deviceIconList.Add("10022dc8", Resources.FCArcadeJS);
            deviceIconList.Add("90022dc8", Resources.N64);

            deviceIconList.Add("28102dc8", Resources.FC30);
            deviceIconList.Add("28202dc8", Resources.NES30);
            deviceIconList.Add("38102dc8", Resources.FC30Pro);
            deviceIconList.Add("38202dc8", Resources.NES30Pro);
            deviceIconList.Add("32322dc8", Resources.ZERO);
            deviceIconList.Add("10802dc8", Resources.FCArcadeJS);
            deviceIconList.Add("38302dc8", Resources.N64);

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

            deviceIconList.Add("61012dc8", Resources.SN30Pro);
            deviceNameList.Add("61012dc8", "SN30Pro");
            deviceIconList.Add("61002dc8", Resources.SF30Pro);
            deviceNameList.Add("61002dc8", "SF30Pro");

            deviceIconList.Add("60012dc8", Resources.SN30Pro);
            deviceNameList.Add("60012dc8", "SN30Pro");
            deviceIconList.Add("60002dc8", Resources.SF30Pro);
            deviceNameList.Add("60002dc8", "SF30Pro");

            deviceIconList.Add("31002dc8", Resources.UsbAdapter);
            deviceNameList.Add("31002dc8", "USB Adapter");

            deviceIconList.Add("90152dc8", Resources.N30ProTwo);
            deviceNameList.Add("90152dc8", "N30Pro 2");
            deviceIconList.Add("28652dc8", Resources.N30ProTwo);
            deviceNameList.Add("28652dc8", "N30Pro 2");
            deviceIconList.Add("10032dc8", Resources.Ne30Arcade);
            deviceNameList.Add("10032dc8", "NES30 Arcade");
            deviceIconList.Add("10812dc8", Resources.Ne30Arcade);
            deviceNameList.Add("10812dc8", "NES30 Arcade");
            deviceIconList.Add("50062dc8", Resources.M30);
            deviceNameList.Add("50062dc8", "M30");
            deviceIconList.Add("06512dc8", Resources.M30);
            deviceNameList.Add("06512dc8", "M30");

            // ButtonName, MappingButtons and AssignmentsItem are parallel lists of 24 entries in
            // the same order, and LayoutIndexList has the same length. Index i names the same pad
            // input in all four, so an insertion must be made at the same position in each.
            this.ButtonName.Add("UP");
            this.ButtonName.Add("DOWN");
            this.ButtonName.Add("LEFT");
            this.ButtonName.Add("RIGHT");
            this.ButtonName.Add("SELECT");
            this.ButtonName.Add("START");
            this.ButtonName.Add("B");
            this.ButtonName.Add("A");
            this.ButtonName.Add("X");
            this.ButtonName.Add("Y");
            this.ButtonName.Add("L");
            this.ButtonName.Add("R");
            this.ButtonName.Add("L2");
            this.ButtonName.Add("R2");
            this.ButtonName.Add("L3");
            this.ButtonName.Add("R3");
            this.ButtonName.Add("JOYL UP");
            this.ButtonName.Add("JOYL DOWN");
            this.ButtonName.Add("JOYL LEFT");
            this.ButtonName.Add("JOYL RIGHT");
            this.ButtonName.Add("JoyR UP");
            this.ButtonName.Add("JoyR DOWN");
            this.ButtonName.Add("JoyR LEFT");
            this.ButtonName.Add("JoyR RIGHT");


            this.IconButtons.Add(this.icon0Button);
            this.IconButtons.Add(this.icon1Button);
            this.IconButtons.Add(this.icon2Button);
            this.IconButtons.Add(this.icon3Button);

            this.MappingButtons.Add(this.upButton);
            this.MappingButtons.Add(this.downButton);
            this.MappingButtons.Add(this.leftButton);
            this.MappingButtons.Add(this.rightButton);
            this.MappingButtons.Add(this.selectButton);
            this.MappingButtons.Add(this.startButton);
            this.MappingButtons.Add(this.bButton);
            this.MappingButtons.Add(this.aButton);
            this.MappingButtons.Add(this.xButton);
            this.MappingButtons.Add(this.yButton);
            this.MappingButtons.Add(this.l1Button);
            this.MappingButtons.Add(this.r1Button);
            this.MappingButtons.Add(this.l2Button);
            this.MappingButtons.Add(this.r2Button);
            this.MappingButtons.Add(this.l3Button);
            this.MappingButtons.Add(this.r3Button);

            this.MappingButtons.Add(this.upButton_JoyL);
            this.MappingButtons.Add(this.downButton_JoyL);
            this.MappingButtons.Add(this.leftButton_JoyL);
            this.MappingButtons.Add(this.rightButton_JoyL);

            this.MappingButtons.Add(this.upButton_JoyR);
            this.MappingButtons.Add(this.downButton_JoyR);
            this.MappingButtons.Add(this.leftButton_JoyR);
            this.MappingButtons.Add(this.rightButton_JoyR);

            // There are 16 entries, following ButtonName order up to R2, with the two stick
            // buttons in place of L3 and R3.
            this.Xbox360Buttons.Add(this.upButton_xinput);
            this.Xbox360Buttons.Add(this.downButton_xinput);
            this.Xbox360Buttons.Add(this.leftButton_xinput);
            this.Xbox360Buttons.Add(this.rightButton_xinput);
            this.Xbox360Buttons.Add(this.selectButton_xinput);
            this.Xbox360Buttons.Add(this.startButton_xinput);
            this.Xbox360Buttons.Add(this.bButton_xinput);
            this.Xbox360Buttons.Add(this.aButton_xinput);
            this.Xbox360Buttons.Add(this.xButton_xinput);
            this.Xbox360Buttons.Add(this.yButton_xinput);
            this.Xbox360Buttons.Add(this.l1Button_xinput);
            this.Xbox360Buttons.Add(this.r1Button_xinput);
            this.Xbox360Buttons.Add(this.l2Button_xinput);
            this.Xbox360Buttons.Add(this.r2Button_xinput);
            this.Xbox360Buttons.Add(this.joyLButton_xinput);
            this.Xbox360Buttons.Add(this.joyRButton_xinput);

            this.AssignmentsItem.Add("BtnUPSlot");
            this.AssignmentsItem.Add("BtnDOWNSlot");
            this.AssignmentsItem.Add("BtnLEFTSlot");
            this.AssignmentsItem.Add("BtnRIGHTSlot");
            this.AssignmentsItem.Add("BtnSELECTSlot");
            this.AssignmentsItem.Add("BtnSTARTSlot");
            this.AssignmentsItem.Add("BtnBSlot");
            this.AssignmentsItem.Add("BtnASlot");
            this.AssignmentsItem.Add("BtnXSlot");
            this.AssignmentsItem.Add("BtnYSlot");
            this.AssignmentsItem.Add("BtnLSlot");
            this.AssignmentsItem.Add("BtnRSlot");
            this.AssignmentsItem.Add("BtnL2Slot");
            this.AssignmentsItem.Add("BtnR2Slot");
            this.AssignmentsItem.Add("BtnL3Slot");
            this.AssignmentsItem.Add("BtnR3Slot");

            this.AssignmentsItem.Add("JoyLUPSlot");
            this.AssignmentsItem.Add("JoyLDOWNSlot");
            this.AssignmentsItem.Add("JoyLLEFTSlot");
            this.AssignmentsItem.Add("JoyLRIGHTSlot");

            this.AssignmentsItem.Add("JoyRUPSlot");
            this.AssignmentsItem.Add("JoyRDOWNSlot");
            this.AssignmentsItem.Add("JoyRLEFTSlot");
            this.AssignmentsItem.Add("JoyRRIGHTSlot");

            // Function buttons and mode menu items stay disabled until a controller is started.
            EnableFunctionButton(false);
            EnableSwitchModeMenuItem(false);

            // On first run a default layout file is written. Otherwise the saved one is loaded.
            if (!File.Exists(LayoutPath + "ButtonLayout.ini"))
            {
                //初始化一个默认的布局
                OnSaveDefaultButtonLayout();
            }
            else
            {
                OnLoadButtonLayout();
            }
            // This opens the bus, unplugs every emulated pad and closes the bus again, so startup
            // begins with nothing plugged. xbus_opened stays false afterwards.
            ForceUnplugXbox360EmulatedController();
        }

        private void CheckDirectory()
        {
            // CreateDirectory also creates missing parent folders. These checks only skip folders
            // that already exist.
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
        private void Form1_Load(object sender, EventArgs e)
        {
            refresh_controllers();
            if (listBox1.Items.Count > 0)
            {
                listBox1.SelectedIndex = 0; // select the first
            }
            Point c = new Point();
            // This centres the form in the primary working area, which excludes the taskbar. For
            // example, a width of 1920 and a form width of 800 give X=560.
            c.X = (SystemInformation.WorkingArea.Width - this.Size.Width) / 2;
            c.Y = (SystemInformation.WorkingArea.Height - this.Size.Height) / 2;
            this.Location = c;
        }
        private void Form1_Paint(object sender, PaintEventArgs e)
        {

        }
        public void SetWindowRegion(int width,int height)
        {
            GraphicsPath FormPath;

            FormPath = new GraphicsPath();

            Rectangle tRectangle = new Rectangle(0, 0, width, height);
            // The 8 is used as the arc's bounding box size, so each corner curve spans 8 pixels,
            // which is a radius of 4.
            FormPath = GetRoundedRectPath(tRectangle, 8);

            //使用 GraphicsPath 对象的 Region 属性创建一个 Region 对象
            this.Region = new Region(FormPath);
        }

        /// <summary>
        /// 生成圆角矩形路径
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The corners are added clockwise: top-left, top-right, bottom-right, bottom-left.
            // AddArc joins each arc to the previous one with a straight edge. For a 400x300
            // rectangle with a box size of 8, the right arcs sit at X=392 and the bottom arcs at
            // Y=292.
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new System.Drawing.Size(diameter, diameter));
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            //添加左上角圆弧
            path.AddArc(arcRect, 180, 90);

            //添加右上角圆弧
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);

            //添加右下角圆弧
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            //添加左下角圆弧
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            //环形闭合
            path.CloseFigure();
            return path;
        }

        private void Type(Control sender, int p_1, double p_2)
        {
            System.Drawing.Drawing2D.GraphicsPath pth = new System.Drawing.Drawing2D.GraphicsPath();
            // This builds an eight-point outline with each corner cut by Width/p_1 and Height/p_1,
            // using integer division. For example, a 100x40 control with p_1=10 is cut 10 pixels
            // across and 4 pixels down. A p_1 of zero throws DivideByZeroException. p_2 is the
            // curve tension.
            pth.AddClosedCurve(new Point[] {
              new Point(0, sender.Height/p_1),
               new Point(sender.Width/p_1, 0),
                new Point(sender.Width-sender.Width/p_1, 0),
                 new Point(sender.Width, sender.Height/p_1),
                  new Point(sender.Width, sender.Height-sender.Height/p_1),
                  new Point(sender.Width-sender.Width/p_1, sender.Height),
                   new Point(sender.Width/p_1, sender.Height),
                    new Point(0, sender.Height-sender.Height/p_1)
                  }, (float)(p_2));
            sender.Region = new Region(pth);
        }

        private void RefreshDevice()
        {
            // This is a re-entrancy guard. The flag is static, so it is shared by every Form1
            // instance.
            if (RefreshDeviceCalling) { return; }

            // No new device is taken once four are tracked, matching the four icon slots and the
            // four entries in the per-pad arrays.
            if (deviceGuidList.Count >= 4) { return; }

            RefreshDeviceCalling = true;
            this.deviceGuidListLast.Clear();
            // Any exception ends the enumeration with only the devices added so far. The loop
            // below still runs over those.
            try
            {
                foreach (DeviceInstance deviceInstance in directInput.GetDevices(DeviceType.Gamepad, DeviceEnumerationFlags.AllDevices))
                {
                    // The value stored here is the key format used by deviceIconList and
                    // deviceNameList.
                    this.deviceGuidListLast.Add(deviceInstance.InstanceGuid, deviceInstance.ProductGuid.ToString().Substring(0, 8));
                }
                foreach (DeviceInstance deviceInstance in directInput.GetDevices(DeviceType.Joystick, DeviceEnumerationFlags.AllDevices))
                {
                    this.deviceGuidListLast.Add(deviceInstance.InstanceGuid, deviceInstance.ProductGuid.ToString().Substring(0, 8));
                }
            }
            catch
            {

            }

            foreach (DictionaryEntry newDev in deviceGuidListLast)
            {
                Console.WriteLine("newDev=" + newDev.Key + " " + newDev.Value);
                // Only devices that pass the product filter and are not already tracked get
                // started.
                if (Is8BitdoGamePad((string)newDev.Value)
                     && !IsDeviceExist((Guid)newDev.Key))
                {
                    // The device is recorded in deviceGuidList before its controller is started.
                    deviceGuidList.Add(newDev.Key, newDev.Value);
                    this.Invalidate();
                    StartController((Guid)newDev.Key, (string)newDev.Value);
                }
            }
            RefreshDeviceCalling = false;
        }


        private void refresh_controllers()
        {
            listBox1.Items.Clear();

            try
            {
                foreach (DeviceInstance deviceInstance in directInput.GetDevices(DeviceType.Gamepad, DeviceEnumerationFlags.AllDevices))
                {
                    // DirectInput product names can carry NUL padding, which is stripped so the
                    // list shows clean text.
                    listBox1.Items.Add(deviceInstance.ProductName.Replace("\0", ""));
                }
                foreach (DeviceInstance deviceInstance in directInput.GetDevices(DeviceType.Joystick, DeviceEnumerationFlags.AllDevices))
                {
                    listBox1.Items.Add(deviceInstance.ProductName.Replace("\0", ""));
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
        private void StopController(object obj)
        {
            ThreadArg<Guid, Joystick, Thread, X360Dev> targ = (ThreadArg<Guid, Joystick, Thread, X360Dev>)obj;
            Guid guid = targ.guid;
            Joystick joystick = targ.joystick;
            Thread thread = targ.thread;
            X360Dev x360dev = targ.x360Dev;

            int xinput_chan = x360dev.chan;

            // unacquire the device
            try
            {
                joystick.Unacquire();
            }
            catch
            {
            }
            // stop the controller processing thread
            try
            {
                if (thread != null)
                {
                    if (thread.ThreadState != System.Threading.ThreadState.Stopped || thread.ThreadState != System.Threading.ThreadState.Aborted)
                    {
                        thread.Abort();
                        // Join waits until the aborted thread has actually ended, so the joystick
                        // is not disposed while the thread is still using it.
                        thread.Join();
                        thread = null;
                    }
                }
            }
            catch
            {
            }

            // remove from joystick list
            if (joystick != null)
            {
                joystickList.Remove(joystick);
                joystick.Dispose();
                joystick = null;
            }
            // unplug the xinput device
            if (xinput_chan >= 0 && xinput_mode[xinput_chan] && !IsForceExit)
            {
                if (x360dev.xinput_plugged)
                {
                    x360Bus.Unplug(xinput_chan);
                    x360dev.xinput_plugged = false;
                }

                // The bus is shared by every emulated pad. It is stopped and closed only when no
                // channel is still marked busy.
                if (xbus_opened && this.GetBusyX360BusChanCount() == 0)
                {
                    x360Bus.Stop();
                    x360Bus.Close();
                    xbus_opened = false;
                }
            }
            ClearBusyX360BusChan(xinput_chan);
            listBox1.Enabled = true;

            int icon_idx = GetIconButtonIndexFromGuid(guid);
            IconButtons[icon_idx].Visible = false;
            this.iconGuidList[icon_idx] = Guid.Empty;

            RemoveDeviceGuidListFromGuid(guid);

            // When the last pad goes away, every control goes back to the disabled state set at
            // startup.
            if (deviceGuidList.Count == 0)
            {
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
                // Focus moves to another pad only when the removed pad held it.
                if (icon_idx == focusIconIdx)
                {
                    SetNextIconButtonToFocus();
                }
            }
        }

        private void StopController()
        {
            // unplug all the xinput devices we have
            if (xbus_opened && !IsForceExit)
            {
                // UnplugAll is sent only while the bus is open and the exit is not forced. The
                // per-pad records are reset in every case.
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
        private void Form1_Click(object sender, EventArgs e)
        {
            // Clicking the form background cancels a pending key assignment and clears the key
            // count.
            if (focusIdx != -1)
            {
                this.MappingButtons[focusIdx].SetButtonStatus((int)ImageButton.Status.Normal);
                // Indexes 14 and 15 are L3 and R3 in MappingButtons. Their stick images are
                // highlighted together with them, so they are reset together too.
                if (focusIdx == 14)
                {
                    this.buttonJoyL.SetButtonStatus((int)ImageButton.Status.Normal);
                }
                else if (focusIdx == 15)
                {
                    this.buttonJoyR.SetButtonStatus((int)ImageButton.Status.Normal);
                }
                focusIdx = -1;
                key_cnt = 0;
            }
        }
        private void Form1_KDown(object sender, KeyEventArgs e)
        {
        }

        private void Form1_KUp(object sender, KeyEventArgs e)
        {
            // Any key release restarts the key count.
            key_cnt = 0;
        }
    }
}
