/*
 * Maps the control's AnimationMode to the display strategy that applies tag values to it.
 */
using SymbolFactoryDotNet;
using SymbolFactoryNetEngine;

namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public static class StandardActionFactory
    {
        public static StandardActionDisplay GetStandardActionDisplay(StandardControl control, AnimationModeOptions mode)
        {
            switch (mode)
            {
                case AnimationModeOptions.AMODE_NONE: return new StandardActionDisplayModeNone(control);
                case AnimationModeOptions.AMODE_ANALOG_COLORFILL: return new StandardActionDisplayModeAnalogColorFill(control);
                case AnimationModeOptions.AMODE_DISCRETE_COLORFILL: return new StandardActionDisplayModeDiscreteColorFill(control);
                case AnimationModeOptions.AMODE_ANALOGINT_COLORFILL: return new StandardActionDisplayModeAnalogIntegerColorFill(control);
                // Unlisted modes get the no-op strategy, so tag values leave the symbol's
                // appearance alone.
                default: return new StandardActionDisplayModeNone(control);
            }
        }
    }
}
