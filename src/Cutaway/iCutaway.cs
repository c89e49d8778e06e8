/*
 * Cutaway control that animates from a driver tag's value. When the selected driver raises
 * ConstructionCompleted, the handler starts license management, resolves TagName through the
 * driver, creates a CutawayAction for the current AnimationMode, and feeds it the tag value once
 * immediately and again on every TagValueChanged, each time through SynchronizedInvokeAction.
 */
using QUADANIX.iDriverLib;
using QUADANIX.ToolExtensions.ExtensionMethods;
using SymbolFactoryDotNet;
using System.ComponentModel;
using QUADANIX.ToolExtensions.TagCollection;
using System.Drawing.Design;
using QUADANIX.iSymbolFactoryTools.License;

namespace QUADANIX.iSymbolFactoryTools.Cutaway
{
    [DisplayName("iCutaway")]
    public class iCutaway : CutawayControl
    {
        private iDriver driver;

        [Category("QUADANIX Settings")]
        [Description("Select driver object.")]
        public iDriver Driver
        {
            get { return driver; }
            set
            {
                // Detach from the previous driver first so that replacing it stops the old
                // driver's completion event from binding this control.
                if (driver != null)
                    driver.ConstructionCompleted -= Driver_ConstructionCompleted;
                driver = value;
                if (driver != null)
                    driver.ConstructionCompleted += Driver_ConstructionCompleted;
            }
        }

        [Category("QUADANIX Settings")]
        [Description("Select tag for QUADANIX coltrol.")]
        [Editor(typeof(SmartTagEditor), typeof(UITypeEditor))]
        public string TagName { get; set; }

        private void Driver_ConstructionCompleted()
        {
            LicenseManagement.Instance.Start();

            // License management has already started even when no tag is set; only the binding is
            // skipped.
            if (string.IsNullOrWhiteSpace(this.TagName))
                return;

            ITag tagControl = driver.GetTagByName(TagName);
            if (tagControl == null)
                return;

            CutawayAction action = CutawayActionFactory.GetCutawayAction(this, base.AnimationMode);


            tagControl.TagValueChanged += (sender, e) =>
            {
                this.SynchronizedInvokeAction(() => { action.Update(tagControl.Value); });
            };
            this.SynchronizedInvokeAction(() => { action.Update(tagControl.Value); });
        }
    }
}
