namespace QUAMEDEX.Common
{
    /// <summary>
    /// Windows system commands, the WParam of WM_SYSCOMMAND
    /// </summary>
    public static class Commands
    {
        public const int SC_CLOSE = 0xF060;
    }
}
