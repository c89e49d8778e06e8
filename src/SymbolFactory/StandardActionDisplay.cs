/*
 * Base for animation-mode strategies that turn a tag value string into changes on a
 * StandardControl.
 */
using SymbolFactoryDotNet;

namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public abstract class StandardActionDisplay
    {
        protected StandardControl control;

        public StandardActionDisplay(StandardControl control)
        {
            this.control = control;
        }

        public abstract void Update(string value);
    }
}
