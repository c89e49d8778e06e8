/*
 * Base for the cutaway update strategies: each subclass turns a tag value string into changes on
 * the CutawayControl it holds.
 */
using SymbolFactoryDotNet;

namespace QUADANIX.iSymbolFactoryTools.Cutaway
{
    public abstract class CutawayAction
    {
        protected CutawayControl control;

        public abstract void Update(string value);

        public CutawayAction(CutawayControl control)
        {
            this.control = control;
        }
    }
}
