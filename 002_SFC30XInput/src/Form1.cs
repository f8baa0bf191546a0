using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using SharpDX.DirectInput;
using System.Diagnostics;


namespace SFC30XInput
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// The load, save and clear buttons follow Enabled. The mode, swap and about buttons depend
        /// only on whether any device is known.
        /// </summary>
        private void EnableFunctionButton(bool Enabled)
        {
            loadButton.Enabled = Enabled;
            saveButton.Enabled = Enabled;
            clearButton.Enabled = Enabled;

            loadButton.Visible = Enabled;
            saveButton.Visible = Enabled;
            clearButton.Visible = Enabled;

            if (deviceGuidList.Count == 0)
            {
                keyboardButton.Visible = false;
                xinputButton.Visible = false;
                swapabxyButton.Visible = false;
                swapdpadButton.Visible = false;
                aboutButton.Visible = false;
            }
            else
            {
                keyboardButton.Visible = true;
                xinputButton.Visible = true;
                swapabxyButton.Visible = true;
                swapdpadButton.Visible = true;
                aboutButton.Visible = true;
            }
        }
        
        private void EnableSwitchModeMenuItem(bool Enabled)
        {
        }

        /// <summary>
        /// Acts only when the focused controller is in XInput mode. In keyboard mode the swap
        /// buttons are greyed with status 3 and disabled.
        /// </summary>
        private void keyboardButton_Click(object sender, EventArgs e){
            if(xinput_mode[focusIconIdx] == true)
            {
                SwitchKeyboardXInput(false);
                keyboardButton.SetButtonStatus(2);
                xinputButton.SetButtonStatus(0);
                swapabxyButton.SetButtonStatus(3);
                swapdpadButton.SetButtonStatus(3);
                keyboardButton.Enabled = false;
                xinputButton.Enabled = true;
                swapabxyButton.Enabled = false;
                swapdpadButton.Enabled = false;
            }
        }
        /// <summary>
        /// When switching to XInput mode, each swap button's status is restored from the
        /// controller's stored flag: 2 when set, 0 when clear.
        /// </summary>
        private void xinputButton_Click(object sender, EventArgs e){
            if (xinput_mode[focusIconIdx] == false)
            {
                SwitchKeyboardXInput(true);
                keyboardButton.SetButtonStatus(0);
                xinputButton.SetButtonStatus(2);
                swapabxyButton.SetButtonStatus((xinput_as_360_buttons[focusIconIdx] == true) ? 2 : 0);
                swapdpadButton.SetButtonStatus((swap_joy_hatSwitch[focusIconIdx] == true) ? 2 : 0);
                keyboardButton.Enabled = true;
                xinputButton.Enabled = false;
                swapabxyButton.Enabled = true;
                swapdpadButton.Enabled = true;
            }
        }
        private void swapabxyButton_Click(object sender, EventArgs e){
            // The toggle is saved through SaveSwapABXYToFile, while the d-pad swap below writes
            // straight into the slot's ini object.
            xinput_as_360_buttons[focusIconIdx] = !xinput_as_360_buttons[focusIconIdx];
            SaveSwapABXYToFile(xinput_as_360_buttons[focusIconIdx]);
            swapabxyButton.SetButtonStatus((xinput_as_360_buttons[focusIconIdx] == true) ? 2 : 0);
        }
        private void swapdpadButton_Click(object sender, EventArgs e)
        {
            // The d-pad swap is ignored unless the focused controller is in XInput mode.
            if (xinput_mode[focusIconIdx] == false) {
                return;
            }
            swap_joy_hatSwitch[focusIconIdx] = !swap_joy_hatSwitch[focusIconIdx];
            IniList[focusIconIdx].SetInt("[Settings]", "Swap_Joy_HatSwitch", swap_joy_hatSwitch[focusIconIdx] ? 1 : 0);
            swapdpadButton.SetButtonStatus((swap_joy_hatSwitch[focusIconIdx] == true) ? 2 : 0);
        }
        private void loadButton_Click(object sender, EventArgs e){
            OnLoadIni();
        }
        private void saveButton_Click(object sender, EventArgs e){
            OnSaveIni();
        }
        private void clearButton_Click(object sender, EventArgs e){
            OnClickedClearButton();
        }
        private void aboutButton_Click(object sender, EventArgs e){
            HelpMenu.Show(aboutButton, new Point(0, aboutButton.Height - 10));
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("www.dravatix.com");
        }

        /// <summary>
        /// When sender is null the call comes from the tray menu, and the virtual bus devices are
        /// not unplugged. In all cases the tray icon is hidden first so no icon is left behind
        /// after exit.
        /// </summary>
        private void ibtnCancel_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                if(xbus_opened) x360Bus.UnplugAll();
            }

            notifyIcon1.Visible = false;
            
            base.Dispose();
            Close();
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Closing only hides the window to the tray. The application keeps running.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            Hide();
            ShowInTaskbar = false;
            notifyIcon1.Icon = ico;
            notifyIcon1.Visible = true;
        }

        private void minButton_Click(object sender, EventArgs e)
        {
            WindowState = System.Windows.Forms.FormWindowState.Minimized;
            ShowInTaskbar = true;
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            WindowState = System.Windows.Forms.FormWindowState.Normal;
            Activate();
            ShowInTaskbar = true;
            notifyIcon1.Visible = false;
            Show();
            UpdateFormHandle();
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only clicks reported with a click count of 0 are handled. A right click rebuilds the
            // profile submenus before the menu appears.
            if ((e.Button == MouseButtons.Left) && (e.Clicks == 0))
            {
                Activate();
                ShowInTaskbar = true;
                notifyIcon1.Visible = false;
                Show();
            }
            else if ((e.Button == MouseButtons.Right) && (e.Clicks == 0))
            {
                UpdateIniMenuItem();
            }
        }

        private void NotifyMenuItem_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            if(sender != null)
            {
                ContextMenuStrip NotifyMenu = (sender as ContextMenuStrip);

                // The first four tray menu items are ignored here because they are handled by
                // their own submenus or handlers. The fifth item exits.
                if (NotifyMenu.Items[0] == e.ClickedItem) return;
                if (NotifyMenu.Items[1] == e.ClickedItem) return;
                if (NotifyMenu.Items[2] == e.ClickedItem) return;
                if (NotifyMenu.Items[3] == e.ClickedItem) return;

                if (NotifyMenu.Items[4] == e.ClickedItem)
                {
                    ibtnCancel_Click(sender, null);
                    return;
                }
            }
        }

        private void ConfigMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            int tagValue;

            // If the Tag does not parse, tagValue stays 0, so the load falls back to controller
            // slot 0.
            int.TryParse(item.Tag.ToString(), out tagValue);
            // The Tag packs the controller slot into bits 16 and up and the file's position into
            // the low 16 bits. For example, 0x20003 gives slot 2, the fourth ini file. Only the
            // slot is used here; the file is found by item.Name.
            int controllerIndex = tagValue >> 16;
            OnLoadIni(controllerIndex, IniPath + @"\" + item.Name);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;

                // Adds the 0x00020000 bit to the window style before the handle is created.
                cp.Style |= 0x00020000;
                return cp;
            }
        }

        private void ibtnTest_Click(object sender, EventArgs e)
        {
        }

        private void InstallDriverButton_Click(object sender, EventArgs e)
        {
            SetupDialog setupDialog = new SetupDialog(this, Location, Size);
            setupDialog.ShowDialog();
        }

        /// <summary>
        /// Switches focus to the clicked controller icon. The icon's TabIndex is used as the
        /// controller slot index.
        /// </summary>
        private void iconButton_Click(object sender, EventArgs e)
        {
            int oldIdx = focusIconIdx;
            ImageButton item = (ImageButton)sender;

            // Clicking the icon that already has focus changes nothing.
            if (item.TabIndex == focusIconIdx)
            {
                return;
            }

            // Clears the selected mapping button so the new controller starts with none selected.
            focusIdx = -1;
            focusIconIdx = item.TabIndex;
            focusControllerGuid = iconGuidList[focusIconIdx];

            item.SetButtonStatus(2);

            byte[] keycodeFilter = GetKeycodeFromGuid(focusControllerGuid);
            SetMappingButtonsImageStatusFromKeycode(keycodeFilter, 0);

            // The previous icon is cleared only after the new one is highlighted, using the index
            // saved before focusIconIdx changed.
            item = IconButtons[oldIdx];
            item.SetButtonStatus(0);

            // The emulation type and mode buttons are updated only when the two controllers differ
            // in mode, because the buttons already show the right state otherwise.
            if (xinput_mode[oldIdx] != xinput_mode[focusIconIdx])
            {
                SetEmuDeviceType(xinput_mode[focusIconIdx] == true ? 1 : 0);
                keyboardButton.SetButtonStatus(xinput_mode[focusIconIdx] == true ? 0 : 2);
                xinputButton.SetButtonStatus(xinput_mode[focusIconIdx] == true ? 2 : 0);
                keyboardButton.Enabled = xinput_mode[focusIconIdx];
                xinputButton.Enabled = !xinput_mode[focusIconIdx];
            }

            // Swap buttons show their toggle state only in XInput mode. In keyboard mode they get
            // status 3 and are disabled.
            swapabxyButton.SetButtonStatus(xinput_mode[focusIconIdx] == true ? ((xinput_as_360_buttons[focusIconIdx] == true) ? 2 : 0) : 3);
            swapdpadButton.SetButtonStatus(xinput_mode[focusIconIdx] == true ? ((swap_joy_hatSwitch[focusIconIdx] == true) ? 2 : 0) : 3);
            swapabxyButton.Enabled = xinput_mode[focusIconIdx];
            swapdpadButton.Enabled = xinput_mode[focusIconIdx];
            
            this.Invalidate();
        }

        private void iconButton_Click_CB(Object obj)
        {
            iconButton_Click(obj, null);
        }

        /// <summary>
        /// Rebuilds the four per-controller profile submenus from the ini files in IniPath. Each
        /// submenu gets the same file list, with the slot's most recently used file shown checked.
        /// </summary>
        private void UpdateIniMenuItem()
        {
            int j = 0;
            ToolStripMenuItem subItem;

            CheckDirectory();

            DirectoryInfo dirInfo = new DirectoryInfo(IniPath);
            // The directory is listed once and the result is reused for all four submenus.
            FileInfo[] files = dirInfo.GetFiles();

            Config1.DropDownItems.Clear();
            // A slot's profile menu is usable only while a controller occupies that slot and the
            // slot is in keyboard mode.
            Config1.Enabled = !IsEmptyIconIndexOf(0) & !(xinput_mode[0]);
            CIniFile IniObject = IniList[0];

            foreach (FileInfo file in files)
            {
                if (IsIniFile(file.Name))
                {
                    subItem = new ToolStripMenuItem();
                    subItem.Name = file.Name;
                    subItem.Size = new System.Drawing.Size(152, 22);
                    subItem.Text = file.Name;
                    subItem.Tag = j;
                    subItem.Checked = IniObject.m_RecentIniFileName.Equals(file.Name);
                    subItem.Click += new System.EventHandler(ConfigMenuItem_Click);
                    Config1.DropDownItems.Insert(j, subItem);

                    j++;
                }
            }

            j = 0;

            Config2.DropDownItems.Clear();
            Config2.Enabled = !IsEmptyIconIndexOf(1) & !(xinput_mode[1]);
            IniObject = IniList[1];

            foreach (FileInfo file in files)
            {
                if (IsIniFile(file.Name))
                {
                    subItem = new ToolStripMenuItem();
                    subItem.Name = file.Name;
                    subItem.Size = new System.Drawing.Size(152, 22);
                    subItem.Text = file.Name;
                    // The slot number goes above bit 16 so ConfigMenuItem_Click can recover it
                    // with tagValue >> 16. The entries for Config1 carry slot 0, so their Tag is
                    // just j.
                    subItem.Tag = 0x10000 | j;
                    subItem.Checked = IniObject.m_RecentIniFileName.Equals(file.Name);
                    subItem.Click += new System.EventHandler(ConfigMenuItem_Click);
                    Config2.DropDownItems.Insert(j, subItem);

                    j++;
                }
            }

            j = 0;

            Config3.DropDownItems.Clear();
            Config3.Enabled = !IsEmptyIconIndexOf(2) & !(xinput_mode[2]);
            IniObject = IniList[2];

            foreach (FileInfo file in files)
            {
                if (IsIniFile(file.Name))
                {
                    subItem = new ToolStripMenuItem();
                    subItem.Name = file.Name;
                    subItem.Size = new System.Drawing.Size(152, 22);
                    subItem.Text = file.Name;
                    subItem.Tag = 0x20000 | j;
                    subItem.Checked = IniObject.m_RecentIniFileName.Equals(file.Name);
                    subItem.Click += new System.EventHandler(ConfigMenuItem_Click);
                    Config3.DropDownItems.Insert(j, subItem);

                    j++;
                }
            }

            j = 0;

            Config4.DropDownItems.Clear();
            Config4.Enabled = !IsEmptyIconIndexOf(3) & !(xinput_mode[3]);
            IniObject = IniList[3];

            foreach (FileInfo file in files)
            {
                if (IsIniFile(file.Name))
                {
                    subItem = new ToolStripMenuItem();
                    subItem.Name = file.Name;
                    subItem.Size = new System.Drawing.Size(152, 22);
                    subItem.Text = file.Name;
                    subItem.Tag = 0x30000|j;
                    subItem.Checked = IniObject.m_RecentIniFileName.Equals(file.Name);
                    subItem.Click += new System.EventHandler(ConfigMenuItem_Click);
                    Config4.DropDownItems.Insert(j, subItem);

                    j++;
                }
            }
        }

        private void SetIconButtonToFocus(int index)
        {
            ImageButton item = IconButtons[index];
            
            focusIconIdx = item.TabIndex;
            focusControllerGuid = iconGuidList[focusIconIdx];

            byte[] keycodeFilter = GetKeycodeFromGuid(focusControllerGuid);

            item.SetButtonStatus(2);
            SetMappingButtonsImageStatusFromKeycode(keycodeFilter, 0);
        }

        /// <summary>
        /// Focuses the first occupied slot out of the four. If all four slots are empty, focus
        /// stays unchanged.
        /// </summary>
        private void SetNextIconButtonToFocus()
        {
            int i = 0;
            for (i = 0; i < 4; i++)
            {
                if (!iconGuidList[i].Equals(Guid.Empty))
                {
                    SetIconButtonToFocus(i);
                    break;
                }
            }
        }

        private bool Is8BitdoGamePad(string pidvid)
        {
            foreach (string key in deviceNameList.Keys)
            {
                if (key.Equals(pidvid))
                {
                    return true;
                }
            }

            return false;
        }

        private bool IsDeviceExist(Guid guid)
        {
            foreach(Guid key in deviceGuidList.Keys)
            {
                if (key.Equals(guid))
                {
                    return true;
                }
            }

            return false;
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                int wparam = m.WParam.ToInt32();
                switch (wparam)
                {
                    // The wParam is read regardless of the message number. A value of 7 triggers a
                    // device rescan followed by a controller refresh.
                    case 0x7:
                        {
                            // RefreshDevice is skipped while a refresh is already under way, but
                            // refresh_controllers still runs every time.
                            if (!RefreshDeviceCalling)
                            {
                                // RefreshDevice can set removeDevKey. The entry is removed only
                                // after RefreshDevice returns, so deviceGuidList is not changed
                                // while RefreshDevice walks it.
                                removeDevKey = null;
                                RefreshDevice();
                                if (removeDevKey != null)
                                {
                                    deviceGuidList.Remove(removeDevKey);
                                }
                            }

                            refresh_controllers();
                        }
                        break;
                }
            }
            catch (Exception e) { MessageBox.Show(e.Message); }

            // The base handler runs for every message, including handled ones and ones whose
            // handling threw.
            base.WndProc(ref m);
        }

        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Message 0x501 opens and starts the bus only once. xbus_opened is set only when
                // both Open and Start succeed, so a failed attempt is retried the next time this
                // message arrives.
                case 0x501:
                    {
                        if (!xbus_opened && x360Bus.Open(0))
                        {
                            if (x360Bus.Start())
                            {
                                xbus_opened = true;
                            }
                        }

                        break;
                    }
                default:
                    {
                        base.DefWndProc(ref m);
                        break;
                    }
            }
        }

        /// <summary>
        /// Compares against the handle cached by UpdateFormHandle, which must be refreshed whenever
        /// the window handle may have changed.
        /// </summary>
        private bool IsAppRunInBackground()
        {
            IntPtr topHandle = GetForegroundWindow();
            return (topHandle != this.Form_Handle);
        }

        private void UpdateFormHandle()
        {
            this.Form_Handle = this.Handle;
        }

        private void TestIconButtonTag()
        {
            int i;

            for(i = 0;i < 4;i++)
            {
                int tagValue;

                int.TryParse(IconButtons[i].Tag.ToString(), out tagValue);
            }
        }

        /// <summary>
        /// Tab indexes DBT_CONFIGCHANGED and DBT_CONFIGCHANGECANCELED are redirected to l3Button
        /// and r3Button.
        /// </summary>
        private void mappingButton_Click(object sender, EventArgs e)
        {
            ImageButton item = (ImageButton)sender;

            if(item.TabIndex == DBT_CONFIGCHANGED)
            {
                item = l3Button;
            }
            else if (item.TabIndex == DBT_CONFIGCHANGECANCELED)
            {
                item = r3Button;
            }

            // A null EventArgs forces the highlight to be reapplied even when this button already
            // has focus.
            if (item.TabIndex != focusIdx || e == null)
            {
                item.SetButtonStatus(2);
                // Indexes 14 and 15 also highlight the matching stick graphic, buttonJoyL or
                // buttonJoyR.
                if(item.TabIndex == 14)
                {
                    buttonJoyL.SetButtonStatus(2);
                }
                else if (item.TabIndex == 15)
                {
                    buttonJoyR.SetButtonStatus(2);
                }

                int oldIdx = item.TabIndex;
                // focusIdx is -1 when no mapping button is selected, so in that case there is
                // nothing to clear.
                if (focusIdx != -1 && oldIdx != focusIdx)
                {
                    // clear previous focus mapping button
                    item = MappingButtons[focusIdx];
                    item.SetButtonStatus(0);
                    if (focusIdx == 14)
                    {
                        buttonJoyL.SetButtonStatus(0);
                    }
                    else if (focusIdx == 15)
                    {
                        buttonJoyR.SetButtonStatus(0);
                    }

                }

                focusIdx = oldIdx;
            }
        }

        private void UpdateMappingButton()
        {
            
        }
    }
}
