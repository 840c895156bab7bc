using System;

namespace Syncfusion.QuareTix
{
	/// <summary>
	/// Class defined for GUID for the custom  templates library
	/// </summary>
	internal static class GuidList
	{

        /// <summary>
        /// Guid String for this package
        /// </summary>
        public const string guidQuareTixPkgString = "fc9364a6-8533-4073-8b96-af16db58b5ac";

        /// <summary>
        /// Guid string for this command set
        /// </summary>
        public const string guidQuareTixCmdSetString = "ef78fa62-f79f-4e12-9796-9abf0fb34e1c";

        /// <summary>
        /// Guid that specifices Windows Forms CSharp Project
        /// </summary>
        public const string WindowsFormsCSharpGuid = "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}";

        /// <summary>
        /// Guid that specifices Windows Forms VB Project
        /// </summary>
        public const string WindowsFormsVbGuid = "{F184B08F-C81C-45F6-A57F-5ABD9991F28F}";

        /// <summary>
        /// Guid for thid command set
        /// </summary>
        public static readonly Guid guidQuareTixCmdSet = new Guid(guidQuareTixCmdSetString);

	}
}
