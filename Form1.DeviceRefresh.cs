/*
 * Adds to Form1 one static bool, shared by all its instances, starting false.
 */
using System.Windows.Forms;
using SharpDX.DirectInput;
using System.Drawing.Imaging;
using System.IO.Compression;


namespace SFC30XInput
{
    public partial class Form1 : Form
    {

        private static bool RefreshDeviceCalling = false;

    }
}
