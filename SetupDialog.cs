/*
 * Downloads, unpacks and runs a driver installer from a borderless dialog, then polls until the
 * installer exits and decides success from its log file. A click on the setup button either reuses
 * an existing VBus.zip in the startup folder or downloads it. Both paths end in
 * wb_DownloadFileCompleted, which clears leftovers, extracts the archive, starts ScpDriver.exe
 * with "si" and starts a timer. timer_Tick then watches the process and the log. driverinstalling
 * and installStatus carry state between clicks and ticks, and a success sends message 1281 to the
 * form that opened the dialog.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net;
using System.IO;
using System.IO.Compression;
using System.Diagnostics;
using SFC30XInput.Properties;
using System.ComponentModel;
using System.Drawing;


namespace SFC30XInput
{
    public partial class SetupDialog : Form
    {
        /// <summary>
        /// Called once, to notify the owning form after a successful install.
        /// </summary>
        [DllImport("User32.dll")]
        static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, string lParam);


        /// <summary>
        /// Bounds of the owning form, used by SetupDialog_Load to centre the dialog over it.
        /// </summary>
        Point DlgInitLocation;
        Size DlgInitSize;
        Form DlgForm;

        /// <summary>
        /// Becomes INSTALL_OK only after the log reports success; from then on a click closes the
        /// dialog.
        /// </summary>
        int installStatus = 0;
        /// <summary>
        /// Set on the first click and cleared only by a failure, so while it is true a click does
        /// nothing unless the install already succeeded.
        /// </summary>
        bool driverinstalling = false;
        string exepath;
        /// <summary>
        /// Together with waitFileCheck, this marks a grace period that starts once the installer
        /// process is gone but its log file has not appeared.
        /// </summary>
        bool waitForFile = false;
        DateTime waitFileCheck;
        public const int INSTALL_OK = 0x02;

        #region
        public SetupDialog(Form form,Point Location,Size Size)
        {
            DlgForm = form;
            DlgInitLocation = Location;
            DlgInitSize = Size;

            InitializeComponent();
            exepath = Application.StartupPath;
            SetupButton2.ButtonText = Resources.SetupVBusDriver;
        }
        #endregion
        #region

        private void SetupDialog_Load(object sender, EventArgs e)
        {
            // Centres over the owner, e.g. owner at (100,100) sized 400x300 with a 200x100 dialog
            // gives (100+100, 100+100) = (200,200).
            this.Location = new Point(DlgInitLocation.X + (DlgInitSize.Width - this.Size.Width) / 2, DlgInitLocation.Y + (DlgInitSize.Height - this.Size.Height) / 2);
            this.StartPosition = FormStartPosition.Manual;
        }
        
        #endregion

        private void ibtnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }


        #region
        private void SetupDriverButton_Click(object sender, EventArgs e)
        {
            WebClient wb = new WebClient();
            if (!driverinstalling)
            {
                waitForFile = false;
                SetupButton2.mouseOverEnable = false;
                SetupButton2.mouseActionEnable = false;
                SetupButton2.ButtonTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
                // An archive left from an earlier attempt skips the download; the completion
                // handler is called directly with nulls, which it never reads.
                if (File.Exists(exepath + "\\"+ "VBus.zip"))
                {
                    wb_DownloadFileCompleted(null, null);
                }
                else
                {
                    wb.DownloadFileAsync(new System.Uri("http://download.dravatix.example/Driver/Virtual_Bus_Driver.zip"), exepath + "\\" + "VBus.zip");
                    wb.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wb_DownloadProgressChanged);
                    wb.DownloadFileCompleted += new AsyncCompletedEventHandler(wb_DownloadFileCompleted);
                }
                driverinstalling = true;
            }
            else if(installStatus==INSTALL_OK)
            {
                this.Dispose();
                this.Close();
            }
        }

        private void wb_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // The resource text holds a "*number*" placeholder, so a progress of 42 puts "42" in
            // its place.
            SetupButton2.ButtonText = Resources.Downloading.Replace("*number*", e.ProgressPercentage.ToString());
        }

        private void wb_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            SetupButton2.ButtonText = Resources.OpeningInstaller;

            try
            {
                // All deletions share one try, so the first exception is swallowed and any
                // deletions after it are skipped.
                File.Delete(exepath + "\\ScpDriver.exe");
                File.Delete(exepath + "\\ScpDriver.log");
                if (Directory.Exists(exepath + "\\System")) Directory.Delete(exepath + "\\System", true);
                if (Directory.Exists(exepath + "\\DIFxAPI")) Directory.Delete(exepath + "\\DIFxAPI", true);
                Directory.Delete(exepath + "\\Virtual Bus Driver", true);
            }
            catch { }

            Directory.CreateDirectory(exepath + "\\Virtual Bus Driver");

            try
            {
                // Extracts into its own folder, which is opened for the user if the installer
                // cannot be started or fails.
                ZipFile.ExtractToDirectory(exepath + "\\" + "VBus.zip", exepath + "\\" + "Virtual Bus Driver");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            try
            {
                // Extracts again into the startup folder, where ScpDriver.exe is looked for;
                // errors here, such as files that already exist, are ignored.
                ZipFile.ExtractToDirectory(exepath + "\\" + "VBus.zip", exepath);
            }
            catch { }


            if (System.IO.File.Exists(exepath + "\\ScpDriver.exe"))
            {
                try
                {
                    System.Diagnostics.Process.Start(exepath + "\\" + "ScpDriver.exe", "si");
                    SetupButton2.ButtonText = Resources.Installing;
                }
                catch
                {
                    // Falls back to opening the extracted folder so the user can start the
                    // installer by hand.
                    System.Diagnostics.Process.Start(exepath + "\\" + "Virtual Bus Driver");
                }
            }

            // The timer is not kept in a field; timer_Tick stops it through its sender once an
            // outcome is reached.
            Timer timer = new Timer();
            timer.Start();
            timer.Tick += new EventHandler(timer_Tick);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Any running process with this name counts as the installer still working.
            System.Diagnostics.Process[] installers = System.Diagnostics.Process.GetProcessesByName("ScpDriver");
            if (installers.Length >= 1)
            {
                // still running
                return;
            }

            // The first tick with no process and no log starts the grace clock instead of judging
            // the result.
            if (!File.Exists(exepath + "\\ScpDriver.log") && !waitForFile) {
                // the install log file does not exist yet, wait another time
                waitForFile = true;
                this.waitFileCheck = DateTime.UtcNow;
                return;
            }

            // No log two minutes after the installer exited counts as a failure; the button is
            // enabled again and the extracted folder is opened.
            if (waitForFile && this.waitFileCheck + System.TimeSpan.FromMinutes(2) < DateTime.UtcNow) {
                // waited over two minutes for the install log file, the install did fail
                SetupButton2.mouseOverEnable = true;
                SetupButton2.mouseActionEnable = true;
                SetupButton2.ButtonText = Resources.InstallFailed;
                driverinstalling = false;
                System.Diagnostics.Process.Start(exepath + "\\Virtual Bus Driver");
                try
                {
                    File.Delete(exepath + "\\VBus.zip");
                    File.Delete(exepath + "\\ScpDriver.exe");
                    File.Delete(exepath + "\\ScpDriver.log");
                    if (Directory.Exists(exepath + "\\System")) Directory.Delete(exepath + "\\System", true);
                    if (Directory.Exists(exepath + "\\DIFxAPI")) Directory.Delete(exepath + "\\DIFxAPI", true);
                }
                catch{ }
                ((System.Windows.Forms.Timer)sender).Stop();
                return;
            }

            // Still inside the two-minute window, so check again on the next tick.
            if (waitForFile && !File.Exists(exepath + "\\ScpDriver.log"))
            {
                return;
            }

            string filecontext = File.ReadAllText(exepath + "\\ScpDriver.log");

            // Success depends only on this substring appearing in the log text.
            if (filecontext.Contains("Install Succeeded"))
            {
                SetupButton2.mouseOverEnable = true;
                SetupButton2.mouseActionEnable = true;
                SetupButton2.ButtonText = Resources.InstallComplete;
                // Keeps the folder deletion and the owner notification to a single time.
                if (installStatus != INSTALL_OK)
                {
                    installStatus = INSTALL_OK;
                    try
                    {
                        Directory.Delete(exepath + "\\" + "Virtual Bus Driver", true);
                    }
                    catch { }
                    // Tells the owning form through message 1281, with an empty string as lParam.
                    SendMessage(this.DlgForm.Handle, 1281, IntPtr.Zero, "");
                }
            }
            else
            {
                SetupButton2.mouseOverEnable = true;
                SetupButton2.mouseActionEnable = true;
                SetupButton2.ButtonText = Resources.InstallFailed;
                // Clearing the flag lets the next click retry; deleting the zip makes that retry
                // download the archive again.
                driverinstalling = false;
                System.Diagnostics.Process.Start(exepath + "\\" + "Virtual Bus Driver");
                try
                {
                    File.Delete(exepath + "\\VBus.zip");
                }
                catch { }
            }
            // Removes installer files after either outcome, then stops the polling.
            try
            {
                File.Delete(exepath + "\\ScpDriver.exe");
                File.Delete(exepath + "\\ScpDriver.log");
                if (Directory.Exists(exepath + "\\System")) Directory.Delete(exepath + "\\System", true);
                if (Directory.Exists(exepath + "\\DIFxAPI")) Directory.Delete(exepath + "\\DIFxAPI", true);
            }
            catch { }

            ((System.Windows.Forms.Timer)sender).Stop();
        }
        #endregion

    }
}
