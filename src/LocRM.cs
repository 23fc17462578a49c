/*
 * Static lookup of localized strings from the WinFormStrings resources in MainForm's assembly.
 */
using System.Resources;

namespace CECommunicator
{
    public class LocRM
    {
#region LocalResourceManager

        private static ResourceManager _LocRM = new ResourceManager("CECommunicator.WinFormStrings",
                typeof(MainForm).Assembly);

        public static string GetString(string ss)
        {
            // Uses the current UI culture; returns null when the key is missing.
            return LocRM._LocRM.GetString(ss);
        }
#endregion
    }

}
