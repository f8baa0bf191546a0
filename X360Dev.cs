namespace SFC30XInput
{
    /// <summary>
    /// One virtual Xbox 360 pad slot: its bus channel (-1 when none) and whether it is plugged.
    /// </summary>
    public class X360Dev
    {
        public int chan = -1;
        public bool xinput_plugged = false;
    }
}
