/*
 * Moves a control along the straight line from StartPoint to EndPoint in proportion to a tag value
 * clamped to MinValue..MaxValue.
 */
using System;
using System.Drawing;
using SymbolFactoryDotNet;

namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public class StandardActionMotionModeLinear : StandardActionMotion
    {
        readonly double gainX;
        readonly double offsetX;
        readonly double gainY;
        readonly double offsetY;

        public StandardActionMotionModeLinear(StandardControl control, MotionParametter parametter) : base(control, parametter)
        {
            Point startPoint = parametter.StartPoint;
            Point endPoint = parametter.EndPoint;
            double minValue = parametter.MinValue;
            double maxValue = parametter.MaxValue;
            // The gains and offsets are computed once here, and MaxValue must differ from
            // MinValue. Example: start (10,20), end (110,220) and range 0..100 give gainX 1,
            // offsetX 10, gainY 2 and offsetY 20.
            gainX = (endPoint.X - startPoint.X) / (maxValue - minValue);
            offsetX = (startPoint.X * maxValue - minValue * endPoint.X) / (maxValue - minValue);
            gainY = (endPoint.Y - startPoint.Y) / (maxValue - minValue);
            offsetY = (startPoint.Y * maxValue - minValue * endPoint.Y) / (maxValue - minValue);
        }

        public override void Update(string value)
        {
            // With the example above, value 50 lands at (60,120), and 150 is clamped to 100 and
            // lands at (110,220). Unparsable text leaves the control where it is.
            if (double.TryParse(value, out double tagValue))
            {
                if (tagValue > parametter.MaxValue)
                {
                    tagValue = parametter.MaxValue;
                }

                if (tagValue < parametter.MinValue)
                {
                    tagValue = parametter.MinValue;
                }

                double xVal = gainX * tagValue + offsetX;
                double yVal = gainY * tagValue + offsetY;
                // Convert.ToInt32 rounds to the nearest integer and sends halves to even, so 60.5
                // becomes 60.
                control.Location = new Point(Convert.ToInt32(xVal), Convert.ToInt32(yVal));
            }
        }
    }
}
