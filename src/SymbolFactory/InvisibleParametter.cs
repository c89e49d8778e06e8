/*
 * Holds the hide switch and the tag values that hide the symbol, for StandardActionInvisible.
 */
namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public class InvisibleParametter
    {
        public bool Invisible { get; set; }

        public string[] InvisibleValue { get; set; }
    }
}
