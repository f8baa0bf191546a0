/*
 * Three integer constants, 0 to 2, naming button states.
 */
namespace SFC30XInput
{
    class buttonStatus
    {
        public const int Normal = 0;
        public const int Press = 1;
        public const int Focus = 2;
    }
}
