/*
 * Pushes a numeric tag value into the cutaway's Level, but only when the control has at least one
 * band.
 */
using SymbolFactoryDotNet;

namespace QUADANIX.iSymbolFactoryTools.Cutaway
{
    public class CutawayActionModeAnalogColorFill : CutawayAction
    {
        public CutawayActionModeAnalogColorFill(CutawayControl control) : base(control)
        {
        }
        public override void Update(string value)
        {
            if (control.BandCount <= 0) return;
            // Text that does not parse as a double leaves Level unchanged.
            if (double.TryParse(value, out double tagValue))
                control.Level = tagValue;
        }
    }
}
