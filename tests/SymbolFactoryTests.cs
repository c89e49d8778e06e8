using System;
using System.Drawing;
using System.Linq;
using QUADANIX.iDriverLib;
using QUADANIX.iSymbolFactoryTools.SymbolFactory;
using SymbolFactoryNetEngine;
using Xunit;

namespace QUADANIX.iSymbolFactoryTools.Tests
{
    public class SymbolFactoryTests
    {
        /// <summary>
        /// This exposes the protected OnClick so a test can click without a window.
        /// </summary>
        class ClickableSymbol : iSymbolFactory
        {
            public void ClickOnce() => OnClick(EventArgs.Empty);
        }

        /// <summary>
        /// The driver always holds a tag named T1, whatever tagName the symbol binds to, so other
        /// names test a blank or missing binding.
        /// </summary>
        static ITag Bind(iSymbolFactory symbol, string tagName = "T1")
        {
            iDriver driver = new iDriver();
            ITag tag = driver.AddTag("T1");
            symbol.TagName = tagName;
            symbol.Driver = driver;
            driver.BeginInit();
            driver.EndInit();
            return tag;
        }

        [Fact]
        public void TagValueDrivesBandsMotionInvisibilityAndClicksWrite()
        {
            ClickableSymbol symbol = new ClickableSymbol {
                AnimationMode = AnimationModeOptions.AMODE_DISCRETE_COLORFILL,
                BandCount = 3,
                Location = new Point(10, 20),
                EndPoint = new Point(110, 220),
                MotionMode = MotionMode.Linear,
                Invisible = true,
                InvisibleValue = new[] { "0" },
                Clickable = true,
                ValueToTag = new[] { "1", "2" }
            };
            ITag tag = Bind(symbol);

            tag.ASynWrite("2");
            Assert.Equal(new[] { false, true, false }, symbol.BandsCollection.Select(b => b.DiscreteValue));
            // The move is Location + (EndPoint - Location) * value / 100 with the default range,
            // so 2 moves (10, 20) to (12, 24).
            Assert.Equal(new Point(12, 24), symbol.Location);
            Assert.True(symbol.Visible);

            tag.ASynWrite("0");
            Assert.False(symbol.Visible);
            Assert.Equal(new Point(10, 20), symbol.Location);

            // Each click writes the next ValueToTag entry and wraps after the last.
            symbol.ClickOnce();
            Assert.Equal("1", tag.Value);
            symbol.ClickOnce();
            Assert.Equal("2", tag.Value);
            symbol.ClickOnce();
            Assert.Equal("1", tag.Value);
        }

        [Fact]
        public void ClickAndInvisibilityNeedTheirFlags()
        {
            // Clickable and Invisible are left off, so neither ValueToTag nor InvisibleValue takes
            // effect.
            ClickableSymbol symbol = new ClickableSymbol { InvisibleValue = new[] { "1" }, ValueToTag = new[] { "2" } };
            ITag tag = Bind(symbol);

            tag.ASynWrite("1");
            symbol.ClickOnce();
            Assert.Equal("1", tag.Value);
            Assert.True(symbol.Visible);
        }

        [Fact]
        public void MotionClampsTheValueToTheRange()
        {
            iSymbolFactory symbol = new iSymbolFactory { EndPoint = new Point(100, 50), MotionMode = MotionMode.Linear, MaxValue = 50 };
            ITag tag = Bind(symbol);

            // Location starts at (0, 0) and MinValue at 0, so 25 of 50 is halfway to (100, 50).
            // Values outside the range clamp to its ends.
            tag.ASynWrite("25");
            Assert.Equal(new Point(50, 25), symbol.Location);
            tag.ASynWrite("500");
            Assert.Equal(new Point(100, 50), symbol.Location);
            tag.ASynWrite("-5");
            Assert.Equal(new Point(0, 0), symbol.Location);
        }

        [Fact]
        public void RangeSettersRefuseAnInvertedRange()
        {
            // Each setter keeps its old value when the new one would invert the range. MinValue is
            // set first here, so MaxValue = -1 is refused.
            iSymbolFactory symbol = new iSymbolFactory { MinValue = 100, MaxValue = -1 };
            Assert.Equal(0, symbol.MinValue);
            Assert.Equal(100, symbol.MaxValue);

            symbol.MinValue = 99;
            symbol.MaxValue = 99;
            Assert.Equal(99, symbol.MinValue);
            Assert.Equal(100, symbol.MaxValue);
        }

        [Theory]
        [InlineData(AnimationModeOptions.AMODE_ANALOG_COLORFILL, 7.5, 0)]
        [InlineData(AnimationModeOptions.AMODE_ANALOGINT_COLORFILL, 0, 7)]
        [InlineData(AnimationModeOptions.AMODE_NONE, 0, 0)]
        public void AnimationModeChoosesTheValueSet(AnimationModeOptions mode, double analog, short analogInt)
        {
            iSymbolFactory symbol = new iSymbolFactory { AnimationMode = mode, BandCount = 1 };
            ITag tag = Bind(symbol);

            tag.ASynWrite(mode == AnimationModeOptions.AMODE_ANALOG_COLORFILL ? "7.5" : "7");
            Assert.Equal(analog, symbol.AnalogValue1);
            Assert.Equal(analogInt, symbol.AnalogIntValue1);
        }

        /// <summary>
        /// No bands, a blank name or a name the driver lacks all leave the symbol unbound, so the
        /// write changes nothing.
        /// </summary>
        [Theory]
        [InlineData("T1", 0)]
        [InlineData(" ", 1)]
        [InlineData("T9", 1)]
        public void BlankOrUnknownTagOrNoBandsBindsNothing(string tagName, int bandCount)
        {
            iSymbolFactory symbol = new iSymbolFactory { AnimationMode = AnimationModeOptions.AMODE_ANALOG_COLORFILL, BandCount = bandCount };
            ITag tag = Bind(symbol, tagName);

            tag.ASynWrite("5");
            Assert.Equal(0, symbol.AnalogValue1);
        }
    }
}
