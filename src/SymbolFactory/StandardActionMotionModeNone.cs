/*
 * Motion strategy for MotionMode.None: tag values are ignored and the control keeps its position.
 */
using SymbolFactoryDotNet;

namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public class StandardActionMotionModeNone : StandardActionMotion
    {
        public StandardActionMotionModeNone(StandardControl control, MotionParametter parametter) : base(control, parametter)
        {
        }

        public override void Update(string value)
        {
        }
    }
}
