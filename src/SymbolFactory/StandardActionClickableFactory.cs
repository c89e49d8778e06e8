/*
 * Builds the click action from its parameters and adds no selection logic.
 */
namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public static class StandardActionClickableFactory
    {
        public static StandardActionClickable GetStandardActionClickable(ClickableParametter parametter)
        {
            return new StandardActionClickable(parametter);
        }
    }
}
