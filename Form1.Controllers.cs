/*
 * Turns DirectInput game controllers into either Windows keystrokes or virtual XInput pads, and
 * keeps the form's buttons in step with them. StartController acquires a joystick, loads its ini
 * settings and key assignments, claims a free icon slot and bus channel, and starts one polling
 * thread per controller. That thread runs UpdateController, which calls UpdateXinputData on every
 * poll. UpdateXinputData either fills a 28-byte report for x360Bus or sends key events through
 * keybd_event, and posts UI changes to mainThreadSynContext. State shared across threads includes
 * the per-guid keycode arrays, xinput_mode and the related flag arrays indexed by channel, and
 * focusIconIdx, which the UI thread sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using SharpDX.DirectInput;
using System.Runtime.InteropServices;

namespace SFC30XInput
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region --- Start Controller
        /// <summary>
        /// Claims the first free icon slot and the first free bus channel, and returns silently if
        /// either is taken. A polling thread is started only when the PID/VID string maps to a
        /// known icon resource. For an unknown device the joystick is still acquired and added to
        /// joystickList, but it is never polled.
        /// </summary>
        private void StartController(System.Guid runningControllerGuid, string pidvid)
        {
            X360Dev x360dev = null;

            int iconIndex = GetEmptyIconIndex();
            int busChan = GetEmptyX360BusChan();

            if (iconIndex < 0 || busChan < 0)
                return;
            // Guid.Empty is the value GetEmptyIconIndex treats as a free slot, so a controller
            // with that guid could never be tracked.
            if (runningControllerGuid == System.Guid.Empty)
            {
                MessageBox.Show("Cannot find controller " + runningControllerGuid + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Joystick thejoystick = null;
            try
            {
                //------------------------------------------------------------------------
                thejoystick = new Joystick(directInput, runningControllerGuid);
                // Background together with Exclusive lets the device be read while the form is not
                // active and keeps other applications from acquiring it. Acquire fails if another
                // application already holds it exclusively.
                thejoystick.SetCooperativeLevel(this.Handle, CooperativeLevel.Background | CooperativeLevel.Exclusive);
                // Absolute axis mode gives the position values that UpdateXinputData compares
                // against its 16383 and 49150 thresholds.
                thejoystick.Properties.AxisMode = DeviceAxisMode.Absolute;
                thejoystick.Acquire();
                //------------------------------------------------------------------------
            }
            catch
            {
                // Disposes the half-initialised joystick before StopController runs, because it
                // has not yet been added to joystickList.
                if (thejoystick != null) thejoystick.Dispose();
                MessageBox.Show("Error trying to Acquire controller exclusively in the background. Perhaps some other app wants it?", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                StopController();
                return;
            }
            joystickList.Add(thejoystick);
            // Loads XInputMode, Swap_AB_XY and Swap_Joy_HatSwitch for this slot from its ini file.
            // This must run before the xinput_mode checks below.
            LoadSettings(iconIndex, GetDevNameFromPIDVID(pidvid), runningControllerGuid.ToString());
            listBox1.Enabled = false;
            // Load, save and clear only make sense for keyboard mapping, so they are enabled only
            // when the channel is not in XInput mode.
            EnableFunctionButton(!xinput_mode[busChan]);
            EnableSwitchModeMenuItem(true);

            // Add controller to busylist
            if (!xbus_opened)
            {
                // The bus is opened once for all controllers. If opening fails, the setup dialog
                // appears only for a controller that needs XInput. A later controller will try
                // opening the bus again, because xbus_opened stays false.
                if (x360Bus.Open(0) && x360Bus.Start())
                {
                    xbus_opened = true;
                }
                else if (xinput_mode[busChan])
                {
                    SetupDialog setupDialog = new SetupDialog(this, Location, Size);
                    setupDialog.ShowDialog();
                }
            }
            // Marks the channel busy before the thread starts. UpdateController reads x360dev.chan
            // once at startup, so it gets busChan here and not -1.
            x360dev = X360DevList[busChan];
            SetBusyX360BusChan(busChan);
            if (xinput_mode[busChan])
            {
                // deviceGuidList.Count <= 1 means this is the only listed device, so its pad,
                // mapping buttons and icon take over the display and focus.
                if (deviceGuidList.Count <= 1)
                    SetXinputButtonsVisible(true);

                if (xbus_opened)
                {
                    if (x360Bus.Plugin(busChan))
                    {
                        // xinput_plugged gates both the XInput branch of UpdateXinputData and the
                        // Report call in UpdateController. If the plug-in fails, this controller
                        // falls back to keyboard handling.
                        x360dev.xinput_plugged = true;
                    }
                    else
                    {
                        MessageBox.Show("Error 'plugging in' xinput controller.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            // Set icon button image
            ImageButton btnIcon = IconButtons[iconIndex];
            int resID = GetResIDFromPIDVID(pidvid);
            if (resID != -1)
            {
                SetButtonImage(btnIcon, resID);
                if (deviceGuidList.Count <= 1)
                {
                    btnIcon.SetButtonStatus(buttonStatus.Focus);
                    focusIconIdx = 0;
                    focusControllerGuid = runningControllerGuid;
                }
                else
                {
                    btnIcon.SetButtonStatus(buttonStatus.Normal);
                }
                iconGuidList[iconIndex] = runningControllerGuid;

                // Set mapping buttons
                byte[] keycode = GetKeycodeFromGuid(runningControllerGuid);
                LoadButtonConfig(iconIndex, keycode, GetDevNameFromPIDVID(pidvid), runningControllerGuid.ToString());
                if (deviceGuidList.Count <= 1)
                {
                    SetMappingButtonsImageStatusFromKeycode(keycode, buttonStatus.Normal);
                    if (!xinput_mode[busChan]) SetMappingButtonsVisible(true);
                }

                // One thread per controller. It receives the guid, the joystick, itself and the
                // bus device entry, and ends when Poll or GetCurrentState throws.
                Thread updateController = new Thread(new ParameterizedThreadStart(UpdateController));
                updateController.Name = "UpdateController Thread";
                ThreadArg<Guid, Joystick, Thread, X360Dev> thread_arg =
                    new ThreadArg<Guid, Joystick, Thread, X360Dev>(runningControllerGuid, thejoystick, updateController, x360dev);
                updateController.Start(thread_arg);
            }
        }
        /// <summary>
        /// Fills keycode in AssignmentsItem order from the [Assignments] section. A missing key
        /// yields GetInt's default of -1, and the cast to byte makes it 255, the unassigned marker
        /// used elsewhere. The result is false only when the slot has no CIniFile object. A failed
        /// file load still returns true and leaves keycode unchanged.
        /// </summary>
        private bool LoadButtonConfig(int index, byte[] keycode, String name, String guid)
        {
            int i = 0;
            CIniFile iniFile = IniList[index];
            if (iniFile != null)
            {
                if (iniFile.LoadIniFile(name, guid))
                {
                    foreach (String item in AssignmentsItem)
                    {
                        keycode[i] = (byte)iniFile.GetInt("[Assignments]", item, -1);
                        i++;
                    }
                }
                else
                {
                    // Loading ini file failed
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Reads ButtonLayout.ini and replaces the default physical button indexes used by
        /// UpdateXinputData. The first four AssignmentsItem entries are skipped. File values are
        /// 1-based and are stored 0-based: for example, a value of 8 becomes index 7. A missing key
        /// keeps -1, which means the default index is kept. LayoutIndexListValid is set only after
        /// a successful load.
        /// </summary>
        private void OnLoadButtonLayout()
        {
            int i, value;
            CIniFile iniFile = new CIniFile();
            if (iniFile != null)
            {
                String inifile = LayoutPath + "ButtonLayout.ini";
                if (iniFile.LoadSettings(inifile))
                {
                    i = 0;
                    foreach (String item in AssignmentsItem)
                    {
                        if (i >= 4)
                        {
                            // Keys in the layout file are the assignment names with "Slot"
                            // removed, matching what OnSaveDefaultButtonLayout writes.
                            value = iniFile.GetInt("[ButtonLayout]", item.Replace("Slot", ""), -1);
                            if (value != -1)
                                value--;
                            LayoutIndexList[i] = value;
                        }
                        i++;
                    }
                    LayoutIndexListValid = true;
                }
            }
        }
        /// <summary>
        /// Writes defaultLayout entries from index 4 onward under [ButtonLayout], stopping at
        /// whichever of AssignmentsItem or defaultLayout runs out first. Values are written
        /// unchanged, so defaultLayout must hold 1-based numbers for OnLoadButtonLayout's decrement
        /// to give the intended indexes.
        /// </summary>
        private void OnSaveDefaultButtonLayout()
        {
            int i;
            String filename = LayoutPath + "ButtonLayout.ini";
            StreamWriter sw = new StreamWriter(filename, false, Encoding.UTF8);
            sw.WriteLine("[ButtonLayout]");
            i = 0;
            foreach (String item in AssignmentsItem)
            {
                if (i >= defaultLayout.Count())
                    break;
                if (i >= 4)
                {
                    sw.WriteLine(item.Replace("Slot", "") + "=" + defaultLayout[i]);
                }
                i++;
            }
            sw.Write("\n");
            sw.Close();
        }
        /// <summary>
        /// Fills the per-index mode flags from the [Settings] section. The defaults are keyboard
        /// mode, A/B and X/Y swap on, and no stick/hat swap. Those defaults also apply when the
        /// file fails to load or the slot has no CIniFile. The mode buttons are updated only when a
        /// single device is present.
        /// </summary>
        private void LoadSettings(int index, String name, String guid)
        {
            CIniFile iniFile = IniList[index];
            if (iniFile != null)
            {
                if (iniFile.LoadIniFile(name, guid))
                {
                    int val = iniFile.GetInt("[Settings]", "XInputMode", 0);
                    xinput_mode[index] = (val == 0 ? false : true);
                    val = iniFile.GetInt("[Settings]", "Swap_AB_XY", 1);
                    xinput_as_360_buttons[index] = (val == 0 ? false : true);
                    val = iniFile.GetInt("[Settings]", "Swap_Joy_HatSwitch", 0);
                    swap_joy_hatSwitch[index] = (val == 0 ? false : true);
                    if (deviceGuidList.Count <= 1)
                    {
                        keyboardButton.SetButtonStatus(xinput_mode[index] ? buttonStatus.Normal : buttonStatus.Focus);
                        xinputButton.SetButtonStatus(xinput_mode[index] ? buttonStatus.Focus : buttonStatus.Normal);
                        // In XInput mode the swap buttons show Focus when their option is on. In
                        // keyboard mode both are disabled.
                        swapabxyButton.SetButtonStatus(xinput_mode[index] ? (xinput_as_360_buttons[index] ? buttonStatus.Focus : buttonStatus.Normal) : (int)ImageButton.Status.Disable);
                        swapdpadButton.SetButtonStatus(xinput_mode[index] ? (swap_joy_hatSwitch[index] ? buttonStatus.Focus : buttonStatus.Normal) : (int)ImageButton.Status.Disable);
                        // The button for the mode already active is disabled, so only a switch to
                        // the other mode can be clicked.
                        keyboardButton.Enabled = (xinput_mode[index] ? true : false);
                        xinputButton.Enabled = (xinput_mode[index] ? false : true);
                        swapabxyButton.Enabled = xinput_mode[index];
                        swapdpadButton.Enabled = xinput_mode[index];
                    }
                }
                else
                {
                    xinput_mode[index] = false;
                    xinput_as_360_buttons[index] = true;
                    swap_joy_hatSwitch[index] = false;
                    if (deviceGuidList.Count <= 1)
                    {
                        keyboardButton.SetButtonStatus(xinput_mode[index] ? buttonStatus.Normal : buttonStatus.Focus);
                        xinputButton.SetButtonStatus(xinput_mode[index] ? buttonStatus.Focus : buttonStatus.Normal);
                        swapabxyButton.SetButtonStatus((int)ImageButton.Status.Disable);
                        swapdpadButton.SetButtonStatus((int)ImageButton.Status.Disable);
                        keyboardButton.Enabled = (xinput_mode[index] ? true : false);
                        xinputButton.Enabled = (xinput_mode[index] ? false : true);
                        swapabxyButton.Enabled = xinput_mode[index];
                        swapdpadButton.Enabled = xinput_mode[index];
                    }
                }
            }
            else
            {
                xinput_mode[index] = false;
                xinput_as_360_buttons[index] = true;
                swap_joy_hatSwitch[index] = false;
                if (deviceGuidList.Count <= 1)
                {
                    keyboardButton.SetButtonStatus(xinput_mode[index] ? buttonStatus.Normal : buttonStatus.Focus);
                    xinputButton.SetButtonStatus(xinput_mode[index] ? buttonStatus.Focus : buttonStatus.Normal);
                    swapabxyButton.SetButtonStatus((int)ImageButton.Status.Disable);
                    swapdpadButton.SetButtonStatus((int)ImageButton.Status.Disable);
                    keyboardButton.Enabled = (xinput_mode[index] ? true : false);
                    xinputButton.Enabled = (xinput_mode[index] ? false : true);
                    swapabxyButton.Enabled = xinput_mode[index];
                    swapdpadButton.Enabled = xinput_mode[index];
                }
            }
        }
        /// <summary>
        /// Writes to the ini of the focused icon, so the caller must ensure focusIconIdx is not -1.
        /// </summary>
        private void SaveXInputModeToFile(bool IsXInputMode)
        {
            int val = IsXInputMode ? 1 : 0;
            IniList[focusIconIdx].SetInt("[Settings]", "XInputMode", val);
        }
        private void SaveSwapABXYToFile(bool IsSwap)
        {
            int val = IsSwap ? 1 : 0;
            IniList[focusIconIdx].SetInt("[Settings]", "Swap_AB_XY", val);
        }
        /// <summary>
        /// Lets the user choose an ini file and loads it into the focused controller's CIniFile. It
        /// then overwrites that controller's keycode array in AssignmentsItem order, with 255 for
        /// missing keys, and redraws the mapping buttons. Exceptions from the dialog or the load
        /// are shown in a message box and the keycodes stay as they were.
        /// </summary>
        private void OnLoadIni()
        {
            if (focusIconIdx == -1) return;

            CheckDirectory();
            {
                int i;
                byte[] keycode;
                CIniFile iniFile = IniList[focusIconIdx];
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.InitialDirectory = IniPath;
                fileDialog.FileName = iniFile.m_RecentIniFileName;
                fileDialog.Filter = "Ini File(*.ini)|*.ini|All Files (*.*)|*.*";
                fileDialog.RestoreDirectory = true;
                fileDialog.FilterIndex = 1;

                try
                {
                    if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (iniFile.LoadIniFile(fileDialog.FileName))
                        {
                            keycode = GetKeycodeFromGuid(focusControllerGuid);
                            i = 0;
                            foreach (String item in AssignmentsItem)
                            {
                                keycode[i] = (byte)iniFile.GetInt("[Assignments]", item, -1);
                                i++;
                            }
                            SetMappingButtonsImageStatusFromKeycode(keycode, buttonStatus.Normal);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Loads a known ini file into slot nPlayer without a dialog and updates the keycodes of
        /// the controller in that icon slot. The mapping buttons are redrawn from those keycodes
        /// even when nPlayer is not the focused slot.
        /// </summary>
        private void OnLoadIni(int nPlayer, string filename)
        {
            int i;
            byte[] keycode;
            CIniFile iniFile = IniList[nPlayer];
            if (iniFile.LoadIniFile(filename))
            {
                keycode = GetKeycodeFromGuid(iconGuidList[nPlayer]);
                i = 0;
                foreach (String item in AssignmentsItem)
                {
                    keycode[i] = (byte)iniFile.GetInt("[Assignments]", item, -1);
                    i++;
                }
                SetMappingButtonsImageStatusFromKeycode(keycode, buttonStatus.Normal);
            }
        }
        /// <summary>
        /// Saves the focused slot's current settings under a user-chosen name. Cancelling the
        /// dialog leaves the file untouched.
        /// </summary>
        private void OnSaveIni()
        {
            if (focusIconIdx == -1) return;
            CheckDirectory();
            {
                CIniFile iniFile = IniList[focusIconIdx];
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.InitialDirectory = IniPath;
                fileDialog.FileName = iniFile.m_RecentIniFileName;
                fileDialog.Filter = "Ini File(*.ini)|*.ini";
                fileDialog.FilterIndex = 1;
                fileDialog.RestoreDirectory = true;
                if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    iniFile.SaveIniFile(fileDialog.FileName);
                }
            }
        }
        /// <summary>
        /// Only acts in keyboard mode and only when a mapping slot is selected. The slot's image,
        /// its keycode entry and its ini value are all set to the unassigned state. The keycode
        /// becomes 255 and the ini value -1, which reads back as 255.
        /// </summary>
        private void OnClickedClearButton()
        {
            if (xinput_mode[focusIconIdx] == false)
            {
                if (focusIdx >= 0)
                {
                    byte[] keycode;
                    ImageButton btn = MappingButtons[focusIdx];
                    SetButtonImageStatus(btn, 255, buttonStatus.Focus);
                    keycode = GetKeycodeFromGuid(focusControllerGuid);
                    if (keycode != null)
                    {
                        keycode[focusIdx] = 255;
                        IniList[focusIconIdx].SetInt("[Assignments]", AssignmentsItem[focusIdx], -1);
                    }
                }
            }
        }
        private void StartController2()
        {
        }

        #endregion

        /// <summary>
        /// Builds one report from a polled state and returns a 24-bit input mask. Bits 0-3 are the
        /// hat directions, bits 4-15 are buttons and bits 16-23 are stick directions past the
        /// thresholds. The caller passes the previous mask back as KeyValueOld, so each call sees
        /// only what changed since the last poll. The keycode array is indexed by these same bit
        /// numbers.
        /// </summary>
        private int UpdateXinputData(JoystickState lastState, byte[] xinputData, int chan, int KeyValueOld, byte[] keycode, bool IsFocus)
        {
            ImageButton btn;
            int keyValue = 0;
            int changed, released, pressed;
            bool runInBackground = IsAppRunInBackground();
            int firstReleased = -1;
            int offsetX, offsetY;

            // The buffer is reused across polls. Besides the three fixed header bytes, everything
            // from byte 10 on is cleared, so button flags set on the previous poll do not carry
            // over.
            xinputData[0] = 28;
            xinputData[4] = (byte)(1 + chan);
            xinputData[9] = 20;
            for (int i = 10; i < xinputData.Length; i++)
            {
                xinputData[i] = 0;
            }

            bool dpadUp = false;
            bool dpadDown = false;
            bool dpadLeft = false;
            bool dpadRight = false;

            int idxA = 0;
            int idxB = 1;
            int idxX = 3;
            int idxY = 4;
            int idxLB = 6;
            int idxRB = 7;
            int idxLT = 8;
            int idxRT = 9;
            int idxBack = 10;
            int idxStart = 11;
            int idxLThumb = 13;
            int idxRThumb = 14;
            // LayoutIndexList entries 4-15 override the default physical button indexes, and -1
            // keeps the default. Entry 6 selects B and entry 7 selects A, in that order.
            if (LayoutIndexListValid)
            {
                if (LayoutIndexList[4] != -1) idxBack = LayoutIndexList[4];
                if (LayoutIndexList[5] != -1) idxStart = LayoutIndexList[5];
                if (LayoutIndexList[6] != -1) idxB = LayoutIndexList[6];
                if (LayoutIndexList[7] != -1) idxA = LayoutIndexList[7];
                if (LayoutIndexList[8] != -1) idxX = LayoutIndexList[8];
                if (LayoutIndexList[9] != -1) idxY = LayoutIndexList[9];
                if (LayoutIndexList[10] != -1) idxLB = LayoutIndexList[10];
                if (LayoutIndexList[11] != -1) idxRB = LayoutIndexList[11];
                if (LayoutIndexList[12] != -1) idxLT = LayoutIndexList[12];
                if (LayoutIndexList[13] != -1) idxRT = LayoutIndexList[13];
                if (LayoutIndexList[14] != -1) idxLThumb = LayoutIndexList[14];
                if (LayoutIndexList[15] != -1) idxRThumb = LayoutIndexList[15];
            }

            bool buttonA, buttonB, buttonX, buttonY;
            // With the XInput option on, the physical A/B and X/Y pairs swap roles. For example,
            // the button at idxA is reported as B.
            if (xinput_mode[chan] && xinput_as_360_buttons[chan])
            {
                buttonB = lastState.Buttons[idxA];
                buttonA = lastState.Buttons[idxB];
                buttonY = lastState.Buttons[idxX];
                buttonX = lastState.Buttons[idxY];
            }
            else
            {
                buttonA = lastState.Buttons[idxA];
                buttonB = lastState.Buttons[idxB];
                buttonX = lastState.Buttons[idxX];
                buttonY = lastState.Buttons[idxY];
            }
            bool buttonLB = lastState.Buttons[idxLB];
            bool buttonRB = lastState.Buttons[idxRB];
            bool buttonLT = lastState.Buttons[idxLT];
            bool buttonRT = lastState.Buttons[idxRT];
            bool buttonBack = lastState.Buttons[idxBack];
            bool buttonStart = lastState.Buttons[idxStart];
            bool buttonLThumb = lastState.Buttons[idxLThumb];
            bool buttonRThumb = lastState.Buttons[idxRThumb];

            // The hat reports clockwise hundredths of a degree from up: 9000 is right and 13500 is
            // right plus down. Any value not listed, such as the centered reading, leaves all four
            // directions false.
            switch (lastState.PointOfViewControllers[0])
            {
                case 0:
                    dpadUp = true;
                    break;
                case 4500:
                    dpadUp = true;
                    dpadRight = true;
                    break;
                case 9000:
                    dpadRight = true;
                    break;
                case 13500:
                    dpadRight = true;
                    dpadDown = true;
                    break;
                case 18000:
                    dpadDown = true;
                    break;
                case 22500:
                    dpadDown = true;
                    dpadLeft = true;
                    break;
                case 27000:
                    dpadLeft = true;
                    break;
                case 31500:
                    dpadLeft = true;
                    dpadUp = true;
                    break;
            }

            if (dpadUp) keyValue |= 0x1;
            if (dpadDown) keyValue |= 0x2;
            if (dpadLeft) keyValue |= 0x4;
            if (dpadRight) keyValue |= 0x8;
            if (buttonBack) keyValue |= 0x10;
            if (buttonStart) keyValue |= 0x20;
            if (buttonB) keyValue |= 0x40;
            if (buttonA) keyValue |= 0x80;
            if (buttonX) keyValue |= 0x100;
            if (buttonY) keyValue |= 0x200;
            if (buttonLB) keyValue |= 0x400;
            if (buttonRB) keyValue |= 0x800;
            if (buttonLT) keyValue |= 0x1000;
            if (buttonRT) keyValue |= 0x2000;
            if (buttonLThumb) keyValue |= 0x4000;
            if (buttonRThumb) keyValue |= 0x8000;
            // Axis thresholds split the 0-65535 range at about one quarter and three quarters. For
            // example, X = 10000 sets bit 0x40000 (left) and X = 50000 sets 0x80000 (right). These
            // bits are computed from the original readings before the swap branch below overwrites
            // X and Y.
            if (lastState.Y < 16383) keyValue |= 0x10000;
            if (lastState.Y > 49150) keyValue |= 0x20000;
            if (lastState.X < 16383) keyValue |= 0x40000;
            if (lastState.X > 49150) keyValue |= 0x80000;
            if (lastState.RotationZ < 16383) keyValue |= 0x100000;
            if (lastState.RotationZ > 49150) keyValue |= 0x200000;
            if (lastState.Z < 16383) keyValue |= 0x400000;
            if (lastState.Z > 49150) keyValue |= 0x800000;

            if (xinput_mode[chan] && X360DevList[chan].xinput_plugged)
            {
                if (!swap_joy_hatSwitch[chan])
                {
                    if (dpadLeft) xinputData[10] |= 4;
                    if (dpadRight) xinputData[10] |= 8;
                    if (dpadUp) xinputData[10] |= 1;
                    if (dpadDown) xinputData[10] |= 2;
                    // Stick values are re-centered to signed 16-bit and stored low byte first. X =
                    // 0 gives -32768, stored as 0x00, 0x80. Y is inverted so that up is positive:
                    // Y = 0 gives 32767.
                    int thumbLX = lastState.X - 32768;
                    int thumbLY = 32767 - lastState.Y;
                    int thumbRX = lastState.Z - 32768;
                    int thumbRY = 32767 - lastState.RotationZ;
                    xinputData[14] = (byte)(thumbLX & 255);
                    xinputData[15] = (byte)(thumbLX >> 8 & 255);
                    xinputData[16] = (byte)(thumbLY & 255);
                    xinputData[17] = (byte)(thumbLY >> 8 & 255);
                    xinputData[18] = (byte)(thumbRX & 255);
                    xinputData[19] = (byte)(thumbRX >> 8 & 255);
                    xinputData[20] = (byte)(thumbRY & 255);
                    xinputData[21] = (byte)(thumbRY >> 8 & 255);
                }
                else
                {
                    // Swap mode: the hat drives the left stick at full deflection and the right
                    // stick is sent centered. X and Y are rewritten so the on-screen stick follows
                    // the hat, and the hat bits are cleared from keyValue. The left stick's
                    // direction bits then become the hat flags in byte 10 and hat bits in keyValue
                    // instead.
                    int thumbLX = 0;
                    int thumbLY = 0;
                    int thumbRX = 0;
                    int thumbRY = 0;
                    if (!dpadLeft && !dpadRight) lastState.X = 32767;
                    if (!dpadUp && !dpadDown) lastState.Y = 32767;
                    if (dpadUp)
                    {
                        thumbLY = 32767;
                        lastState.Y = 0;
                        keyValue &= ~0x1;
                    }
                    if (dpadDown)
                    {
                        thumbLY = -32768;
                        lastState.Y = 65535;
                        keyValue &= ~0x2;
                    }
                    if (dpadLeft)
                    {
                        thumbLX = -32768;
                        lastState.X = 0;
                        keyValue &= ~0x4;
                    }
                    if (dpadRight)
                    {
                        thumbLX = 32767;
                        lastState.X = 65535;
                        keyValue &= ~0x8;
                    }
                    xinputData[14] = (byte)(thumbLX & 255);
                    xinputData[15] = (byte)(thumbLX >> 8 & 255);
                    xinputData[16] = (byte)(thumbLY & 255);
                    xinputData[17] = (byte)(thumbLY >> 8 & 255);
                    xinputData[18] = (byte)(thumbRX & 255);
                    xinputData[19] = (byte)(thumbRX >> 8 & 255);
                    xinputData[20] = (byte)(thumbRY & 255);
                    xinputData[21] = (byte)(thumbRY >> 8 & 255);
                    if ((keyValue & 0x10000) != 0)
                    {
                        xinputData[10] |= 1;
                        keyValue |= 0x1;
                    }
                    if ((keyValue & 0x20000) != 0)
                    {
                        xinputData[10] |= 2;
                        keyValue |= 0x2;
                    }
                    if ((keyValue & 0x40000) != 0)
                    {
                        xinputData[10] |= 4;
                        keyValue |= 0x4;
                    }
                    if ((keyValue & 0x80000) != 0)
                    {
                        xinputData[10] |= 8;
                        keyValue |= 0x8;
                    }
                }
                // Byte 11 carries the face and shoulder button flags and byte 10 carries the hat,
                // start, back and thumb-click flags. The triggers are digital buttons here, so
                // bytes 12 and 13 are only ever 0 or 255.
                if (buttonA) xinputData[11] |= 0x10;
                if (buttonB) xinputData[11] |= 0x20;
                if (buttonX) xinputData[11] |= 0x40;
                if (buttonY) xinputData[11] |= 0x80;
                if (buttonLB) xinputData[11] |= 0x01;
                if (buttonRB) xinputData[11] |= 0x02;
                if (buttonBack) xinputData[10] |= 0x20;
                if (buttonStart) xinputData[10] |= 0x10;
                xinputData[12] = (byte)(buttonLT ? 255 : 0);
                xinputData[13] = (byte)(buttonRT ? 255 : 0);
                if (buttonLThumb) xinputData[10] |= 0x40;
                if (buttonRThumb) xinputData[10] |= 0x80;

                // The pad picture is updated only when the form is in the foreground and this
                // controller's icon has focus. UI work is posted because this runs on the polling
                // thread.
                if (!runInBackground && IsFocus)
                {
                    // The 0xFFFF mask limits highlighting to hat and button bits. Stick-direction
                    // bits 16-23 never light an Xbox360Buttons entry, so that array is indexed
                    // only up to 15.
                    changed = (keyValue ^ KeyValueOld) & 0xFFFF;
                    if (changed != 0)
                    {
                        released = changed & KeyValueOld;
                        pressed = changed & keyValue;
                        for (int bit = 0; bit < 24; bit++)
                        {
                            if ((released & (1 << bit)) != 0)
                            {
                                btn = Xbox360Buttons[bit];
                                mainThreadSynContext.Post(s => ((ImageButton)s).SetButtonStatus(buttonStatus.Normal), btn);
                            }
                        }
                        for (int bit = 0; bit < 24; bit++)
                        {
                            if ((pressed & (1 << bit)) != 0)
                            {
                                btn = Xbox360Buttons[bit];
                                mainThreadSynContext.Post(s => ((ImageButton)s).SetButtonStatus(buttonStatus.Focus), btn);
                            }
                        }
                    }
                    // The on-screen stick moves at most 15 pixels from its center point. For
                    // example, X = 0 gives offsetX = 32767 and x = 299 - 15 = 284. X = 65535 gives
                    // offsetX = -32768 and, with integer division, x = 314.
                    if (JoyL_X != lastState.X || JoyL_Y != lastState.Y)
                    {
                        JoyL_X = lastState.X;
                        JoyL_Y = lastState.Y;
                        offsetX = 32767 - lastState.X;
                        offsetY = 32767 - lastState.Y;
                        mainThreadSynContext.Post(new SendOrPostCallback(updateLeftJoystickLocation),
                            new Point(299 - 15 * offsetX / 32767, 287 - 15 * offsetY / 32767));
                    }
                    if (JoyR_X != lastState.Z || JoyR_Y != lastState.RotationZ)
                    {
                        JoyR_X = lastState.Z;
                        JoyR_Y = lastState.RotationZ;
                        offsetX = 32767 - lastState.Z;
                        offsetY = 32767 - lastState.RotationZ;
                        mainThreadSynContext.Post(new SendOrPostCallback(updateRightJoystickLocation),
                            new Point(452 - 15 * offsetX / 32767, 353 - 15 * offsetY / 32767));
                    }
                }
            }
            else
            {
                // Keyboard mode: a released bit is the bit that changed and was set before, and a
                // pressed bit is the one that changed and is set now. Releases are handled before
                // presses.
                changed = keyValue ^ KeyValueOld;
                if (changed != 0)
                {
                    released = changed & KeyValueOld;
                    pressed = changed & keyValue;
                    for (int bit = 0; bit < 24; bit++)
                    {
                        if ((released & (1 << bit)) == 0)
                            continue;
                        if (firstReleased == -1) firstReleased = bit;
                        // In the background, each assigned input becomes a key event, and keycode
                        // 255 means the input is unassigned. Releases pass flag 2, the key-up
                        // flag, with a scan code from MapVirtualKey. Presses use flag 0 and a scan
                        // code of 0.
                        if (runInBackground)
                        {
                            if (keycode[bit] != 255)
                                keybd_event(keycode[bit], (byte)MapVirtualKey(keycode[bit], 0u), 2, 0);
                        }
                        else if (IsFocus)
                        {
                            // In the foreground with focus, releasing a controller input selects
                            // the mapping slot for the lowest released bit, by clicking its button
                            // on the UI thread. Any other released bits just return to Normal. If
                            // the stick slot 14 or 15 had focus, its stick button is refocused
                            // first.
                            if (firstReleased == bit)
                            {
                                if ((pressed & (1 << bit)) == 0)
                                {
                                    if (focusIdx == 14)
                                        mainThreadSynContext.Post(s => buttonJoyL.SetButtonStatus(buttonStatus.Focus), null);
                                    else if (focusIdx == 15)
                                        mainThreadSynContext.Post(s => buttonJoyR.SetButtonStatus(buttonStatus.Focus), null);
                                    mainThreadSynContext.Post(s => mappingButton_Click(s, null), MappingButtons[firstReleased]);
                                }
                            }
                            else
                            {
                                btn = MappingButtons[bit];
                                mainThreadSynContext.Post(s => ((ImageButton)s).SetButtonStatus(buttonStatus.Normal), btn);
                            }
                        }
                    }
                    for (int bit = 0; bit < 24; bit++)
                    {
                        if ((pressed & (1 << bit)) == 0)
                            continue;
                        if (runInBackground)
                        {
                            if (keycode[bit] != 255)
                                keybd_event(keycode[bit], 0, 0, 0);
                        }
                        else if (IsFocus)
                        {
                            btn = MappingButtons[bit];
                            mainThreadSynContext.Post(s => ((ImageButton)s).SetButtonStatus(buttonStatus.Press), btn);
                            if (bit == 14)
                                mainThreadSynContext.Post(s => buttonJoyL.SetButtonStatus(buttonStatus.Press), null);
                            else if (bit == 15)
                                mainThreadSynContext.Post(s => buttonJoyR.SetButtonStatus(buttonStatus.Press), null);
                        }
                    }
                }
            }
            return keyValue;
        }
        private void OnUpdate(object state)
        {
        }
        /// <summary>
        /// Finds the keycode array for a guid by linear scan. On first use it creates and stores a
        /// 24-entry array filled with 255, the unassigned value. The stored array is returned by
        /// reference, so every caller shares the same object for that guid.
        /// </summary>
        private byte[] GetKeycodeFromGuid(System.Guid guid)
        {
            foreach (DictionaryEntry entry in keycodeList)
            {
                if (entry.Key.Equals(guid))
                {
                    return (byte[])entry.Value;
                }
            }
            byte[] keycode = new byte[24];
            keycodeList.Add(guid, keycode);
            for (int i = 0; i < keycode.Length; i++)
            {
                keycode[i] = 255;
            }
            return keycode;
        }
        /// <summary>
        /// Searches the four icon slots and returns null when the guid is not assigned to any of
        /// them.
        /// </summary>
        private ImageButton GetIconButtonFromGuid(System.Guid guid)
        {
            for (int i = 0; i < 4; i++)
            {
                if (iconGuidList[i].Equals(guid))
                {
                    return IconButtons[i];
                }
            }
            return null;
        }
        private int GetIconButtonIndexFromGuid(System.Guid guid)
        {
            for (int i = 0; i < 4; i++)
            {
                if (iconGuidList[i].Equals(guid))
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// If the guid is in no slot and no icon has focus, both values are -1 and this returns
        /// true.
        /// </summary>
        private bool IsFocusIconFromGuid(System.Guid guid)
        {
            return GetIconButtonIndexFromGuid(guid) == focusIconIdx;
        }
        /// <summary>
        /// Guid.Empty marks a free slot. The result is the lowest free slot, or -1 when all four
        /// are taken.
        /// </summary>
        private int GetEmptyIconIndex()
        {
            for (int i = 0; i < 4; i++)
            {
                if (iconGuidList[i].Equals(System.Guid.Empty))
                {
                    return i;
                }
            }
            return -1;
        }
        private bool IsEmptyIconIndexOf(int index)
        {
            return iconGuidList[index].Equals(System.Guid.Empty);
        }
        /// <summary>
        /// True only when the first ".ini" found ends the name and at least one character comes
        /// before it. "a.ini" gives pos 1 and length 5, so true. ".ini" and "a.ini.bak" give false,
        /// and so does "a.ini.ini", because only the first match is checked. The match is
        /// case-sensitive, so ".INI" fails.
        /// </summary>
        private bool IsIniFile(string filename)
        {
            int pos = filename.IndexOf(".ini");
            int length = filename.Count();
            if (pos <= 0 || pos + 4 != length)
                return false;
            return true;
        }
        /// <summary>
        /// Icons are placed in one row at y = 30, 85 pixels apart: for example, pos 2 puts the icon
        /// at x = 170.
        /// </summary>
        private void SetIconButtonPos(int iconIndex, int pos)
        {
            ImageButton btn = IconButtons[iconIndex];
            btn.Location = new Point(85 * pos, 30);
        }
        /// <summary>
        /// Resource ids with any bit of 0x30000 set have two images, normal at resID and focus at
        /// resID + 1. Other ids have three images, taking press from resID | 0x100 and focus from
        /// resID | 0x200. For example, 0x05 uses 0x105 and 0x205.
        /// </summary>
        private void SetButtonImage(ImageButton button, int resID)
        {
            if ((resID & 0x30000) != 0)
            {
                button.SetButtonImage(GetImageFromResID(resID), buttonStatus.Normal);
                button.SetButtonImage(GetImageFromResID(resID + 1), buttonStatus.Focus);
            }
            else
            {
                button.SetButtonImage(GetImageFromResID(resID), buttonStatus.Normal);
                button.SetButtonImage(GetImageFromResID(resID | 0x100), buttonStatus.Press);
                button.SetButtonImage(GetImageFromResID(resID | 0x200), buttonStatus.Focus);
            }
            if (!button.Visible) button.Visible = true;
        }
        /// <summary>
        /// Uses the same two-image or three-image rule as SetButtonImage, with no press image for
        /// the two-image case. The id is stored in Tag so that button's current assignment can be
        /// read back later.
        /// </summary>
        private void SetButtonImageStatus(ImageButton button, int resID, int status)
        {
            if ((resID & 0x30000) != 0)
            {
                button.SetButtonImageStatus(GetImageFromResID(resID), null, GetImageFromResID(resID + 1), status);
            }
            else
            {
                button.SetButtonImageStatus(GetImageFromResID(resID), GetImageFromResID(resID | 0x100), GetImageFromResID(resID | 0x200), status);
            }
            button.Tag = resID;
        }
        /// <summary>
        /// Mapping button i shows the image for keycode[i], so keycode must have at least as many
        /// entries as MappingButtons. Both stick buttons take the same status.
        /// </summary>
        private void SetMappingButtonsImageStatusFromKeycode(byte[] keycode, int status)
        {
            int i = 0;
            foreach (ImageButton btn in MappingButtons)
            {
                SetButtonImageStatus(btn, keycode[i], status);
                i++;
            }
            buttonJoyL.SetButtonStatus(status);
            buttonJoyR.SetButtonStatus(status);
        }
        private void SetXinputButtonsVisible(bool Visible)
        {
            foreach (ImageButton btn in Xbox360Buttons)
            {
                btn.Visible = Visible;
            }
        }
        private void SetMappingButtonsVisible(bool Visible)
        {
            foreach (ImageButton btn in MappingButtons)
            {
                btn.Visible = Visible;
            }
            buttonJoyL.Visible = Visible;
            buttonJoyR.Visible = Visible;
        }
        /// <summary>
        /// Type 0 shows the keyboard mapping view and type 1 shows the XInput pad view. Any other
        /// value changes nothing.
        /// </summary>
        private void SetEmuDeviceType(int type)
        {
            if (type == 0)
            {
                SetMappingButtonsVisible(true);
                SetXinputButtonsVisible(false);
            }
            else if (type == 1)
            {
                SetMappingButtonsVisible(false);
                SetXinputButtonsVisible(true);
            }
        }
        private void ShowAllMappingButtons()
        {
            foreach (ImageButton btn in MappingButtons)
            {
                btn.Visible = true;
            }
            buttonJoyL.Visible = true;
            buttonJoyR.Visible = true;
        }
        private void HideAllMappingButtons()
        {
            foreach (ImageButton btn in MappingButtons)
            {
                btn.Visible = false;
            }
            buttonJoyL.Visible = false;
            buttonJoyR.Visible = false;
        }
        /// <summary>
        /// Stops right after Remove because changing the collection invalidates the running
        /// enumerator.
        /// </summary>
        private void RemoveDeviceGuidListFromGuid(System.Guid guid)
        {
            foreach (DictionaryEntry entry in deviceGuidList)
            {
                if (entry.Key.Equals(guid))
                {
                    deviceGuidList.Remove(entry.Key);
                    break;
                }
            }
        }
        /// <summary>
        /// Returns -1 for an unknown PID/VID string, and StartController then skips the icon and
        /// the polling thread.
        /// </summary>
        private int GetResIDFromPIDVID(string pidvid)
        {
            int resID = -1;
            foreach (DictionaryEntry entry in deviceIconList)
            {
                if (entry.Key.Equals(pidvid))
                {
                    resID = (int)entry.Value;
                    break;
                }
            }
            return resID;
        }
        /// <summary>
        /// Returns null when the PID/VID string is not listed. That null is then passed as the
        /// device name to the ini loading calls.
        /// </summary>
        private string GetDevNameFromPIDVID(string pidvid)
        {
            string devName = null;
            foreach (DictionaryEntry entry in deviceNameList)
            {
                if (entry.Key.Equals(pidvid))
                {
                    devName = (string)entry.Value;
                    break;
                }
            }
            return devName;
        }
        /// <summary>
        /// A bus channel is free while its chan field is -1. Once busy, chan holds the entry's own
        /// index, which SetBusyX360BusChan sets and ClearBusyX360BusChan resets.
        /// </summary>
        private int GetEmptyX360BusChan()
        {
            for (int i = 0; i < 4; i++)
            {
                if (X360DevList[i].chan == -1) return i;
            }
            return -1;
        }
        private int GetBusyX360BusChanCount()
        {
            int count = 0;
            for (int i = 0; i < 4; i++)
            {
                if (X360DevList[i].chan != -1) count++;
            }
            return count;
        }
        private void SetBusyX360BusChan(int chan)
        {
            X360DevList[chan].chan = chan;
        }
        private void ClearBusyX360BusChan(int chan)
        {
            X360DevList[chan].chan = -1;
        }
        /// <summary>
        /// Polling loop for one controller. keyValue carries the previous mask into each
        /// UpdateXinputData call so edges can be detected. When Poll or GetCurrentState throws, for
        /// example because the device was unplugged or released, the loop ends and StopController
        /// is posted to the UI thread with this thread's argument.
        /// </summary>
        private void UpdateController(object obj)
        {
            ThreadArg<Guid, Joystick, Thread, X360Dev> thread_arg = (ThreadArg<Guid, Joystick, Thread, X360Dev>)obj;
            Guid guid = thread_arg.guid;
            Joystick joystick = thread_arg.joystick;
            X360Dev x360dev = thread_arg.x360Dev;
            int chan = x360dev.chan;
            int keyValue = 0;
            byte[] xinputData = new byte[28];
            byte[] keycode = GetKeycodeFromGuid(guid);
            while (true)
            {
                JoystickState lastState;
                try
                {
                    joystick.Poll();
                    lastState = joystick.GetCurrentState();
                }
                catch
                {
                    break;
                }
                // The 1 ms sleep keeps the loop from spinning a core at full speed between polls.
                Thread.Sleep(1);
                bool isFocus = IsFocusIconFromGuid(guid);
                Console.WriteLine("lastState:{0} xinputData:{1} chan:{2} KeyValueOld:{3} keycode:{4} IsFocus:{5}", lastState, xinputData, chan, keyValue, keycode, isFocus);
                keyValue = UpdateXinputData(lastState, xinputData, chan, keyValue, keycode, isFocus);
                // Any active input from an unfocused controller clicks its icon while the form is
                // in the foreground, which moves focus to the controller the user is touching.
                if (keyValue != 0 && !isFocus && !IsAppRunInBackground())
                {
                    int iconIndex = GetIconButtonIndexFromGuid(guid);
                    mainThreadSynContext.Post(new SendOrPostCallback(iconButton_Click_CB), IconButtons[iconIndex]);
                }
                // A report is sent only for a valid channel in XInput mode whose virtual pad was
                // plugged in. xinputData was filled by the UpdateXinputData call just above.
                if (chan >= 0 && xinput_mode[chan] && x360dev.xinput_plugged)
                {
                    x360Bus.Report(xinputData, Rumble);
                }
            }
            mainThreadSynContext.Post(new SendOrPostCallback(StopController), obj);
        }
        /// <summary>
        /// Releases controllers when the form closes, and ignores any exception so closing still
        /// completes.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                StopController();
            }
            catch
            {
            }
        }
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        /// <summary>
        /// Three backgrounds: one with no devices, one for a focused controller in XInput mode and
        /// one for keyboard mode. The getter needs focusIconIdx to be a valid index whenever
        /// devices exist.
        /// </summary>
        public override Image BackgroundImage
        {
            get
            {
                if (deviceGuidList.Count == 0)
                    return _formBkg;
                else if (xinput_mode[focusIconIdx])
                    return _XinputBg;
                else
                    return _formBkg2;
            }
            // Stores the value in whichever image slot the current state selects, and repaints
            // only when that slot actually changes.
            set
            {
                if (deviceGuidList.Count == 0)
                {
                    if (_formBkg != value)
                    {
                        _formBkg = value;
                        this.Invalidate();
                    }
                }
                else if (xinput_mode[focusIconIdx])
                {
                    if (_XinputBg != value)
                    {
                        _XinputBg = value;
                        this.Invalidate();
                    }
                }
                else
                {
                    if (_formBkg2 != value)
                    {
                        _formBkg2 = value;
                        this.Invalidate();
                    }
                }
            }
        }
        /// <summary>
        /// Load, save and clear are shown and enabled together. The mode, swap and about buttons
        /// are shown whenever at least one device is listed, whatever value is passed.
        /// </summary>
        private void EnableFunctionButton(bool Enabled)
        {
            loadButton.Enabled = Enabled;
            saveButton.Enabled = Enabled;
            clearButton.Enabled = Enabled;
            loadButton.Visible = Enabled;
            saveButton.Visible = Enabled;
            clearButton.Visible = Enabled;
            bool hasDevice = deviceGuidList.Count != 0;
            keyboardButton.Visible = hasDevice;
            xinputButton.Visible = hasDevice;
            swapabxyButton.Visible = hasDevice;
            swapdpadButton.Visible = hasDevice;
            aboutButton.Visible = hasDevice;
        }
    }
}
