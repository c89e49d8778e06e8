/*
 * Holds the tag to write and the values to cycle through on clicks, for StandardActionClickable.
 */
using QUADANIX.iDriverLib;

namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public class ClickableParametter
    {
        public ITag TagControl { get; set; }

        public string[] ValueToTag { get; set; }
    }
}
