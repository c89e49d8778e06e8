// Stand-in for the tool library QUADANIX.ToolExtensions, which can't be had here.
using System;
using System.Drawing.Design;
using System.Windows.Forms;

namespace QUADANIX.ToolExtensions.ExtensionMethods
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Runs the action on the control's thread.
        /// </summary>
        public static void SynchronizedInvokeAction(this Control control, Action action)
        {
            if (control.InvokeRequired) control.Invoke(action);
            else action();
        }
    }
}

namespace QUADANIX.ToolExtensions.TagCollection
{
    /// <summary>
    /// Designer editor for a control's TagName; the designer alone uses it.
    /// </summary>
    public class SmartTagEditor : UITypeEditor
    {
    }
}
