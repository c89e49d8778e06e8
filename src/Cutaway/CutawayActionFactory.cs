/*
 * Picks the cutaway update strategy for an animation mode and hands it the control to act on.
 */
using SymbolFactoryDotNet;
using SymbolFactoryNetEngine;

namespace QUADANIX.iSymbolFactoryTools.Cutaway
{
    public static class CutawayActionFactory
    {
        public static CutawayAction GetCutawayAction(CutawayControl control, AnimationModeOptions mode)
        {
            switch (mode)
            {
                case AnimationModeOptions.AMODE_NONE: return new CutawayActionModeNone(control);
                case AnimationModeOptions.AMODE_ANALOG_COLORFILL: return new CutawayActionModeAnalogColorFill(control);
                case AnimationModeOptions.AMODE_DISCRETE_COLORFILL: return new CutawayActionModeDiscreteColorFill(control);
                case AnimationModeOptions.AMODE_ANALOGINT_COLORFILL: return new CutawayActionModeAnalogIntegerColorFill(control);
                // Any mode not listed above falls back to the mode-none action, which still writes
                // parsed numbers to Level.
                default: return new CutawayActionModeNone(control);
            }
        }
    }
}
