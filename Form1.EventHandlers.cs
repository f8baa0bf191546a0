/*
 * Event handlers and helpers for the main form. Button clicks switch the focused controller slot
 * between keyboard and xinput emulation, toggle per-slot swap options, load or save ini profiles,
 * and move the window between the notification area and the taskbar. Most handlers index the
 * per-slot arrays (xinput_mode, xinput_as_360_buttons, swap_joy_hatSwitch, IniList, iconGuidList)
 * by focusIconIdx, so that field must name the selected slot before they run. iconButton_Click
 * changes focusIconIdx and then redraws every mode and swap button from those arrays.
 * UpdateIniMenuItem rebuilds four per-slot config submenus and packs the slot number into each
 * item's Tag, which ConfigMenuItem_Click unpacks to load the chosen file into that slot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using SharpDX.DirectInput;

namespace SFC30XInput
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region ButtonClick
        private void EnableSwitchModeMenuItem(bool Enabled)
        {
        }
        /// <summary>
        /// Acts only when the focused slot is in xinput mode. It switches the slot to keyboard and
        /// shows the swap buttons as disabled, since they are enabled only in xinput mode.
        /// Disabling keyboardButton itself leaves xinputButton as the only way back.
        /// </summary>
        private void keyboardButton_Click(object sender, System.EventArgs e)
        {
            if (xinput_mode[focusIconIdx])
            {
                SwitchKeyboardXInput(false);
                keyboardButton.SetButtonStatus(buttonStatus.Focus);
                xinputButton.SetButtonStatus(buttonStatus.Normal);
                swapabxyButton.SetButtonStatus((int)ImageButton.Status.Disable);
                swapdpadButton.SetButtonStatus((int)ImageButton.Status.Disable);
                keyboardButton.Enabled = false;
                xinputButton.Enabled = true;
                swapabxyButton.Enabled = false;
                swapdpadButton.Enabled = false;
            }          
        }

        /// <summary>
        /// Mirror of keyboardButton_Click for the xinput direction. The swap buttons get their look
        /// from the slot's stored flags, so a slot keeps its swap choices across mode changes.
        /// </summary>
        private void xinputButton_Click(object sender, System.EventArgs e)
        {
            if (!xinput_mode[focusIconIdx])
            {
                SwitchKeyboardXInput(true);
                keyboardButton.SetButtonStatus(buttonStatus.Normal);
                xinputButton.SetButtonStatus(buttonStatus.Focus);
                swapabxyButton.SetButtonStatus(xinput_as_360_buttons[focusIconIdx] ? buttonStatus.Focus: buttonStatus.Normal);
                swapdpadButton.SetButtonStatus(swap_joy_hatSwitch[focusIconIdx] ? buttonStatus.Focus: buttonStatus.Normal);
                keyboardButton.Enabled = true;
                xinputButton.Enabled = false;
                swapabxyButton.Enabled = true;
                swapdpadButton.Enabled = true;
            }
        }

        /// <summary>
        /// Flips the focused slot's ABXY flag, persists it through SaveSwapABXYToFile, then redraws
        /// the button. There is no mode check here; in keyboard mode the button is disabled
        /// instead.
        /// </summary>
        private void swapabxyButton_Click(object sender, System.EventArgs e)
        {
            xinput_as_360_buttons[focusIconIdx] = ! xinput_as_360_buttons[focusIconIdx];
            SaveSwapABXYToFile(xinput_as_360_buttons[focusIconIdx]);
            swapabxyButton.SetButtonStatus(xinput_as_360_buttons[focusIconIdx] ? buttonStatus.Focus : buttonStatus.Normal);
        }

        /// <summary>
        /// Clicks are ignored in keyboard mode. Otherwise the flag is flipped and written as 1 or 0
        /// to key Swap_Joy_HatSwitch in the [Settings] section of the slot's ini object.
        /// </summary>
        private void swapdpadButton_Click(object sender, System.EventArgs e)
        {
            if (!xinput_mode[focusIconIdx])
                return;
            swap_joy_hatSwitch[focusIconIdx] = !swap_joy_hatSwitch[focusIconIdx];
            IniList[focusIconIdx].SetInt("[Settings]", "Swap_Joy_HatSwitch", swap_joy_hatSwitch[focusIconIdx] ? 1 : 0);
            swapdpadButton.SetButtonStatus(swap_joy_hatSwitch[focusIconIdx] ? buttonStatus.Focus : buttonStatus.Normal);
        }
        #endregion
        #region ToolStripMenuClick
        private void loadButton_Click(object sender, System.EventArgs e)
        {
            OnLoadIni();
        }

        private void saveButton_Click(object sender, System.EventArgs e)
        {
            OnSaveIni();
        }
        #endregion
        private void clearButton_Click(object sender, System.EventArgs e)
        {
            OnClickedClearButton();
        }
        private void aboutButton_Click(object sender, System.EventArgs e)
        {
            // The menu opens just under aboutButton, raised 10 pixels so it overlaps the button's
            // bottom edge.
            HelpMenu.Show(aboutButton, new Point(0, aboutButton.Height - 10));
        }
        private void helpToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Process.Start("www.vendor.example");
        }
        #region CloseForm
        /// <summary>
        /// Full exit path. The bus is unplugged only when sender is non-null and the bus was
        /// opened, so a call with a null sender skips the unplug. The tray icon is hidden before
        /// disposal so it does not remain in the notification area.
        /// </summary>
        private void ibtnCancel_Click(object sender, System.EventArgs e)
        {
            if (sender != null)
            {
                if (xbus_opened)
                    x360Bus.UnplugAll();
            }
            notifyIcon1.Visible = false;
            Dispose();
                       
            Close();
            Application.Exit();
        }
        /// <summary>
        /// The close button does not exit. It hides the form and leaves only the tray icon,
        /// assigning ico before making the icon visible.
        /// </summary>
        private void closeButton_Click(object sender, System.EventArgs e)
        {
            Hide();

            ShowInTaskbar = false;
            notifyIcon1.Icon = ico;
            notifyIcon1.Visible = true;
        }
        /// <summary>
        /// Unlike closeButton_Click, this keeps the window reachable from the taskbar.
        /// </summary>
        private void minButton_Click(object sender, System.EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            ShowInTaskbar = true;
        }
        /// <summary>
        /// Restores from the tray. UpdateFormHandle runs after Show so that Form_Handle, which
        /// IsAppRunInBackground compares with the foreground window, matches the window now shown.
        /// </summary>
        private void notifyIcon1_Click(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.Activate();
            this.ShowInTaskbar = true;
            notifyIcon1.Visible = false;
            Show();
            UpdateFormHandle();
        }
        /// <summary>
        /// Reacts only when the event reports zero clicks. The left button restores the form
        /// without touching WindowState. The right button rebuilds the config submenus so they
        /// reflect the current ini files and slot states.
        /// </summary>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 0)
            {
                this.Activate();
                this.ShowInTaskbar = true;
                notifyIcon1.Visible = false;
                Show();
                UpdateFormHandle();
            }
            else if (e.Button == MouseButtons.Right && e.Clicks == 0)
            {
                UpdateIniMenuItem();
            }
        }

        #endregion
        /// <summary>
        /// Only the fifth item (index 4) has an action. It runs the full exit path through
        /// ibtnCancel_Click with a non-null sender, so the bus gets unplugged. Items 0 to 3 do
        /// nothing here.
        /// </summary>
        private void NotifyMenuItem_Click(object sender,ToolStripItemClickedEventArgs e)
        {
           if(((ContextMenuStrip)sender).Items[0] == e.ClickedItem)
           {
           }
            else if (((ContextMenuStrip)sender).Items[1] == e.ClickedItem)
            {
            }
            else if (((ContextMenuStrip)sender).Items[2] == e.ClickedItem)
            {
            }
            else if (((ContextMenuStrip)sender).Items[3] == e.ClickedItem)
            {
            }
            else if (((ContextMenuStrip)sender).Items[4] == e.ClickedItem)
            {
                ibtnCancel_Click(sender, null);
            }


        }
        /// <summary>
        /// The Tag holds the slot in its upper 16 bits and the file position in the lower bits, as
        /// set by UpdateIniMenuItem. Shifting right by 16 recovers the slot; for example, Tag
        /// 0x20003 gives slot 2. If parsing fails, idx stays 0 and slot 0 is used. The path is
        /// built from the item's Name, which holds the file name.
        /// </summary>
        private void ConfigMenuItem_Click(object sender, System.EventArgs e)
        {
            ToolStripItem menuItem = ((ToolStripItem)sender);
            int idx;
            int.TryParse(menuItem.Tag.ToString(), out idx);
            int focus = (idx >> 16);
            OnLoadIni(focus, IniPath + "\\" + menuItem.Name);
        }
        /// <summary>
        /// ORs the style bit named on the line below into the base creation parameters and keeps
        /// every other style the base class sets.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams 
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.Style = cp.Style | 0x00020000; // WS_MINIMIZEBOX
                return cp;
            }

        }

        private void ibtnTest_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Shows the setup dialog modally, passing it this form with its current location and size.
        /// </summary>
        private void InstallDriverButton_Click(object sender, System.EventArgs e)
        {
            SetupDialog setupDlg = new SetupDialog(this,this.Location,this.Size);
            setupDlg.ShowDialog();
        }
        #region IconButtonClick
        /// <summary>
        /// Moves focus to another slot's icon. The slot index is the button's TabIndex, so icon
        /// TabIndex values must match their positions in IconButtons and the per-slot arrays.
        /// Clicking the already focused icon returns early. tempIdx holds the old slot so its icon
        /// can be reset after the new one is focused.
        /// </summary>
        private void iconButton_Click(object sender, System.EventArgs e)
        {
            ImageButton iconButton = (ImageButton)sender;
            int tempIdx = focusIconIdx;
            if (iconButton.TabIndex == focusIconIdx)
                return;
            // Clearing focusIdx drops any selected mapping button, so mappingButton_Click will not
            // reset a button belonging to the previous slot.
            focusIdx = -1;

            focusIconIdx = iconButton.TabIndex;

            focusControllerGuid = iconGuidList[focusIconIdx];
            iconButton.SetButtonStatus(buttonStatus.Focus);

            // The new slot's controller keycode decides how the mapping buttons are drawn.
            byte[] keycode = GetKeycodeFromGuid(focusControllerGuid);
            SetMappingButtonsImageStatusFromKeycode(keycode, buttonStatus.Normal);

            iconButton = IconButtons[tempIdx];
            iconButton.SetButtonStatus(buttonStatus.Normal);
            // Mode buttons are redrawn only when the two slots differ in mode. The swap buttons
            // below are always redrawn, because their flags are per slot.
            if (xinput_mode[tempIdx] != xinput_mode[focusIconIdx])
            {
                // Passes 1 for xinput and 0 for keyboard.
                SetEmuDeviceType(xinput_mode[focusIconIdx] ? 1 : 0);
                keyboardButton.SetButtonStatus(xinput_mode[focusIconIdx]? buttonStatus.Normal: buttonStatus.Focus);
                xinputButton.SetButtonStatus(xinput_mode[focusIconIdx] ? buttonStatus.Focus :buttonStatus.Normal);
                // keyboardButton is enabled exactly in xinput mode, so the button of the active
                // mode is always disabled, as in keyboardButton_Click and xinputButton_Click.
                keyboardButton.Enabled = xinput_mode[focusIconIdx];
                xinputButton.Enabled = !xinput_mode[focusIconIdx];
            }
            // Nested conditional: in keyboard mode the button shows as disabled; in xinput mode it
            // shows Focus when the slot's flag is set and Normal otherwise.
            swapabxyButton.SetButtonStatus(xinput_mode[focusIconIdx] ? xinput_as_360_buttons[focusIconIdx] ? buttonStatus.Focus: buttonStatus.Normal: (int)ImageButton.Status.Disable);
            swapdpadButton.SetButtonStatus(xinput_mode[focusIconIdx] ? swap_joy_hatSwitch[focusIconIdx] ? buttonStatus.Focus : buttonStatus.Normal : (int)ImageButton.Status.Disable);
            swapabxyButton.Enabled = xinput_mode[focusIconIdx];
            swapdpadButton.Enabled = xinput_mode[focusIconIdx];
            this.Invalidate();
        }

        /// <summary>
        /// Adapter with a single object parameter; it forwards to iconButton_Click with null event
        /// arguments.
        /// </summary>
        private void iconButton_Click_CB(object obj)
        {
            iconButton_Click(obj, null);
        }
        #endregion
        #region UserFunction
        /// <summary>
        /// Rebuilds the four config submenus from the files in IniPath, which is listed once and
        /// reused for every slot. Each loop keeps only files that pass IsIniFile and numbers them
        /// from 0, so skipped files leave no gaps. A submenu is enabled only when its slot has a
        /// device and is in keyboard mode. Both sides of the non-short-circuit &amp; are always
        /// evaluated.
        /// </summary>
        private void UpdateIniMenuItem()
        {
            int idx = 0;
            // Update Ini list;
            CheckDirectory();

            ToolStripMenuItem menuItem;

            DirectoryInfo dir = new DirectoryInfo(IniPath);
            FileInfo[] files = dir.GetFiles();

            Config1.DropDownItems.Clear();
            Config1.Enabled = ! IsEmptyIconIndexOf(0) & !xinput_mode[0];
            CIniFile curIni = IniList[0];
            foreach (FileInfo file in files)
            {
                if (!IsIniFile(file.Name))
                    continue;
                menuItem = new ToolStripMenuItem();
                menuItem.Name = file.Name;
                menuItem.Size = new System.Drawing.Size(152, 22);
                menuItem.Text = file.Name;
                // The slot goes in the upper 16 bits: slot 0 adds 0x0, slot 1 adds 0x10000, and so
                // on. For example, the third ini file for slot 1 gets Tag 0x10002.
                menuItem.Tag = 0x0 + idx;
                // The item is ticked when its name equals the slot's m_RecentIniFileName.
                menuItem.Checked = curIni.m_RecentIniFileName.Equals(file.Name);
                menuItem.Click += new System.EventHandler(this.ConfigMenuItem_Click);
                // Because idx equals the current item count, inserting at idx appends, which keeps
                // the directory listing order.
                Config1.DropDownItems.Insert(idx,menuItem);
                ++idx;
            }

            idx = 0;
            Config2.DropDownItems.Clear();
            Config2.Enabled =  !IsEmptyIconIndexOf(1) & !xinput_mode[1];
            curIni = IniList[1];
            foreach (FileInfo file in files)
            {
                if (!IsIniFile(file.Name))
                    continue;
                menuItem = new ToolStripMenuItem();
                menuItem.Name = file.Name;
                menuItem.Size = new System.Drawing.Size(152, 22);
                menuItem.Text = file.Name;
                menuItem.Tag = 0x10000 + idx;
                menuItem.Checked = curIni.m_RecentIniFileName.Equals(file.Name);
                menuItem.Click += new System.EventHandler(this.ConfigMenuItem_Click);
                Config2.DropDownItems.Insert(idx, menuItem);
                ++idx;
            }

            idx = 0;
            Config3.DropDownItems.Clear();
            Config3.Enabled = !IsEmptyIconIndexOf(2) & !xinput_mode[2];
            curIni = IniList[2];
            foreach (FileInfo file in files)
            {
                if (!IsIniFile(file.Name))
                    continue;
                menuItem = new ToolStripMenuItem();
                menuItem.Name = file.Name;
                menuItem.Size = new System.Drawing.Size(152, 22);
                menuItem.Text = file.Name;
                menuItem.Tag = 0x20000 + idx;
                menuItem.Checked = curIni.m_RecentIniFileName.Equals(file.Name);
                menuItem.Click += new System.EventHandler(this.ConfigMenuItem_Click);
                Config3.DropDownItems.Insert(idx, menuItem);
                ++idx;
            }

            idx = 0;
            Config4.DropDownItems.Clear();
            Config4.Enabled = !IsEmptyIconIndexOf(3) & !xinput_mode[3];
            curIni = IniList[3];
            foreach (FileInfo file in files)
            {
                if (!IsIniFile(file.Name))
                    continue;
                menuItem = new ToolStripMenuItem();
                menuItem.Name = file.Name;
                menuItem.Size = new System.Drawing.Size(152, 22);
                menuItem.Text = file.Name;
                menuItem.Tag = 0x30000 + idx;
                menuItem.Checked = curIni.m_RecentIniFileName.Equals(file.Name);
                menuItem.Click += new System.EventHandler(this.ConfigMenuItem_Click);
                Config4.DropDownItems.Insert(idx, menuItem);
                ++idx;
            }
        }
        /// <summary>
        /// Focuses the slot at index, taking focusIconIdx from the button's TabIndex. Unlike
        /// iconButton_Click, it neither resets the previously focused icon nor touches the mode and
        /// swap buttons.
        /// </summary>
        private void SetIconButtonToFocus(int index)
        {
            ImageButton iconButton = IconButtons[index];
            focusIconIdx = iconButton.TabIndex;

            focusControllerGuid = iconGuidList[focusIconIdx];
            byte[] keycode = GetKeycodeFromGuid(focusControllerGuid);
            iconButton.SetButtonStatus(buttonStatus.Focus);
            SetMappingButtonsImageStatusFromKeycode(keycode, buttonStatus.Normal);
        }
        /// <summary>
        /// Focuses the first slot, checked from 0 to 3, whose guid is not Guid.Empty. It does
        /// nothing when all four are empty.
        /// </summary>
        private void SetNextIconButtonToFocus()
        {
            for (int i = 0; i < 4; ++i)
            {
                if (!iconGuidList[i].Equals(Guid.Empty))
                {
                    SetIconButtonToFocus(i);
                    break;
                }
            }            
        }
        /// <summary>
        /// Exact, case-sensitive match of pidvid against each key of deviceNameList; returns false
        /// when there are no keys.
        /// </summary>
        private bool Is8BitdoGamePad(string pidvid)
        {
            foreach (String keys in deviceNameList.Keys)
            {
                if (keys.Equals(pidvid))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true only when guid equals a key of deviceGuidList.
        /// </summary>
        private bool IsDeviceExist(Guid guid)
        {
             foreach (Guid keys in deviceGuidList.Keys)
            {
                if (keys.Equals(guid))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// A stale Form_Handle makes this report the app as in the background, so UpdateFormHandle
        /// must run after the window handle changes.
        /// </summary>
        private bool IsAppRunInBackground()
        {
            IntPtr hwndForeground = GetForegroundWindow();
            return (hwndForeground != Form_Handle) ;
        }
        private void UpdateFormHandle()
        {
            Form_Handle = this.Handle;
        }        
        private void TestIconButtonTag()
        {
            int temp = 0;
            for (int i = 0; i < 4; ++i)
            {
                int.TryParse(IconButtons[i].Tag.ToString(), out temp);
            }
        }

        #endregion

        #region MappingJoystick
        /// <summary>
        /// Selects a mapping button. TabIndex 24 and 25 are redirected to l3Button and r3Button, so
        /// those buttons act as aliases. Indexes 14 and 15 also light buttonJoyL or buttonJoyR. The
        /// previous selection is reset through MappingButtons[focusIdx], so that list must be
        /// indexed by TabIndex. Example: with focusIdx 14, clicking 15 focuses 15 and buttonJoyR,
        /// resets 14 and buttonJoyL, and sets focusIdx to 15.
        /// </summary>
        private void mappingButton_Click(object sender, System.EventArgs e)
        {
            ImageButton t = (ImageButton)sender;            

            if (t.TabIndex == 24)
            {
                t = l3Button;
            }
            else if (t.TabIndex == 25)
            {
                t = r3Button;
            }
    
            // Null event arguments force the focus to be redrawn even when the same button is
            // already selected.
            if (t.TabIndex != focusIdx || e == null)
            {
                t.SetButtonStatus(buttonStatus.Focus);
                if (t.TabIndex == 14)
                {
                    buttonJoyL.SetButtonStatus(buttonStatus.Focus);
                }
                else if (t.TabIndex == 15)
                {
                    buttonJoyR.SetButtonStatus(buttonStatus.Focus);
                }
                int nextButtonId = t.TabIndex;
                if (focusIdx != -1 && nextButtonId != focusIdx)
                {
                    t = MappingButtons[focusIdx];
                    t.SetButtonStatus(buttonStatus.Normal); 
                    if (focusIdx == 14)
                    {
                        buttonJoyL.SetButtonStatus(buttonStatus.Normal);
                    }
                    else if (focusIdx == 15)
                    {
                        buttonJoyR.SetButtonStatus(buttonStatus.Normal);
                    }
                }
                focusIdx = nextButtonId;
            }
        }
        #endregion
        /// <summary>
        /// Message 0x501 opens the bus at index 0 and starts it. xbus_opened is set only when both
        /// calls succeed, so a later 0x501 retries after a failure and does nothing once the bus is
        /// open. The message is consumed and never reaches the base handler.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x501:
                    if (!xbus_opened)
                    {
                        if (x360Bus.Open(0) == true)
                        {
                            if (x360Bus.Start() == true)
                                xbus_opened = true;
                        }
                    }
                    return;
                default:
                    break;
            }
            base.DefWndProc(ref m);
        }
        #region update GamePad Button
        private void UpdateMappingButton()
        {
        }
        #endregion

    }
}
