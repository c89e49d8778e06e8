/*
 * Inputs for linear motion: the tag range MinValue..MaxValue maps onto the positions
 * StartPoint..EndPoint.
 */
using System.Drawing;

namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public class MotionParametter
    {
        public MotionMode MotionMode { get; set; }

        public Point StartPoint { get; set; }

        public Point EndPoint { get; set; }

        public double MinValue { get; set; }

        public double MaxValue { get; set; }
    }
}
