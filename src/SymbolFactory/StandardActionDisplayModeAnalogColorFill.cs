/*
 * Writes a numeric tag value to AnalogValue1 when the control has at least one color band.
 */
using SymbolFactoryDotNet;

namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public class StandardActionDisplayModeAnalogColorFill : StandardActionDisplay
    {
        public StandardActionDisplayModeAnalogColorFill(StandardControl control) : base(control)
        {
        }
        public override void Update(string value)
        {
            if (control.BandCount <= 0) return;
            // Text that does not parse as a double leaves AnalogValue1 unchanged.
            if (double.TryParse(value, out double tagValue))
                control.AnalogValue1 = tagValue;
        }
    }
}
