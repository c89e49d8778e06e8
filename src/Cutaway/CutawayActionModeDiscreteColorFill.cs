/*
 * Lights exactly one band of the cutaway from a 1-based band number carried in the tag value.
 */
using SymbolFactoryDotNet;

namespace QUADANIX.iSymbolFactoryTools.Cutaway
{
    public class CutawayActionModeDiscreteColorFill : CutawayAction
    {
        public CutawayActionModeDiscreteColorFill(CutawayControl control) : base(control)
        {
        }

        public override void Update(string value)
        {
            if (control.BandCount <= 0) return;
            if (int.TryParse(value, out int tagValue))
            {
                for (int i = 0; i < control.BandCount; i++)
                {
                    // Tag value 2 sets band index 1 and clears every other band; 0, negatives or
                    // numbers above BandCount clear them all, and non-integer text changes
                    // nothing.
                    if (i == tagValue - 1)
                        control.BandsCollection[i].DiscreteValue = true;
                    else
                        control.BandsCollection[i].DiscreteValue = false;
                }
            }
        }
    }
}
