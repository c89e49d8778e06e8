/*
 * On each call, writes the next value from a fixed list to a tag, wrapping around at the end.
 */
using QUADANIX.iDriverLib;

namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public class StandardActionClickable
    {
        ClickableParametter parametter;
        int index = 0;
        public StandardActionClickable(ClickableParametter parametter)
        {
            this.parametter = parametter;
        }

        public void Write()
        {
            int length = parametter.ValueToTag?.Length ?? 0;
            // A null or empty list makes every click do nothing.
            if (length == 0) return;

            parametter.TagControl.ASynWrite(parametter.ValueToTag[index]);
            // With three values the writes go [0], [1], [2], [0] and so on.
            index = index == length - 1 ? 0 : index + 1;
        }
    }
}
