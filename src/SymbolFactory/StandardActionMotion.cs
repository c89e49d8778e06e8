/*
 * Base for motion strategies: holds the control to move and the motion parameters, and each
 * subclass maps a tag value to a position.
 */
using SymbolFactoryDotNet;

namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public abstract class StandardActionMotion
    {
        protected StandardControl control;
        protected MotionParametter parametter;
        public StandardActionMotion(StandardControl control, MotionParametter parametter)
        {
            this.control = control;
            this.parametter = parametter;
        }

        public abstract void Update(string value);
    }
}
