/*
 * Binds a SymbolFactory StandardControl to a driver tag. When the chosen driver reports
 * ConstructionCompleted, the control starts the license timer, looks up its tag and builds four
 * strategies from its current property settings: click writes, visibility, motion and animation
 * display. Each tag value change then runs visibility, motion and display, in that order, through
 * SynchronizedInvokeAction. The same sequence also runs once at once so the symbol reflects the
 * current value.
 */
using QUADANIX.iDriverLib;
using QUADANIX.ToolExtensions.ExtensionMethods;
using QUADANIX.ToolExtensions.TagCollection;
using QUADANIX.iSymbolFactoryTools.License;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    [DisplayName("iCutaway")]
    public class iSymbolFactory : SymbolFactoryDotNet.StandardControl
    {
        private iDriver driver;
        [Category("QUADANIX Settings")]
        [Description("Select driver object.")]
        public iDriver Driver
        {
            set
            {
                // Detaching from the old driver first means only the current driver's completion
                // triggers setup.
                if (driver != null) driver.ConstructionCompleted -= Driver_ConstructionCompleted;

                driver = value;
                if (driver != null) driver.ConstructionCompleted += Driver_ConstructionCompleted;
            }
            get { return driver; }
        }

        [Category("QUADANIX Settings")]
        [Description("Select tag for QUADANIX coltrol.")]
        [Editor(typeof(SmartTagEditor), typeof(UITypeEditor))]
        public string TagName { get; set; }

        [Category("QUADANIX Settings")]
        [Description("Ending position of the symbols")]
        public Point EndPoint { get; set; }

        [Category("QUADANIX Settings")]
        [Description("Select motion mode")]
        public MotionMode MotionMode { get; set; } = MotionMode.None;

        private double minValue = 0;
        [Category("QUADANIX Settings")]
        [Description("The value of the tag corresponds to the start position. The start position is default location of control")]
        public double MinValue
        {
            set
            {
                // Both setters silently reject values that would make MinValue >= MaxValue, which
                // keeps the linear motion's division defined. From the defaults 0 and 100, setting
                // MinValue to 150 is ignored, so MaxValue must be set to 200 first.
                if (value >= maxValue) return;

                minValue = value;
            }
            get { return minValue; }
        }

        private double maxValue = 100;
        [Category("QUADANIX Settings")]
        [Description("The value of the tag corresponds to the end position")]
        public double MaxValue
        {
            set
            {
                if (value <= minValue) return;
                maxValue = value;
            }
            get { return maxValue; }
        }

        [Category("QUADANIX Settings")]
        [Description("The invisible symbol enabled flag")]
        public bool Invisible { get; set; }

        [Category("QUADANIX Settings")]
        [Description("The symbol will invisible when tag value is equal to any value in the array")]
        public string[] InvisibleValue { get; set; }

        [Category("QUADANIX Settings")]
        [Description("Click enabled flag. Allows to write value to tag")]
        public bool Clickable { get; set; }

        [Category("QUADANIX Settings")]
        [Description("List of values ​​written down the tag corresponding to the number click times")]
        public string[] ValueToTag { get; set; }

        private void Driver_ConstructionCompleted()
        {
            // The license timer starts even if no tag gets bound below.
            LicenseManagement.Instance.Start();

            // A blank or unknown tag name leaves the control unanimated.
            if (string.IsNullOrEmpty(TagName?.Trim())) return;
            ITag tagControl = driver.GetTagByName(TagName);
            if (tagControl == null) return;
            StandardActionClickable actionClickable = StandardActionClickableFactory.GetStandardActionClickable(new ClickableParametter {
                TagControl = tagControl,
                ValueToTag = ValueToTag
            });
            StandardActionInvisible actionInvisible = StandardActionInvisibleFactory.GetStandardActionInvisible(this, new InvisibleParametter {
                Invisible = Invisible,
                InvisibleValue = InvisibleValue
            });
            // StartPoint is the control's Location at this moment. MotionMode, the min/max range
            // and Invisible are read only here, so later changes to them do not reach these
            // actions.
            StandardActionMotion actionMotion = StandardActionMotionFactory.GetStandardActionMotion(this, new MotionParametter {
                MotionMode = MotionMode,
                StartPoint = Location,
                EndPoint = EndPoint,
                MinValue = minValue,
                MaxValue = maxValue
            });
            StandardActionDisplay actionDisplay = StandardActionFactory.GetStandardActionDisplay(this, AnimationMode);

            // Click writing is wired only if Clickable is true at setup.
            if(Clickable) Click += (sender, e) => actionClickable.Write();
            // The handlers read tagControl.Value when they run rather than taking it from the
            // event.
            tagControl.TagValueChanged += (sender, e) => {
                this.SynchronizedInvokeAction(() => {
                    actionInvisible.Update(tagControl.Value);
                    actionMotion.Update(tagControl.Value);
                    actionDisplay.Update(tagControl.Value);
                });
            };
            // This first pass makes the symbol match the tag before any change arrives.
            this.SynchronizedInvokeAction(() => {
                actionInvisible.Update(tagControl.Value);
                actionMotion.Update(tagControl.Value);
                actionDisplay.Update(tagControl.Value);
            });
        }
    }
}
