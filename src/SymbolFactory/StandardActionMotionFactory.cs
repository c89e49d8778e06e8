/*
 * Chooses the motion strategy from the parameters' MotionMode.
 */
using SymbolFactoryDotNet;

namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public static class StandardActionMotionFactory
    {
        public static StandardActionMotion GetStandardActionMotion(StandardControl control, MotionParametter parametter)
        {
            switch (parametter.MotionMode)
            {
                case MotionMode.None: return new StandardActionMotionModeNone(control, parametter);
                case MotionMode.Linear: return new StandardActionMotionModeLinear(control, parametter);
            }
            // Any mode other than None or Linear also gets the no-op strategy, so the control
            // never moves.
            return new StandardActionMotionModeNone(control, parametter);
        }
    }
}
