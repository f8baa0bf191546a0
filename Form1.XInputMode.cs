/*
 * Switches the focused device between XInput emulation and its other mode, and handles form
 * shutdown. In XInput mode the code opens the shared virtual X360 bus once, plugs the device's
 * channel into it and marks that channel busy; leaving the mode unplugs it. A polling timer
 * watches for a file named after the current process ID and, when the file appears, deletes it and
 * cancels the form. Joystick location handlers take a boxed Point, and Dispose releases every
 * joystick in joystickList.
 */
using System;
using System.Drawing;   //Color
using System.IO;
using System.IO.Compression;
using System.Linq;      // to call ToList()
using System.Threading;
using System.Timers;
using System.Windows.Forms;

//required
using DS4Windows;
using SharpDX.DirectInput; //directinput for devicelist
using Font = System.Drawing.Font;
using Timer = System.Timers.Timer;

namespace SFC30XInput
{
    public partial class Form1 : Form
    {
        void SwitchKeyboardXInput(bool IsXInputMode)
        {
            // The mode is stored and saved before the device check, so the choice persists even
            // when no devices are listed.
            xinput_mode[focusIconIdx] = IsXInputMode;
            SaveXInputModeToFile(IsXInputMode);

            if (deviceGuidList.Count == 0) return; // do nothing 

            if (xinput_mode[focusIconIdx])
            {
                // switch to xinput mode
                if (!xbus_opened) // xbus_opened is a flag for all 3 devices
                {
                    // xbus_opened is shared by all devices, so the bus is only opened once; it
                    // counts as open only when both Open(0) and Start() succeed.
                    if (x360Bus.Open(0) && x360Bus.Start()) xbus_opened = true;
                }

                if (!xbus_opened)
                {
                    // If this retry fails, the setup dialog is shown modally and the flag stays
                    // false, so nothing is plugged in, yet the emulation type below is still set
                    // to 1.
                    if (x360Bus.Open(0) && x360Bus.Start()) xbus_opened = true;
                    else
                    {
                        //pop up the setup requires
                        SetupDialog setupDialog = new SetupDialog(this, this.Location, this.Size);
                        setupDialog.ShowDialog();
                    }
                }
                if (xbus_opened)
                {
                    int chan = X360DevList[focusIconIdx].chan;
                    // A negative channel skips plugging entirely.
                    if (chan >= 0)
                    {
                        bool plugged = x360Bus.Plugin(chan);

                        if (plugged)
                        {
                            X360DevList[focusIconIdx].xinput_plugged = true;
                            // The channel is marked busy only after a successful plug-in.
                            SetBusyX360BusChan(chan);
                        }
                        else
                        {
                            MessageBox.Show("Error 'plugging in' xinput controller.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                SetEmuDeviceType(1);
                EnableFunctionButton(false);
            }
            else
            {
                // switch to non-xinput mode
                if (xbus_opened && X360DevList[focusIconIdx].xinput_plugged)
                {
                    // Unplugging happens only when the bus is open and this device was plugged,
                    // and the plugged flag is cleared to match.
                    x360Bus.Unplug(focusIconIdx);
                    X360DevList[focusIconIdx].xinput_plugged = false;
                }
                SetEmuDeviceType(0);
                EnableFunctionButton(true);
            }
            this.Invalidate();
        }

        #region additional functions
        private void StartCheckAppTimer()
        {
            // CheckTimer is shared with StartTestAppTimer, so whichever start method runs last
            // owns the field; this one fires every 2000 ms on a thread-pool thread.
            CheckTimer = new Timer(2000);
            // Hook up the Elapsed event for the timer. 
            CheckTimer.Elapsed += new ElapsedEventHandler(CheckAppTimer_Elapsed);
            CheckTimer.AutoReset = true;
            CheckTimer.Enabled = true;
        }

        private void StartTestAppTimer()
        {
            CheckTimer = new Timer(100);
            // Hook up the Elapsed event for the timer. 
            CheckTimer.Elapsed += new ElapsedEventHandler(testApp);
            CheckTimer.AutoReset = true;
            CheckTimer.Enabled = true;
        }

        // Specify what you want to happen when the Elapsed event is  
        // raised. 
        public void CheckAppTimer_Elapsed(Object source, ElapsedEventArgs e)
        {
            // The path is relative to the working directory; the file's presence alone signals a
            // forced exit.
            string file = @".\Config\" + CurrentProcessID;
            if (File.Exists(file))
            {
                // The timer is disabled first so it does not fire again while the file is deleted
                // and the form is cancelled.
                CheckTimer.Enabled = false;
                IsForceExit = true;
                File.Delete(file);
                ibtnCancel_Click(null, null);
            }
            else
            {
            }
        }

        public void testApp(Object source, ElapsedEventArgs e)
        {

        }

        #endregion

        #region Joystick UI functions
        private void updateLeftJoystickLocation(object obj)
        {
            // The argument must be a boxed Point, or the cast throws InvalidCastException.
            Point loc = (Point)obj;
            LocationJoyL = loc;
            joyLButton_xinput.Location = loc;
        }

        private void updateRightJoystickLocation(object obj)
        {
            Point loc = (Point)obj;
            LocationJoyR = loc;
            joyRButton_xinput.Location = loc;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Every joystick is disposed whatever the value of disposing.
            foreach (Joystick joy in joystickList)
            {
                joy.Dispose();  // dispose for open/acquire
            }

            base.Dispose(disposing);
        }  
    }
}
