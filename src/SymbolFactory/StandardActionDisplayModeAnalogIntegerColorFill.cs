/*
 * Writes a tag value to AnalogIntValue1 as a 16-bit integer when the control has bands.
 */
using SymbolFactoryDotNet;

namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public class StandardActionDisplayModeAnalogIntegerColorFill : StandardActionDisplay
    {
        public StandardActionDisplayModeAnalogIntegerColorFill(StandardControl control) : base(control)
        {
        }

        public override void Update(string value)
        {
            if (control.BandCount <= 0) return;
            // Text outside -32768..32767 or with a fraction, such as 12.5, fails to parse and is
            // ignored.
            if (short.TryParse(value, out short tagValue))
                control.AnalogIntValue1 = tagValue;
        }
    }
}
