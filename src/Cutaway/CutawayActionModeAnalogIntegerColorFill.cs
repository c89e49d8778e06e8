/*
 * Pushes a tag value into LevelInt as a 16-bit integer, but only when the control has bands.
 */
using SymbolFactoryDotNet;

namespace QUADANIX.iSymbolFactoryTools.Cutaway
{
    public class CutawayActionModeAnalogIntegerColorFill : CutawayAction
    {
        public CutawayActionModeAnalogIntegerColorFill(CutawayControl control) : base(control)
        {
        }

        public override void Update(string value)
        {
            if (control.BandCount <= 0) return;
            // Text outside -32768..32767 or with a fraction, such as 12.5, fails to parse and is
            // ignored.
            if (short.TryParse(value, out short tagValue))
                control.LevelInt = tagValue;
        }
    }
}
