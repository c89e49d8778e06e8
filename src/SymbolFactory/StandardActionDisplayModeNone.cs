/*
 * Display strategy for AMODE_NONE and unknown modes: tag values are ignored.
 */
using SymbolFactoryDotNet;

namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public class StandardActionDisplayModeNone : StandardActionDisplay
    {
        public StandardActionDisplayModeNone(StandardControl control) : base(control)
        {
        }
        public override void Update(string value)
        {
        }
    }
}
