// Stand-in for the SymbolFactoryDotNet graphics controls library, which can't be had here.
// Plain Windows Forms controls that hold the animation state the project sets; they draw nothing of their own.
using System.Collections.Generic;
using System.Windows.Forms;
using SymbolFactoryNetEngine;

namespace SymbolFactoryNetEngine
{
    public enum AnimationModeOptions
    {
        AMODE_NONE,
        AMODE_ANALOG_COLORFILL,
        AMODE_DISCRETE_COLORFILL,
        AMODE_ANALOGINT_COLORFILL,
    }
}

namespace SymbolFactoryDotNet
{
    public class Band
    {
        public bool DiscreteValue { get; set; }
    }

    public abstract class BandedControl : Control
    {
        public AnimationModeOptions AnimationMode { get; set; }

        public List<Band> BandsCollection { get; } = new List<Band>();

        public int BandCount
        {
            get { return BandsCollection.Count; }
            set
            {
                while (BandsCollection.Count < value) BandsCollection.Add(new Band());
                if (BandsCollection.Count > value) BandsCollection.RemoveRange(value, BandsCollection.Count - value);
            }
        }
    }

    public class StandardControl : BandedControl
    {
        public double AnalogValue1 { get; set; }

        public short AnalogIntValue1 { get; set; }
    }

    public class CutawayControl : BandedControl
    {
        public double Level { get; set; }

        public short LevelInt { get; set; }
    }
}
