/*
 * Shows or hides a control depending on whether the tag value appears in a list of hiding values.
 */
using SymbolFactoryDotNet;

namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    public class StandardActionInvisible
    {
        StandardControl control;
        InvisibleParametter parametter;

        public StandardActionInvisible(StandardControl control, InvisibleParametter parametter)
        {
            this.control = control;
            this.parametter = parametter;
        }

        public void Update(string value)
        {
            // With hiding disabled, Visible is never touched, so the control keeps whatever
            // visibility it had.
            if (parametter.Invisible == false) return;

            int length = parametter.InvisibleValue?.Length ?? 0;
            for (int i = 0; i < length; i++)
            {
                // This is an exact, case-sensitive string match. With a null or empty list the
                // control is always made visible.
                if (parametter.InvisibleValue[i] == value)
                {
                    control.Visible = false;
                    return;
                }
            }
            control.Visible = true;
        }
    }
}
