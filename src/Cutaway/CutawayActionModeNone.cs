/*
 * Fallback cutaway action: writes any value that parses as a double into Level, without the band
 * check the color-fill modes make.
 */
using SymbolFactoryDotNet;

namespace QUADANIX.iSymbolFactoryTools.Cutaway
{
    public class CutawayActionModeNone : CutawayAction
    {
        public CutawayActionModeNone(CutawayControl control) : base(control)
        {
        }

        public override void Update(string value)
        {
            if (double.TryParse(value, out double tagValue))
                control.Level = tagValue;
        }
    }
}
