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
        public Guid guid;           // ホットプラグ認識用のGUID
        public Joystick joystick;   // SharpDX.DirectInput.Joystickのクラスインスタンス
        public Thread thread;       // ゲームパッド制御スレッドのインスタンス
        public X360Dev x360Dev;     // xinputの情報を格納するインスタンス

        /// <summary>
        /// Stores each argument as given, with no null checks; because ThreadArg is a struct, a
        /// copy gets its own fields but still refers to the same Joystick and Thread objects.
        /// </summary>
        public ThreadArg(Guid guid, Joystick joystick, Thread thread, X360Dev x360Dev)
        {
            // All four fields are assigned here, so no field is left at its default value.
            this.guid = guid;
            this.joystick = joystick;
            this.thread = thread;
            this.x360Dev = x360Dev;
        }
    }
}
