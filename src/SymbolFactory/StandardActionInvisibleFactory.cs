/*
 * Builds the visibility action for a control and adds no logic beyond the constructor.
 */
using SymbolFactoryDotNet;

namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public static class StandardActionInvisibleFactory
    {
        public static StandardActionInvisible GetStandardActionInvisible(StandardControl control, InvisibleParametter parametter)
        {
            return new StandardActionInvisible(control, parametter);
        }
    }
}
