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
        protected override void WndProc(ref Message m)
        {
            try
            {
                // Only a device change is looked at; other messages may carry the same wParam.
                int wparam = m.Msg == WM_DEVICECHANGE ? m.WParam.ToInt32() : 0;
                switch (wparam)
                {
                    // A device change with wParam 7 triggers a device rescan followed by a
                    // controller refresh.
                    case DBT_DEVNODES_CHANGED:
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
    }
}
