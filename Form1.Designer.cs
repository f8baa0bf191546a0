using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;

using SharpDX.DirectInput;

using System.IO.Compression;

namespace SFC30XInput
{
    public partial class Form1 : Form
	{
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.exitButton = new System.Windows.Forms.Button();
            this.Test = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.NotifyMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Config4 = new System.Windows.Forms.ToolStripMenuItem();
            this.fCiniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Config3 = new System.Windows.Forms.ToolStripMenuItem();
            this.Config2 = new System.Windows.Forms.ToolStripMenuItem();
            this.Config1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_PowerMode = new System.Windows.Forms.ToolStripMenuItem();
            this.fC30NES30SFC30SNES30ZEROToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fC30ProNES30ProToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fCArcadeJoystickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InstallDriverButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.icon0Button = new SFC30XInput.ImageButton();
            this.icon1Button = new SFC30XInput.ImageButton();
            this.icon2Button = new SFC30XInput.ImageButton();
            this.icon3Button = new SFC30XInput.ImageButton();
            this.upButton = new SFC30XInput.ImageButton();
            this.downButton = new SFC30XInput.ImageButton();
            this.leftButton = new SFC30XInput.ImageButton();
            this.rightButton = new SFC30XInput.ImageButton();
            this.selectButton = new SFC30XInput.ImageButton();
            this.startButton = new SFC30XInput.ImageButton();
            this.bButton = new SFC30XInput.ImageButton();
            this.aButton = new SFC30XInput.ImageButton();
            this.xButton = new SFC30XInput.ImageButton();
            this.yButton = new SFC30XInput.ImageButton();
            this.l1Button = new SFC30XInput.ImageButton();
            this.r1Button = new SFC30XInput.ImageButton();
            this.l2Button = new SFC30XInput.ImageButton();
            this.r2Button = new SFC30XInput.ImageButton();
            this.l3Button = new SFC30XInput.ImageButton();
            this.r3Button = new SFC30XInput.ImageButton();
            this.upButton_JoyL = new SFC30XInput.ImageButton();
            this.downButton_JoyL = new SFC30XInput.ImageButton();
            this.leftButton_JoyL = new SFC30XInput.ImageButton();
            this.rightButton_JoyL = new SFC30XInput.ImageButton();
            this.upButton_JoyR = new SFC30XInput.ImageButton();
            this.downButton_JoyR = new SFC30XInput.ImageButton();
            this.leftButton_JoyR = new SFC30XInput.ImageButton();
            this.rightButton_JoyR = new SFC30XInput.ImageButton();
            this.upButton_xinput = new SFC30XInput.ImageButton();
            this.downButton_xinput = new SFC30XInput.ImageButton();
            this.leftButton_xinput = new SFC30XInput.ImageButton();
            this.rightButton_xinput = new SFC30XInput.ImageButton();
            this.selectButton_xinput = new SFC30XInput.ImageButton();
            this.startButton_xinput = new SFC30XInput.ImageButton();
            this.bButton_xinput = new SFC30XInput.ImageButton();
            this.aButton_xinput = new SFC30XInput.ImageButton();
            this.xButton_xinput = new SFC30XInput.ImageButton();
            this.yButton_xinput = new SFC30XInput.ImageButton();
            this.l1Button_xinput = new SFC30XInput.ImageButton();
            this.r1Button_xinput = new SFC30XInput.ImageButton();
            this.l2Button_xinput = new SFC30XInput.ImageButton();
            this.r2Button_xinput = new SFC30XInput.ImageButton();
            this.joyLButton_xinput = new SFC30XInput.ImageButton();
            this.joyRButton_xinput = new SFC30XInput.ImageButton();
            this.keyboardButton = new SFC30XInput.ImageButton();
            this.xinputButton = new SFC30XInput.ImageButton();
            this.swapabxyButton = new SFC30XInput.ImageButton();
            this.swapdpadButton = new SFC30XInput.ImageButton();
            this.loadButton = new SFC30XInput.ImageButton();
            this.saveButton = new SFC30XInput.ImageButton();
            this.clearButton = new SFC30XInput.ImageButton();
            this.aboutButton = new SFC30XInput.ImageButton();
            this.closeButton = new SFC30XInput.ImageButton();
            this.minButton = new SFC30XInput.ImageButton();
            this.buttonJoyL = new SFC30XInput.ImageButton();
            this.buttonJoyR = new SFC30XInput.ImageButton();
            this.label1 = new System.Windows.Forms.Label();
            this.NotifyMenu.SuspendLayout();
            this.HelpMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.Name = "exitButton";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.ibtnCancel_Click);
            // 
            // Test
            // 
            resources.ApplyResources(this.Test, "Test");
            this.Test.Name = "Test";
            this.Test.UseVisualStyleBackColor = true;
            this.Test.Click += new System.EventHandler(this.ibtnTest_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.NotifyMenu;
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // NotifyMenu
            // 
            this.NotifyMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Config4,
            this.Config3,
            this.Config2,
            this.Config1,
            this.Exit});
            this.NotifyMenu.Name = "NotifyMenu";
            resources.ApplyResources(this.NotifyMenu, "NotifyMenu");
            this.NotifyMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.NotifyMenuItem_Click);
            // 
            // Config4
            // 
            this.Config4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fCiniToolStripMenuItem});
            this.Config4.Name = "Config4";
            resources.ApplyResources(this.Config4, "Config4");
            // 
            // fCiniToolStripMenuItem
            // 
            this.fCiniToolStripMenuItem.Name = "fCiniToolStripMenuItem";
            resources.ApplyResources(this.fCiniToolStripMenuItem, "fCiniToolStripMenuItem");
            // 
            // Config3
            // 
            this.Config3.Name = "Config3";
            resources.ApplyResources(this.Config3, "Config3");
            // 
            // Config2
            // 
            this.Config2.Name = "Config2";
            resources.ApplyResources(this.Config2, "Config2");
            // 
            // Config1
            // 
            this.Config1.Name = "Config1";
            resources.ApplyResources(this.Config1, "Config1");
            // 
            // Exit
            // 
            this.Exit.Name = "Exit";
            resources.ApplyResources(this.Exit, "Exit");
            // 
            // HelpMenu
            // 
            this.HelpMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_PowerMode,
            this.helpToolStripMenuItem});
            this.HelpMenu.Name = "HelpMenu";
            resources.ApplyResources(this.HelpMenu, "HelpMenu");
            // 
            // toolStripMenuItem_PowerMode
            // 
            this.toolStripMenuItem_PowerMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fC30NES30SFC30SNES30ZEROToolStripMenuItem,
            this.fC30ProNES30ProToolStripMenuItem,
            this.fCArcadeJoystickToolStripMenuItem});
            this.toolStripMenuItem_PowerMode.Name = "toolStripMenuItem_PowerMode";
            resources.ApplyResources(this.toolStripMenuItem_PowerMode, "toolStripMenuItem_PowerMode");
            // 
            // fC30NES30SFC30SNES30ZEROToolStripMenuItem
            // 
            this.fC30NES30SFC30SNES30ZEROToolStripMenuItem.Name = "fC30NES30SFC30SNES30ZEROToolStripMenuItem";
            resources.ApplyResources(this.fC30NES30SFC30SNES30ZEROToolStripMenuItem, "fC30NES30SFC30SNES30ZEROToolStripMenuItem");
            // 
            // fC30ProNES30ProToolStripMenuItem
            // 
            this.fC30ProNES30ProToolStripMenuItem.Name = "fC30ProNES30ProToolStripMenuItem";
            resources.ApplyResources(this.fC30ProNES30ProToolStripMenuItem, "fC30ProNES30ProToolStripMenuItem");
            // 
            // fCArcadeJoystickToolStripMenuItem
            // 
            this.fCArcadeJoystickToolStripMenuItem.Name = "fCArcadeJoystickToolStripMenuItem";
            resources.ApplyResources(this.fCArcadeJoystickToolStripMenuItem, "fCArcadeJoystickToolStripMenuItem");
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // InstallDriverButton
            // 
            resources.ApplyResources(this.InstallDriverButton, "InstallDriverButton");
            this.InstallDriverButton.Name = "InstallDriverButton";
            this.InstallDriverButton.UseVisualStyleBackColor = true;
            this.InstallDriverButton.Click += new System.EventHandler(this.InstallDriverButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(199)))), ((int)(((byte)(108)))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // icon0Button
            // 
            this.icon0Button.BackColor = System.Drawing.Color.Transparent;
            this.icon0Button.BackgroundImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            resources.ApplyResources(this.icon0Button, "icon0Button");
            this.icon0Button.ButtonImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon0Button.ButtonImageDisable = null;
            this.icon0Button.ButtonImageFocus = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon0Button.ButtonImageNormal = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon0Button.ButtonImagePress = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon0Button.ButtonMouseOverImage2 = null;
            this.icon0Button.ButtonText = "";
            this.icon0Button.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.icon0Button.mouseActionEnable = false;
            this.icon0Button.MouseClickImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon0Button.mouseOverEnable = true;
            this.icon0Button.MouseOverImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon0Button.mouseOverImage2Enable = false;
            this.icon0Button.Name = "icon0Button";
            this.icon0Button.roundEnable = false;
            this.icon0Button.Tag = 0;
            this.icon0Button.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.iconButton_Click);
            // 
            // icon1Button
            // 
            this.icon1Button.BackColor = System.Drawing.Color.Transparent;
            this.icon1Button.BackgroundImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            resources.ApplyResources(this.icon1Button, "icon1Button");
            this.icon1Button.ButtonImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon1Button.ButtonImageDisable = null;
            this.icon1Button.ButtonImageFocus = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon1Button.ButtonImageNormal = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon1Button.ButtonImagePress = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon1Button.ButtonMouseOverImage2 = null;
            this.icon1Button.ButtonText = "";
            this.icon1Button.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.icon1Button.mouseActionEnable = false;
            this.icon1Button.MouseClickImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon1Button.mouseOverEnable = true;
            this.icon1Button.MouseOverImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon1Button.mouseOverImage2Enable = false;
            this.icon1Button.Name = "icon1Button";
            this.icon1Button.roundEnable = false;
            this.icon1Button.Tag = 1;
            this.icon1Button.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.iconButton_Click);
            // 
            // icon2Button
            // 
            this.icon2Button.BackColor = System.Drawing.Color.Transparent;
            this.icon2Button.BackgroundImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            resources.ApplyResources(this.icon2Button, "icon2Button");
            this.icon2Button.ButtonImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon2Button.ButtonImageDisable = null;
            this.icon2Button.ButtonImageFocus = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon2Button.ButtonImageNormal = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon2Button.ButtonImagePress = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon2Button.ButtonMouseOverImage2 = null;
            this.icon2Button.ButtonText = "";
            this.icon2Button.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.icon2Button.mouseActionEnable = false;
            this.icon2Button.MouseClickImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon2Button.mouseOverEnable = true;
            this.icon2Button.MouseOverImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon2Button.mouseOverImage2Enable = false;
            this.icon2Button.Name = "icon2Button";
            this.icon2Button.roundEnable = false;
            this.icon2Button.Tag = 2;
            this.icon2Button.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.iconButton_Click);
            // 
            // icon3Button
            // 
            this.icon3Button.BackColor = System.Drawing.Color.Transparent;
            this.icon3Button.BackgroundImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            resources.ApplyResources(this.icon3Button, "icon3Button");
            this.icon3Button.ButtonImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon3Button.ButtonImageDisable = null;
            this.icon3Button.ButtonImageFocus = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon3Button.ButtonImageNormal = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon3Button.ButtonImagePress = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon3Button.ButtonMouseOverImage2 = null;
            this.icon3Button.ButtonText = "";
            this.icon3Button.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.icon3Button.mouseActionEnable = false;
            this.icon3Button.MouseClickImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon3Button.mouseOverEnable = true;
            this.icon3Button.MouseOverImage = global::SFC30XInput.Properties.Resources.ButtonNormal;
            this.icon3Button.mouseOverImage2Enable = false;
            this.icon3Button.Name = "icon3Button";
            this.icon3Button.roundEnable = false;
            this.icon3Button.Tag = 3;
            this.icon3Button.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.iconButton_Click);
            // 
            // upButton
            // 
            this.upButton.BackColor = System.Drawing.Color.Transparent;
            this.upButton.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.upButton, "upButton");
            this.upButton.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.upButton.ButtonImageDisable = null;
            this.upButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.upButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.upButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.upButton.ButtonMouseOverImage2 = null;
            this.upButton.ButtonText = "";
            this.upButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.upButton.mouseActionEnable = false;
            this.upButton.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.upButton.mouseOverEnable = true;
            this.upButton.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.upButton.mouseOverImage2Enable = false;
            this.upButton.Name = "upButton";
            this.upButton.roundEnable = false;
            this.upButton.Tag = 0;
            this.upButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // downButton
            // 
            this.downButton.BackColor = System.Drawing.Color.Transparent;
            this.downButton.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.downButton, "downButton");
            this.downButton.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.downButton.ButtonImageDisable = null;
            this.downButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.downButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.downButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.downButton.ButtonMouseOverImage2 = null;
            this.downButton.ButtonText = "";
            this.downButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.downButton.mouseActionEnable = false;
            this.downButton.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.downButton.mouseOverEnable = true;
            this.downButton.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.downButton.mouseOverImage2Enable = false;
            this.downButton.Name = "downButton";
            this.downButton.roundEnable = false;
            this.downButton.Tag = 1;
            this.downButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // leftButton
            // 
            this.leftButton.BackColor = System.Drawing.Color.Transparent;
            this.leftButton.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.leftButton, "leftButton");
            this.leftButton.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton.ButtonImageDisable = null;
            this.leftButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton.ButtonMouseOverImage2 = null;
            this.leftButton.ButtonText = "";
            this.leftButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.leftButton.mouseActionEnable = false;
            this.leftButton.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton.mouseOverEnable = true;
            this.leftButton.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton.mouseOverImage2Enable = false;
            this.leftButton.Name = "leftButton";
            this.leftButton.roundEnable = false;
            this.leftButton.Tag = 2;
            this.leftButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // rightButton
            // 
            this.rightButton.BackColor = System.Drawing.Color.Transparent;
            this.rightButton.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.rightButton, "rightButton");
            this.rightButton.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton.ButtonImageDisable = null;
            this.rightButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton.ButtonMouseOverImage2 = null;
            this.rightButton.ButtonText = "";
            this.rightButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.rightButton.mouseActionEnable = false;
            this.rightButton.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton.mouseOverEnable = true;
            this.rightButton.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton.mouseOverImage2Enable = false;
            this.rightButton.Name = "rightButton";
            this.rightButton.roundEnable = false;
            this.rightButton.Tag = 3;
            this.rightButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // selectButton
            // 
            this.selectButton.BackColor = System.Drawing.Color.Transparent;
            this.selectButton.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.selectButton, "selectButton");
            this.selectButton.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.selectButton.ButtonImageDisable = null;
            this.selectButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.selectButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.selectButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.selectButton.ButtonMouseOverImage2 = null;
            this.selectButton.ButtonText = "";
            this.selectButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.selectButton.mouseActionEnable = false;
            this.selectButton.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.selectButton.mouseOverEnable = true;
            this.selectButton.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.selectButton.mouseOverImage2Enable = false;
            this.selectButton.Name = "selectButton";
            this.selectButton.roundEnable = false;
            this.selectButton.Tag = 4;
            this.selectButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // startButton
            // 
            this.startButton.BackColor = System.Drawing.Color.Transparent;
            this.startButton.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.startButton, "startButton");
            this.startButton.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.startButton.ButtonImageDisable = null;
            this.startButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.startButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.startButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.startButton.ButtonMouseOverImage2 = null;
            this.startButton.ButtonText = "";
            this.startButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.startButton.mouseActionEnable = false;
            this.startButton.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.startButton.mouseOverEnable = true;
            this.startButton.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.startButton.mouseOverImage2Enable = false;
            this.startButton.Name = "startButton";
            this.startButton.roundEnable = false;
            this.startButton.Tag = 5;
            this.startButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // bButton
            // 
            this.bButton.BackColor = System.Drawing.Color.Transparent;
            this.bButton.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.bButton, "bButton");
            this.bButton.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.bButton.ButtonImageDisable = null;
            this.bButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.bButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.bButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.bButton.ButtonMouseOverImage2 = null;
            this.bButton.ButtonText = "";
            this.bButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.bButton.mouseActionEnable = false;
            this.bButton.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.bButton.mouseOverEnable = true;
            this.bButton.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.bButton.mouseOverImage2Enable = false;
            this.bButton.Name = "bButton";
            this.bButton.roundEnable = false;
            this.bButton.Tag = 6;
            this.bButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // aButton
            // 
            this.aButton.BackColor = System.Drawing.Color.Transparent;
            this.aButton.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.aButton, "aButton");
            this.aButton.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.aButton.ButtonImageDisable = null;
            this.aButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.aButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.aButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.aButton.ButtonMouseOverImage2 = null;
            this.aButton.ButtonText = "";
            this.aButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.aButton.mouseActionEnable = false;
            this.aButton.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.aButton.mouseOverEnable = true;
            this.aButton.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.aButton.mouseOverImage2Enable = false;
            this.aButton.Name = "aButton";
            this.aButton.roundEnable = false;
            this.aButton.Tag = 7;
            this.aButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // xButton
            // 
            this.xButton.BackColor = System.Drawing.Color.Transparent;
            this.xButton.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.xButton, "xButton");
            this.xButton.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.xButton.ButtonImageDisable = null;
            this.xButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.xButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.xButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.xButton.ButtonMouseOverImage2 = null;
            this.xButton.ButtonText = "";
            this.xButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.xButton.mouseActionEnable = false;
            this.xButton.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.xButton.mouseOverEnable = true;
            this.xButton.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.xButton.mouseOverImage2Enable = false;
            this.xButton.Name = "xButton";
            this.xButton.roundEnable = false;
            this.xButton.Tag = 8;
            this.xButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // yButton
            // 
            this.yButton.BackColor = System.Drawing.Color.Transparent;
            this.yButton.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.yButton, "yButton");
            this.yButton.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.yButton.ButtonImageDisable = null;
            this.yButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.yButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.yButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.yButton.ButtonMouseOverImage2 = null;
            this.yButton.ButtonText = "";
            this.yButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.yButton.mouseActionEnable = false;
            this.yButton.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.yButton.mouseOverEnable = true;
            this.yButton.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.yButton.mouseOverImage2Enable = false;
            this.yButton.Name = "yButton";
            this.yButton.roundEnable = false;
            this.yButton.Tag = 9;
            this.yButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // l1Button
            // 
            this.l1Button.BackColor = System.Drawing.Color.Transparent;
            this.l1Button.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.l1Button, "l1Button");
            this.l1Button.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.l1Button.ButtonImageDisable = null;
            this.l1Button.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.l1Button.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.l1Button.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.l1Button.ButtonMouseOverImage2 = null;
            this.l1Button.ButtonText = "";
            this.l1Button.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.l1Button.mouseActionEnable = false;
            this.l1Button.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.l1Button.mouseOverEnable = true;
            this.l1Button.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.l1Button.mouseOverImage2Enable = false;
            this.l1Button.Name = "l1Button";
            this.l1Button.roundEnable = false;
            this.l1Button.Tag = 10;
            this.l1Button.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // r1Button
            // 
            this.r1Button.BackColor = System.Drawing.Color.Transparent;
            this.r1Button.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.r1Button, "r1Button");
            this.r1Button.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.r1Button.ButtonImageDisable = null;
            this.r1Button.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.r1Button.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.r1Button.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.r1Button.ButtonMouseOverImage2 = null;
            this.r1Button.ButtonText = "";
            this.r1Button.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.r1Button.mouseActionEnable = false;
            this.r1Button.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.r1Button.mouseOverEnable = true;
            this.r1Button.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.r1Button.mouseOverImage2Enable = false;
            this.r1Button.Name = "r1Button";
            this.r1Button.roundEnable = false;
            this.r1Button.Tag = 11;
            this.r1Button.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // l2Button
            // 
            this.l2Button.BackColor = System.Drawing.Color.Transparent;
            this.l2Button.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.l2Button, "l2Button");
            this.l2Button.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.l2Button.ButtonImageDisable = null;
            this.l2Button.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.l2Button.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.l2Button.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.l2Button.ButtonMouseOverImage2 = null;
            this.l2Button.ButtonText = "";
            this.l2Button.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.l2Button.mouseActionEnable = false;
            this.l2Button.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.l2Button.mouseOverEnable = true;
            this.l2Button.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.l2Button.mouseOverImage2Enable = false;
            this.l2Button.Name = "l2Button";
            this.l2Button.roundEnable = false;
            this.l2Button.Tag = 12;
            this.l2Button.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // r2Button
            // 
            this.r2Button.BackColor = System.Drawing.Color.Transparent;
            this.r2Button.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.r2Button, "r2Button");
            this.r2Button.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.r2Button.ButtonImageDisable = null;
            this.r2Button.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.r2Button.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.r2Button.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.r2Button.ButtonMouseOverImage2 = null;
            this.r2Button.ButtonText = "";
            this.r2Button.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.r2Button.mouseActionEnable = false;
            this.r2Button.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.r2Button.mouseOverEnable = true;
            this.r2Button.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.r2Button.mouseOverImage2Enable = false;
            this.r2Button.Name = "r2Button";
            this.r2Button.roundEnable = false;
            this.r2Button.Tag = 13;
            this.r2Button.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // l3Button
            // 
            this.l3Button.BackColor = System.Drawing.Color.Transparent;
            this.l3Button.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.l3Button, "l3Button");
            this.l3Button.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.l3Button.ButtonImageDisable = null;
            this.l3Button.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.l3Button.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.l3Button.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.l3Button.ButtonMouseOverImage2 = null;
            this.l3Button.ButtonText = "";
            this.l3Button.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.l3Button.mouseActionEnable = false;
            this.l3Button.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.l3Button.mouseOverEnable = true;
            this.l3Button.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.l3Button.mouseOverImage2Enable = false;
            this.l3Button.Name = "l3Button";
            this.l3Button.roundEnable = true;
            this.l3Button.Tag = 14;
            this.l3Button.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // r3Button
            // 
            this.r3Button.BackColor = System.Drawing.Color.Transparent;
            this.r3Button.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.r3Button, "r3Button");
            this.r3Button.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.r3Button.ButtonImageDisable = null;
            this.r3Button.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.r3Button.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.r3Button.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.r3Button.ButtonMouseOverImage2 = null;
            this.r3Button.ButtonText = "";
            this.r3Button.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.r3Button.mouseActionEnable = false;
            this.r3Button.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.r3Button.mouseOverEnable = true;
            this.r3Button.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.r3Button.mouseOverImage2Enable = false;
            this.r3Button.Name = "r3Button";
            this.r3Button.roundEnable = true;
            this.r3Button.Tag = 15;
            this.r3Button.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // upButton_JoyL
            // 
            this.upButton_JoyL.BackColor = System.Drawing.Color.Transparent;
            this.upButton_JoyL.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.upButton_JoyL, "upButton_JoyL");
            this.upButton_JoyL.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.upButton_JoyL.ButtonImageDisable = null;
            this.upButton_JoyL.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.upButton_JoyL.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.upButton_JoyL.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.upButton_JoyL.ButtonMouseOverImage2 = null;
            this.upButton_JoyL.ButtonText = "";
            this.upButton_JoyL.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.upButton_JoyL.mouseActionEnable = false;
            this.upButton_JoyL.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.upButton_JoyL.mouseOverEnable = true;
            this.upButton_JoyL.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.upButton_JoyL.mouseOverImage2Enable = false;
            this.upButton_JoyL.Name = "upButton_JoyL";
            this.upButton_JoyL.roundEnable = false;
            this.upButton_JoyL.Tag = 16;
            this.upButton_JoyL.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // downButton_JoyL
            // 
            this.downButton_JoyL.BackColor = System.Drawing.Color.Transparent;
            this.downButton_JoyL.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.downButton_JoyL, "downButton_JoyL");
            this.downButton_JoyL.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.downButton_JoyL.ButtonImageDisable = null;
            this.downButton_JoyL.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.downButton_JoyL.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.downButton_JoyL.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.downButton_JoyL.ButtonMouseOverImage2 = null;
            this.downButton_JoyL.ButtonText = "";
            this.downButton_JoyL.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.downButton_JoyL.mouseActionEnable = false;
            this.downButton_JoyL.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.downButton_JoyL.mouseOverEnable = true;
            this.downButton_JoyL.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.downButton_JoyL.mouseOverImage2Enable = false;
            this.downButton_JoyL.Name = "downButton_JoyL";
            this.downButton_JoyL.roundEnable = false;
            this.downButton_JoyL.Tag = 17;
            this.downButton_JoyL.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // leftButton_JoyL
            // 
            this.leftButton_JoyL.BackColor = System.Drawing.Color.Transparent;
            this.leftButton_JoyL.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.leftButton_JoyL, "leftButton_JoyL");
            this.leftButton_JoyL.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton_JoyL.ButtonImageDisable = null;
            this.leftButton_JoyL.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton_JoyL.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton_JoyL.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton_JoyL.ButtonMouseOverImage2 = null;
            this.leftButton_JoyL.ButtonText = "";
            this.leftButton_JoyL.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.leftButton_JoyL.mouseActionEnable = false;
            this.leftButton_JoyL.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton_JoyL.mouseOverEnable = true;
            this.leftButton_JoyL.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton_JoyL.mouseOverImage2Enable = false;
            this.leftButton_JoyL.Name = "leftButton_JoyL";
            this.leftButton_JoyL.roundEnable = false;
            this.leftButton_JoyL.Tag = 18;
            this.leftButton_JoyL.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // rightButton_JoyL
            // 
            this.rightButton_JoyL.BackColor = System.Drawing.Color.Transparent;
            this.rightButton_JoyL.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.rightButton_JoyL, "rightButton_JoyL");
            this.rightButton_JoyL.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton_JoyL.ButtonImageDisable = null;
            this.rightButton_JoyL.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton_JoyL.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton_JoyL.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton_JoyL.ButtonMouseOverImage2 = null;
            this.rightButton_JoyL.ButtonText = "";
            this.rightButton_JoyL.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.rightButton_JoyL.mouseActionEnable = false;
            this.rightButton_JoyL.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton_JoyL.mouseOverEnable = true;
            this.rightButton_JoyL.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton_JoyL.mouseOverImage2Enable = false;
            this.rightButton_JoyL.Name = "rightButton_JoyL";
            this.rightButton_JoyL.roundEnable = false;
            this.rightButton_JoyL.Tag = 19;
            this.rightButton_JoyL.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // upButton_JoyR
            // 
            this.upButton_JoyR.BackColor = System.Drawing.Color.Transparent;
            this.upButton_JoyR.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.upButton_JoyR, "upButton_JoyR");
            this.upButton_JoyR.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.upButton_JoyR.ButtonImageDisable = null;
            this.upButton_JoyR.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.upButton_JoyR.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.upButton_JoyR.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.upButton_JoyR.ButtonMouseOverImage2 = null;
            this.upButton_JoyR.ButtonText = "";
            this.upButton_JoyR.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.upButton_JoyR.mouseActionEnable = false;
            this.upButton_JoyR.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.upButton_JoyR.mouseOverEnable = true;
            this.upButton_JoyR.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.upButton_JoyR.mouseOverImage2Enable = false;
            this.upButton_JoyR.Name = "upButton_JoyR";
            this.upButton_JoyR.roundEnable = false;
            this.upButton_JoyR.Tag = 20;
            this.upButton_JoyR.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // downButton_JoyR
            // 
            this.downButton_JoyR.BackColor = System.Drawing.Color.Transparent;
            this.downButton_JoyR.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.downButton_JoyR, "downButton_JoyR");
            this.downButton_JoyR.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.downButton_JoyR.ButtonImageDisable = null;
            this.downButton_JoyR.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.downButton_JoyR.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.downButton_JoyR.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.downButton_JoyR.ButtonMouseOverImage2 = null;
            this.downButton_JoyR.ButtonText = "";
            this.downButton_JoyR.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.downButton_JoyR.mouseActionEnable = false;
            this.downButton_JoyR.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.downButton_JoyR.mouseOverEnable = true;
            this.downButton_JoyR.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.downButton_JoyR.mouseOverImage2Enable = false;
            this.downButton_JoyR.Name = "downButton_JoyR";
            this.downButton_JoyR.roundEnable = false;
            this.downButton_JoyR.Tag = 21;
            this.downButton_JoyR.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // leftButton_JoyR
            // 
            this.leftButton_JoyR.BackColor = System.Drawing.Color.Transparent;
            this.leftButton_JoyR.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.leftButton_JoyR, "leftButton_JoyR");
            this.leftButton_JoyR.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton_JoyR.ButtonImageDisable = null;
            this.leftButton_JoyR.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton_JoyR.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton_JoyR.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton_JoyR.ButtonMouseOverImage2 = null;
            this.leftButton_JoyR.ButtonText = "";
            this.leftButton_JoyR.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.leftButton_JoyR.mouseActionEnable = false;
            this.leftButton_JoyR.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton_JoyR.mouseOverEnable = true;
            this.leftButton_JoyR.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.leftButton_JoyR.mouseOverImage2Enable = false;
            this.leftButton_JoyR.Name = "leftButton_JoyR";
            this.leftButton_JoyR.roundEnable = false;
            this.leftButton_JoyR.Tag = 22;
            this.leftButton_JoyR.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // rightButton_JoyR
            // 
            this.rightButton_JoyR.BackColor = System.Drawing.Color.Transparent;
            this.rightButton_JoyR.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.rightButton_JoyR, "rightButton_JoyR");
            this.rightButton_JoyR.ButtonImage = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton_JoyR.ButtonImageDisable = null;
            this.rightButton_JoyR.ButtonImageFocus = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton_JoyR.ButtonImageNormal = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton_JoyR.ButtonImagePress = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton_JoyR.ButtonMouseOverImage2 = null;
            this.rightButton_JoyR.ButtonText = "";
            this.rightButton_JoyR.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.rightButton_JoyR.mouseActionEnable = false;
            this.rightButton_JoyR.MouseClickImage = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton_JoyR.mouseOverEnable = true;
            this.rightButton_JoyR.MouseOverImage = global::SFC30XInput.Properties.Resources.Button;
            this.rightButton_JoyR.mouseOverImage2Enable = false;
            this.rightButton_JoyR.Name = "rightButton_JoyR";
            this.rightButton_JoyR.roundEnable = false;
            this.rightButton_JoyR.Tag = 23;
            this.rightButton_JoyR.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // upButton_xinput
            // 
            this.upButton_xinput.BackColor = System.Drawing.Color.Transparent;
            this.upButton_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.upButton_xinput, "upButton_xinput");
            this.upButton_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.up_xbox360;
            this.upButton_xinput.ButtonImageDisable = null;
            this.upButton_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.up_xbox3601;
            this.upButton_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.up_xbox360;
            this.upButton_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.up_xbox3601;
            this.upButton_xinput.ButtonMouseOverImage2 = null;
            this.upButton_xinput.ButtonText = "";
            this.upButton_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.upButton_xinput.mouseActionEnable = false;
            this.upButton_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.up_xbox3601;
            this.upButton_xinput.mouseOverEnable = true;
            this.upButton_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.up_xbox3601;
            this.upButton_xinput.mouseOverImage2Enable = false;
            this.upButton_xinput.Name = "upButton_xinput";
            this.upButton_xinput.roundEnable = false;
            this.upButton_xinput.Tag = 0;
            // 
            // downButton_xinput
            // 
            this.downButton_xinput.BackColor = System.Drawing.Color.Transparent;
            this.downButton_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.downButton_xinput, "downButton_xinput");
            this.downButton_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.down_xbox360;
            this.downButton_xinput.ButtonImageDisable = null;
            this.downButton_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.down_xbox3601;
            this.downButton_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.down_xbox360;
            this.downButton_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.down_xbox3601;
            this.downButton_xinput.ButtonMouseOverImage2 = null;
            this.downButton_xinput.ButtonText = "";
            this.downButton_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.downButton_xinput.mouseActionEnable = false;
            this.downButton_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.down_xbox3601;
            this.downButton_xinput.mouseOverEnable = true;
            this.downButton_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.down_xbox3601;
            this.downButton_xinput.mouseOverImage2Enable = false;
            this.downButton_xinput.Name = "downButton_xinput";
            this.downButton_xinput.roundEnable = false;
            this.downButton_xinput.Tag = 1;
            // 
            // leftButton_xinput
            // 
            this.leftButton_xinput.BackColor = System.Drawing.Color.Transparent;
            this.leftButton_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.leftButton_xinput, "leftButton_xinput");
            this.leftButton_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.left_xbox360;
            this.leftButton_xinput.ButtonImageDisable = null;
            this.leftButton_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.left_xbox3601;
            this.leftButton_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.left_xbox360;
            this.leftButton_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.left_xbox3601;
            this.leftButton_xinput.ButtonMouseOverImage2 = null;
            this.leftButton_xinput.ButtonText = "";
            this.leftButton_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.leftButton_xinput.mouseActionEnable = false;
            this.leftButton_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.left_xbox3601;
            this.leftButton_xinput.mouseOverEnable = true;
            this.leftButton_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.left_xbox3601;
            this.leftButton_xinput.mouseOverImage2Enable = false;
            this.leftButton_xinput.Name = "leftButton_xinput";
            this.leftButton_xinput.roundEnable = false;
            this.leftButton_xinput.Tag = 2;
            // 
            // rightButton_xinput
            // 
            this.rightButton_xinput.BackColor = System.Drawing.Color.Transparent;
            this.rightButton_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.rightButton_xinput, "rightButton_xinput");
            this.rightButton_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.right_xbox360;
            this.rightButton_xinput.ButtonImageDisable = null;
            this.rightButton_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.right_xbox3601;
            this.rightButton_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.right_xbox360;
            this.rightButton_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.right_xbox3601;
            this.rightButton_xinput.ButtonMouseOverImage2 = null;
            this.rightButton_xinput.ButtonText = "";
            this.rightButton_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.rightButton_xinput.mouseActionEnable = false;
            this.rightButton_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.right_xbox3601;
            this.rightButton_xinput.mouseOverEnable = true;
            this.rightButton_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.right_xbox3601;
            this.rightButton_xinput.mouseOverImage2Enable = false;
            this.rightButton_xinput.Name = "rightButton_xinput";
            this.rightButton_xinput.roundEnable = false;
            this.rightButton_xinput.Tag = 3;
            // 
            // selectButton_xinput
            // 
            this.selectButton_xinput.BackColor = System.Drawing.Color.Transparent;
            this.selectButton_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.selectButton_xinput, "selectButton_xinput");
            this.selectButton_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.select_xbox360;
            this.selectButton_xinput.ButtonImageDisable = null;
            this.selectButton_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.select_xbox3601;
            this.selectButton_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.select_xbox360;
            this.selectButton_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.select_xbox3601;
            this.selectButton_xinput.ButtonMouseOverImage2 = null;
            this.selectButton_xinput.ButtonText = "";
            this.selectButton_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.selectButton_xinput.mouseActionEnable = false;
            this.selectButton_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.select_xbox3601;
            this.selectButton_xinput.mouseOverEnable = true;
            this.selectButton_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.select_xbox3601;
            this.selectButton_xinput.mouseOverImage2Enable = false;
            this.selectButton_xinput.Name = "selectButton_xinput";
            this.selectButton_xinput.roundEnable = false;
            this.selectButton_xinput.Tag = 4;
            // 
            // startButton_xinput
            // 
            this.startButton_xinput.BackColor = System.Drawing.Color.Transparent;
            this.startButton_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.startButton_xinput, "startButton_xinput");
            this.startButton_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.start_xbox360;
            this.startButton_xinput.ButtonImageDisable = null;
            this.startButton_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.start_xbox3601;
            this.startButton_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.start_xbox360;
            this.startButton_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.start_xbox3601;
            this.startButton_xinput.ButtonMouseOverImage2 = null;
            this.startButton_xinput.ButtonText = "";
            this.startButton_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.startButton_xinput.mouseActionEnable = false;
            this.startButton_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.start_xbox3601;
            this.startButton_xinput.mouseOverEnable = true;
            this.startButton_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.start_xbox3601;
            this.startButton_xinput.mouseOverImage2Enable = false;
            this.startButton_xinput.Name = "startButton_xinput";
            this.startButton_xinput.roundEnable = false;
            this.startButton_xinput.Tag = 5;
            // 
            // bButton_xinput
            // 
            this.bButton_xinput.BackColor = System.Drawing.Color.Transparent;
            this.bButton_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.bButton_xinput, "bButton_xinput");
            this.bButton_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.b_xbox360;
            this.bButton_xinput.ButtonImageDisable = null;
            this.bButton_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.b_xbox3601;
            this.bButton_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.b_xbox360;
            this.bButton_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.b_xbox3601;
            this.bButton_xinput.ButtonMouseOverImage2 = null;
            this.bButton_xinput.ButtonText = "";
            this.bButton_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.bButton_xinput.mouseActionEnable = false;
            this.bButton_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.b_xbox3601;
            this.bButton_xinput.mouseOverEnable = true;
            this.bButton_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.b_xbox3601;
            this.bButton_xinput.mouseOverImage2Enable = false;
            this.bButton_xinput.Name = "bButton_xinput";
            this.bButton_xinput.roundEnable = false;
            this.bButton_xinput.Tag = 6;
            // 
            // aButton_xinput
            // 
            this.aButton_xinput.BackColor = System.Drawing.Color.Transparent;
            this.aButton_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.aButton_xinput, "aButton_xinput");
            this.aButton_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.a_xbox360;
            this.aButton_xinput.ButtonImageDisable = null;
            this.aButton_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.a_xbox3601;
            this.aButton_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.a_xbox360;
            this.aButton_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.a_xbox3601;
            this.aButton_xinput.ButtonMouseOverImage2 = null;
            this.aButton_xinput.ButtonText = "";
            this.aButton_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.aButton_xinput.mouseActionEnable = false;
            this.aButton_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.a_xbox3601;
            this.aButton_xinput.mouseOverEnable = true;
            this.aButton_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.a_xbox3601;
            this.aButton_xinput.mouseOverImage2Enable = false;
            this.aButton_xinput.Name = "aButton_xinput";
            this.aButton_xinput.roundEnable = false;
            this.aButton_xinput.Tag = 7;
            // 
            // xButton_xinput
            // 
            this.xButton_xinput.BackColor = System.Drawing.Color.Transparent;
            this.xButton_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.xButton_xinput, "xButton_xinput");
            this.xButton_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.x_xbox360;
            this.xButton_xinput.ButtonImageDisable = null;
            this.xButton_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.x_xbox3601;
            this.xButton_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.x_xbox360;
            this.xButton_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.x_xbox3601;
            this.xButton_xinput.ButtonMouseOverImage2 = null;
            this.xButton_xinput.ButtonText = "";
            this.xButton_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.xButton_xinput.mouseActionEnable = false;
            this.xButton_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.x_xbox3601;
            this.xButton_xinput.mouseOverEnable = true;
            this.xButton_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.x_xbox3601;
            this.xButton_xinput.mouseOverImage2Enable = false;
            this.xButton_xinput.Name = "xButton_xinput";
            this.xButton_xinput.roundEnable = false;
            this.xButton_xinput.Tag = 8;
            // 
            // yButton_xinput
            // 
            this.yButton_xinput.BackColor = System.Drawing.Color.Transparent;
            this.yButton_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.yButton_xinput, "yButton_xinput");
            this.yButton_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.y_xbox360;
            this.yButton_xinput.ButtonImageDisable = null;
            this.yButton_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.y_xbox3601;
            this.yButton_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.y_xbox360;
            this.yButton_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.y_xbox3601;
            this.yButton_xinput.ButtonMouseOverImage2 = null;
            this.yButton_xinput.ButtonText = "";
            this.yButton_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.yButton_xinput.mouseActionEnable = false;
            this.yButton_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.y_xbox3601;
            this.yButton_xinput.mouseOverEnable = true;
            this.yButton_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.y_xbox3601;
            this.yButton_xinput.mouseOverImage2Enable = false;
            this.yButton_xinput.Name = "yButton_xinput";
            this.yButton_xinput.roundEnable = false;
            this.yButton_xinput.Tag = 9;
            // 
            // l1Button_xinput
            // 
            this.l1Button_xinput.BackColor = System.Drawing.Color.Transparent;
            this.l1Button_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.l1Button_xinput, "l1Button_xinput");
            this.l1Button_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.lb_xbox360;
            this.l1Button_xinput.ButtonImageDisable = null;
            this.l1Button_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.lb_xbox3601;
            this.l1Button_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.lb_xbox360;
            this.l1Button_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.lb_xbox3601;
            this.l1Button_xinput.ButtonMouseOverImage2 = null;
            this.l1Button_xinput.ButtonText = "";
            this.l1Button_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.l1Button_xinput.mouseActionEnable = false;
            this.l1Button_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.lb_xbox3601;
            this.l1Button_xinput.mouseOverEnable = true;
            this.l1Button_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.lb_xbox3601;
            this.l1Button_xinput.mouseOverImage2Enable = false;
            this.l1Button_xinput.Name = "l1Button_xinput";
            this.l1Button_xinput.roundEnable = false;
            this.l1Button_xinput.Tag = 10;
            // 
            // r1Button_xinput
            // 
            this.r1Button_xinput.BackColor = System.Drawing.Color.Transparent;
            this.r1Button_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.r1Button_xinput, "r1Button_xinput");
            this.r1Button_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.rb_xbox360;
            this.r1Button_xinput.ButtonImageDisable = null;
            this.r1Button_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.rb_xbox3601;
            this.r1Button_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.rb_xbox360;
            this.r1Button_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.rb_xbox3601;
            this.r1Button_xinput.ButtonMouseOverImage2 = null;
            this.r1Button_xinput.ButtonText = "";
            this.r1Button_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.r1Button_xinput.mouseActionEnable = false;
            this.r1Button_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.rb_xbox3601;
            this.r1Button_xinput.mouseOverEnable = true;
            this.r1Button_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.rb_xbox3601;
            this.r1Button_xinput.mouseOverImage2Enable = false;
            this.r1Button_xinput.Name = "r1Button_xinput";
            this.r1Button_xinput.roundEnable = false;
            this.r1Button_xinput.Tag = 11;
            // 
            // l2Button_xinput
            // 
            this.l2Button_xinput.BackColor = System.Drawing.Color.Transparent;
            this.l2Button_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.l2Button_xinput, "l2Button_xinput");
            this.l2Button_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.lt_xbox360;
            this.l2Button_xinput.ButtonImageDisable = null;
            this.l2Button_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.lt_xbox3601;
            this.l2Button_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.lt_xbox360;
            this.l2Button_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.lt_xbox3601;
            this.l2Button_xinput.ButtonMouseOverImage2 = null;
            this.l2Button_xinput.ButtonText = "";
            this.l2Button_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.l2Button_xinput.mouseActionEnable = false;
            this.l2Button_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.lt_xbox3601;
            this.l2Button_xinput.mouseOverEnable = true;
            this.l2Button_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.lt_xbox3601;
            this.l2Button_xinput.mouseOverImage2Enable = false;
            this.l2Button_xinput.Name = "l2Button_xinput";
            this.l2Button_xinput.roundEnable = false;
            this.l2Button_xinput.Tag = 12;
            // 
            // r2Button_xinput
            // 
            this.r2Button_xinput.BackColor = System.Drawing.Color.Transparent;
            this.r2Button_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.r2Button_xinput, "r2Button_xinput");
            this.r2Button_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.rt_xbox360;
            this.r2Button_xinput.ButtonImageDisable = null;
            this.r2Button_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.rt_xbox3601;
            this.r2Button_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.rt_xbox360;
            this.r2Button_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.rt_xbox3601;
            this.r2Button_xinput.ButtonMouseOverImage2 = null;
            this.r2Button_xinput.ButtonText = "";
            this.r2Button_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.r2Button_xinput.mouseActionEnable = false;
            this.r2Button_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.rt_xbox3601;
            this.r2Button_xinput.mouseOverEnable = true;
            this.r2Button_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.rt_xbox3601;
            this.r2Button_xinput.mouseOverImage2Enable = false;
            this.r2Button_xinput.Name = "r2Button_xinput";
            this.r2Button_xinput.roundEnable = false;
            this.r2Button_xinput.Tag = 13;
            // 
            // joyLButton_xinput
            // 
            this.joyLButton_xinput.BackColor = System.Drawing.Color.Transparent;
            this.joyLButton_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.joyLButton_xinput, "joyLButton_xinput");
            this.joyLButton_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.joyl_xbox360;
            this.joyLButton_xinput.ButtonImageDisable = null;
            this.joyLButton_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.joyl_xbox3601;
            this.joyLButton_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.joyl_xbox360;
            this.joyLButton_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.joyl_xbox3601;
            this.joyLButton_xinput.ButtonMouseOverImage2 = null;
            this.joyLButton_xinput.ButtonText = "";
            this.joyLButton_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.joyLButton_xinput.mouseActionEnable = false;
            this.joyLButton_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.joyl_xbox3601;
            this.joyLButton_xinput.mouseOverEnable = true;
            this.joyLButton_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.joyl_xbox3601;
            this.joyLButton_xinput.mouseOverImage2Enable = false;
            this.joyLButton_xinput.Name = "joyLButton_xinput";
            this.joyLButton_xinput.roundEnable = false;
            this.joyLButton_xinput.Tag = 13;
            // 
            // joyRButton_xinput
            // 
            this.joyRButton_xinput.BackColor = System.Drawing.Color.Transparent;
            this.joyRButton_xinput.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.joyRButton_xinput, "joyRButton_xinput");
            this.joyRButton_xinput.ButtonImage = global::SFC30XInput.Properties.Resources.joyr_xbox360;
            this.joyRButton_xinput.ButtonImageDisable = null;
            this.joyRButton_xinput.ButtonImageFocus = global::SFC30XInput.Properties.Resources.joyr_xbox3601;
            this.joyRButton_xinput.ButtonImageNormal = global::SFC30XInput.Properties.Resources.joyr_xbox360;
            this.joyRButton_xinput.ButtonImagePress = global::SFC30XInput.Properties.Resources.joyr_xbox3601;
            this.joyRButton_xinput.ButtonMouseOverImage2 = null;
            this.joyRButton_xinput.ButtonText = "";
            this.joyRButton_xinput.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.joyRButton_xinput.mouseActionEnable = false;
            this.joyRButton_xinput.MouseClickImage = global::SFC30XInput.Properties.Resources.joyr_xbox3601;
            this.joyRButton_xinput.mouseOverEnable = true;
            this.joyRButton_xinput.MouseOverImage = global::SFC30XInput.Properties.Resources.joyr_xbox3601;
            this.joyRButton_xinput.mouseOverImage2Enable = false;
            this.joyRButton_xinput.Name = "joyRButton_xinput";
            this.joyRButton_xinput.roundEnable = false;
            this.joyRButton_xinput.Tag = 13;
            // 
            // keyboardButton
            // 
            this.keyboardButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.keyboardButton, "keyboardButton");
            this.keyboardButton.ButtonImage = global::SFC30XInput.Properties.Resources.keyboardmode;
            this.keyboardButton.ButtonImageDisable = null;
            this.keyboardButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.keyboardmode_Focus;
            this.keyboardButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.keyboardmode;
            this.keyboardButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.keyboardmode_Focus;
            this.keyboardButton.ButtonMouseOverImage2 = null;
            this.keyboardButton.ButtonText = "";
            this.keyboardButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.keyboardButton.mouseActionEnable = true;
            this.keyboardButton.MouseClickImage = global::SFC30XInput.Properties.Resources.keyboardmode_Focus;
            this.keyboardButton.mouseOverEnable = true;
            this.keyboardButton.MouseOverImage = global::SFC30XInput.Properties.Resources.keyboardmode_Over;
            this.keyboardButton.mouseOverImage2Enable = false;
            this.keyboardButton.Name = "keyboardButton";
            this.keyboardButton.roundEnable = false;
            this.keyboardButton.Tag = 0;
            this.keyboardButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.keyboardButton_Click);
            // 
            // xinputButton
            // 
            this.xinputButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.xinputButton, "xinputButton");
            this.xinputButton.ButtonImage = global::SFC30XInput.Properties.Resources.xinputmode;
            this.xinputButton.ButtonImageDisable = null;
            this.xinputButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.xinputmode_Focus;
            this.xinputButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.xinputmode;
            this.xinputButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.xinputmode_Focus;
            this.xinputButton.ButtonMouseOverImage2 = null;
            this.xinputButton.ButtonText = "";
            this.xinputButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.xinputButton.mouseActionEnable = true;
            this.xinputButton.MouseClickImage = global::SFC30XInput.Properties.Resources.xinputmode_Focus;
            this.xinputButton.mouseOverEnable = true;
            this.xinputButton.MouseOverImage = global::SFC30XInput.Properties.Resources.xinputmode_Over;
            this.xinputButton.mouseOverImage2Enable = false;
            this.xinputButton.Name = "xinputButton";
            this.xinputButton.roundEnable = false;
            this.xinputButton.Tag = 0;
            this.xinputButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.xinputButton_Click);
            // 
            // swapabxyButton
            // 
            this.swapabxyButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.swapabxyButton, "swapabxyButton");
            this.swapabxyButton.ButtonImage = global::SFC30XInput.Properties.Resources.swapabxy;
            this.swapabxyButton.ButtonImageDisable = global::SFC30XInput.Properties.Resources.swapabxy1;
            this.swapabxyButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.swapabxy_Focus;
            this.swapabxyButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.swapabxy;
            this.swapabxyButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.swapabxy_Focus;
            this.swapabxyButton.ButtonMouseOverImage2 = global::SFC30XInput.Properties.Resources.swapabxy_Over2;
            this.swapabxyButton.ButtonText = "";
            this.swapabxyButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.swapabxyButton.mouseActionEnable = true;
            this.swapabxyButton.MouseClickImage = global::SFC30XInput.Properties.Resources.swapabxy_Focus;
            this.swapabxyButton.mouseOverEnable = true;
            this.swapabxyButton.MouseOverImage = global::SFC30XInput.Properties.Resources.swapabxy_Over;
            this.swapabxyButton.mouseOverImage2Enable = true;
            this.swapabxyButton.Name = "swapabxyButton";
            this.swapabxyButton.roundEnable = false;
            this.swapabxyButton.Tag = 0;
            this.swapabxyButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.swapabxyButton_Click);
            // 
            // swapdpadButton
            // 
            this.swapdpadButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.swapdpadButton, "swapdpadButton");
            this.swapdpadButton.ButtonImage = global::SFC30XInput.Properties.Resources.swapdpad;
            this.swapdpadButton.ButtonImageDisable = global::SFC30XInput.Properties.Resources.swapdpad3;
            this.swapdpadButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.swapdpad2;
            this.swapdpadButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.swapdpad;
            this.swapdpadButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.swapdpad2;
            this.swapdpadButton.ButtonMouseOverImage2 = global::SFC30XInput.Properties.Resources.swapdpad21;
            this.swapdpadButton.ButtonText = "";
            this.swapdpadButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.swapdpadButton.mouseActionEnable = true;
            this.swapdpadButton.MouseClickImage = global::SFC30XInput.Properties.Resources.swapdpad2;
            this.swapdpadButton.mouseOverEnable = true;
            this.swapdpadButton.MouseOverImage = global::SFC30XInput.Properties.Resources.swapdpad1;
            this.swapdpadButton.mouseOverImage2Enable = true;
            this.swapdpadButton.Name = "swapdpadButton";
            this.swapdpadButton.roundEnable = false;
            this.swapdpadButton.Tag = 0;
            this.swapdpadButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.swapdpadButton_Click);
            // 
            // loadButton
            // 
            this.loadButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.loadButton, "loadButton");
            this.loadButton.ButtonImage = global::SFC30XInput.Properties.Resources.__load;
            this.loadButton.ButtonImageDisable = null;
            this.loadButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.__load_Focus;
            this.loadButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.__load;
            this.loadButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.__load_Focus;
            this.loadButton.ButtonMouseOverImage2 = null;
            this.loadButton.ButtonText = "";
            this.loadButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.loadButton.mouseActionEnable = true;
            this.loadButton.MouseClickImage = global::SFC30XInput.Properties.Resources.__load_Focus;
            this.loadButton.mouseOverEnable = true;
            this.loadButton.MouseOverImage = global::SFC30XInput.Properties.Resources.__load_Focus;
            this.loadButton.mouseOverImage2Enable = false;
            this.loadButton.Name = "loadButton";
            this.loadButton.roundEnable = false;
            this.loadButton.Tag = 0;
            this.loadButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.loadButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.ButtonImage = global::SFC30XInput.Properties.Resources.__save;
            this.saveButton.ButtonImageDisable = null;
            this.saveButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.__save_Focus;
            this.saveButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.__save;
            this.saveButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.__save_Focus;
            this.saveButton.ButtonMouseOverImage2 = null;
            this.saveButton.ButtonText = "";
            this.saveButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.saveButton.mouseActionEnable = true;
            this.saveButton.MouseClickImage = global::SFC30XInput.Properties.Resources.__save_Focus;
            this.saveButton.mouseOverEnable = true;
            this.saveButton.MouseOverImage = global::SFC30XInput.Properties.Resources.__save_Focus;
            this.saveButton.mouseOverImage2Enable = false;
            this.saveButton.Name = "saveButton";
            this.saveButton.roundEnable = false;
            this.saveButton.Tag = 0;
            this.saveButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.saveButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.clearButton, "clearButton");
            this.clearButton.ButtonImage = global::SFC30XInput.Properties.Resources.__clear;
            this.clearButton.ButtonImageDisable = null;
            this.clearButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.__clear_Focus;
            this.clearButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.__clear;
            this.clearButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.__clear_Focus;
            this.clearButton.ButtonMouseOverImage2 = null;
            this.clearButton.ButtonText = "";
            this.clearButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.clearButton.mouseActionEnable = true;
            this.clearButton.MouseClickImage = global::SFC30XInput.Properties.Resources.__clear_Focus;
            this.clearButton.mouseOverEnable = true;
            this.clearButton.MouseOverImage = global::SFC30XInput.Properties.Resources.__clear_Focus;
            this.clearButton.mouseOverImage2Enable = false;
            this.clearButton.Name = "clearButton";
            this.clearButton.roundEnable = false;
            this.clearButton.Tag = 0;
            this.clearButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.clearButton_Click);
            // 
            // aboutButton
            // 
            this.aboutButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.aboutButton, "aboutButton");
            this.aboutButton.ButtonImage = global::SFC30XInput.Properties.Resources.about;
            this.aboutButton.ButtonImageDisable = null;
            this.aboutButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.about_Over;
            this.aboutButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.about;
            this.aboutButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.about_Over;
            this.aboutButton.ButtonMouseOverImage2 = null;
            this.aboutButton.ButtonText = "";
            this.aboutButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.aboutButton.mouseActionEnable = true;
            this.aboutButton.MouseClickImage = global::SFC30XInput.Properties.Resources.about_Over;
            this.aboutButton.mouseOverEnable = true;
            this.aboutButton.MouseOverImage = global::SFC30XInput.Properties.Resources.about_Over;
            this.aboutButton.mouseOverImage2Enable = false;
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.roundEnable = false;
            this.aboutButton.Tag = 0;
            this.aboutButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.aboutButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.ButtonImage = global::SFC30XInput.Properties.Resources.__close;
            this.closeButton.ButtonImageDisable = null;
            this.closeButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.__close_Focus;
            this.closeButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.__close;
            this.closeButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.__close_Focus;
            this.closeButton.ButtonMouseOverImage2 = null;
            this.closeButton.ButtonText = "";
            this.closeButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.closeButton.mouseActionEnable = true;
            this.closeButton.MouseClickImage = global::SFC30XInput.Properties.Resources.__close_Focus;
            this.closeButton.mouseOverEnable = true;
            this.closeButton.MouseOverImage = global::SFC30XInput.Properties.Resources.__close_Focus;
            this.closeButton.mouseOverImage2Enable = false;
            this.closeButton.Name = "closeButton";
            this.closeButton.roundEnable = false;
            this.closeButton.Tag = 13;
            this.closeButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.closeButton_Click);
            // 
            // minButton
            // 
            this.minButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.minButton, "minButton");
            this.minButton.ButtonImage = global::SFC30XInput.Properties.Resources.__min;
            this.minButton.ButtonImageDisable = null;
            this.minButton.ButtonImageFocus = global::SFC30XInput.Properties.Resources.__min_Focus;
            this.minButton.ButtonImageNormal = global::SFC30XInput.Properties.Resources.__min;
            this.minButton.ButtonImagePress = global::SFC30XInput.Properties.Resources.__min_Focus;
            this.minButton.ButtonMouseOverImage2 = null;
            this.minButton.ButtonText = "";
            this.minButton.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.minButton.mouseActionEnable = true;
            this.minButton.MouseClickImage = global::SFC30XInput.Properties.Resources.__min_Focus;
            this.minButton.mouseOverEnable = true;
            this.minButton.MouseOverImage = global::SFC30XInput.Properties.Resources.__min_Focus;
            this.minButton.mouseOverImage2Enable = false;
            this.minButton.Name = "minButton";
            this.minButton.roundEnable = false;
            this.minButton.Tag = 13;
            this.minButton.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.minButton_Click);
            // 
            // buttonJoyL
            // 
            this.buttonJoyL.BackColor = System.Drawing.Color.Transparent;
            this.buttonJoyL.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.buttonJoyL, "buttonJoyL");
            this.buttonJoyL.ButtonImage = global::SFC30XInput.Properties.Resources.joy;
            this.buttonJoyL.ButtonImageDisable = null;
            this.buttonJoyL.ButtonImageFocus = global::SFC30XInput.Properties.Resources.joy_Focus;
            this.buttonJoyL.ButtonImageNormal = global::SFC30XInput.Properties.Resources.joy;
            this.buttonJoyL.ButtonImagePress = global::SFC30XInput.Properties.Resources.joy_Press;
            this.buttonJoyL.ButtonMouseOverImage2 = null;
            this.buttonJoyL.ButtonText = "";
            this.buttonJoyL.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.buttonJoyL.mouseActionEnable = false;
            this.buttonJoyL.MouseClickImage = global::SFC30XInput.Properties.Resources.joy_Press;
            this.buttonJoyL.mouseOverEnable = true;
            this.buttonJoyL.MouseOverImage = global::SFC30XInput.Properties.Resources.joy_Focus;
            this.buttonJoyL.mouseOverImage2Enable = false;
            this.buttonJoyL.Name = "buttonJoyL";
            this.buttonJoyL.roundEnable = false;
            this.buttonJoyL.Tag = 24;
            this.buttonJoyL.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // buttonJoyR
            // 
            this.buttonJoyR.BackColor = System.Drawing.Color.Transparent;
            this.buttonJoyR.BackgroundImage = global::SFC30XInput.Properties.Resources.Button;
            resources.ApplyResources(this.buttonJoyR, "buttonJoyR");
            this.buttonJoyR.ButtonImage = global::SFC30XInput.Properties.Resources.joy;
            this.buttonJoyR.ButtonImageDisable = null;
            this.buttonJoyR.ButtonImageFocus = global::SFC30XInput.Properties.Resources.joy_Focus;
            this.buttonJoyR.ButtonImageNormal = global::SFC30XInput.Properties.Resources.joy;
            this.buttonJoyR.ButtonImagePress = global::SFC30XInput.Properties.Resources.joy_Press;
            this.buttonJoyR.ButtonMouseOverImage2 = null;
            this.buttonJoyR.ButtonText = "";
            this.buttonJoyR.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.buttonJoyR.mouseActionEnable = false;
            this.buttonJoyR.MouseClickImage = global::SFC30XInput.Properties.Resources.joy_Press;
            this.buttonJoyR.mouseOverEnable = true;
            this.buttonJoyR.MouseOverImage = global::SFC30XInput.Properties.Resources.joy_Focus;
            this.buttonJoyR.mouseOverImage2Enable = false;
            this.buttonJoyR.Name = "buttonJoyR";
            this.buttonJoyR.roundEnable = false;
            this.buttonJoyR.Tag = 25;
            this.buttonJoyR.Click += new SFC30XInput.ImageButton.ClickEventHandler(this.mappingButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(199)))), ((int)(((byte)(108)))));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(131)))), ((int)(((byte)(100)))));
            this.label1.Name = "label1";
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SFC30XInput.Properties.Resources.MainBg;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.InstallDriverButton);
            this.Controls.Add(this.icon0Button);
            this.Controls.Add(this.icon1Button);
            this.Controls.Add(this.icon2Button);
            this.Controls.Add(this.icon3Button);
            this.Controls.Add(this.upButton);
            this.Controls.Add(this.downButton);
            this.Controls.Add(this.leftButton);
            this.Controls.Add(this.rightButton);
            this.Controls.Add(this.selectButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.bButton);
            this.Controls.Add(this.aButton);
            this.Controls.Add(this.xButton);
            this.Controls.Add(this.yButton);
            this.Controls.Add(this.l1Button);
            this.Controls.Add(this.r1Button);
            this.Controls.Add(this.l2Button);
            this.Controls.Add(this.r2Button);
            this.Controls.Add(this.l3Button);
            this.Controls.Add(this.r3Button);
            this.Controls.Add(this.upButton_JoyL);
            this.Controls.Add(this.downButton_JoyL);
            this.Controls.Add(this.leftButton_JoyL);
            this.Controls.Add(this.rightButton_JoyL);
            this.Controls.Add(this.upButton_JoyR);
            this.Controls.Add(this.downButton_JoyR);
            this.Controls.Add(this.leftButton_JoyR);
            this.Controls.Add(this.rightButton_JoyR);
            this.Controls.Add(this.upButton_xinput);
            this.Controls.Add(this.downButton_xinput);
            this.Controls.Add(this.leftButton_xinput);
            this.Controls.Add(this.rightButton_xinput);
            this.Controls.Add(this.selectButton_xinput);
            this.Controls.Add(this.startButton_xinput);
            this.Controls.Add(this.bButton_xinput);
            this.Controls.Add(this.aButton_xinput);
            this.Controls.Add(this.xButton_xinput);
            this.Controls.Add(this.yButton_xinput);
            this.Controls.Add(this.l1Button_xinput);
            this.Controls.Add(this.r1Button_xinput);
            this.Controls.Add(this.l2Button_xinput);
            this.Controls.Add(this.r2Button_xinput);
            this.Controls.Add(this.joyLButton_xinput);
            this.Controls.Add(this.joyRButton_xinput);
            this.Controls.Add(this.keyboardButton);
            this.Controls.Add(this.xinputButton);
            this.Controls.Add(this.swapabxyButton);
            this.Controls.Add(this.swapdpadButton);
            this.Controls.Add(this.loadButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.aboutButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.minButton);
            this.Controls.Add(this.Test);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.buttonJoyL);
            this.Controls.Add(this.buttonJoyR);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Click += new System.EventHandler(this.Form1_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.NotifyMenu.ResumeLayout(false);
            this.HelpMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
