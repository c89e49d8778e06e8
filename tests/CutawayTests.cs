using QUADANIX.iDriverLib;
using QUADANIX.iSymbolFactoryTools.Cutaway;
using SymbolFactoryNetEngine;
using Xunit;

namespace QUADANIX.iSymbolFactoryTools.Tests
{
    public class CutawayTests
    {
        /// <summary>
        /// Only discrete mode sets a band flag: "2" with two bands sets band 1 and leaves band 0
        /// clear. The analog modes fill Level or LevelInt, and AMODE_NONE still fills Level.
        /// </summary>
        [Theory]
        [InlineData(AnimationModeOptions.AMODE_ANALOG_COLORFILL, "2.5", 2.5, 0, false)]
        [InlineData(AnimationModeOptions.AMODE_ANALOGINT_COLORFILL, "2", 0, 2, false)]
        [InlineData(AnimationModeOptions.AMODE_DISCRETE_COLORFILL, "2", 0, 0, true)]
        [InlineData(AnimationModeOptions.AMODE_NONE, "2.5", 2.5, 0, false)]
        public void TagValueDrivesTheLevelOrBands(AnimationModeOptions mode, string value, double level, short levelInt, bool secondBand)
        {
            iDriver driver = new iDriver();
            ITag tag = driver.AddTag("T2");
            iCutaway cutaway = new iCutaway { AnimationMode = mode, BandCount = 2, TagName = "T2", Driver = driver };
            driver.BeginInit();
            driver.EndInit();

            tag.ASynWrite(value);
            Assert.Equal(level, cutaway.Level);
            Assert.Equal(levelInt, cutaway.LevelInt);
            Assert.Equal(secondBand, cutaway.BandsCollection[1].DiscreteValue);
            Assert.False(cutaway.BandsCollection[0].DiscreteValue);
        }
    }
}
