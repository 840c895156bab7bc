namespace Syncfusion.QuareTix
{
    /// <summary>
    /// Helper class that exposes all command IDs used across VS Package.
    /// </summary>
    internal static class PkgCmdIDList
    {
        /// <summary>
        /// A const, so its value can be used directly in switch cases and attribute arguments.
        /// </summary>
        public const uint cmdidMyCommand = 0x100;
    }
}
