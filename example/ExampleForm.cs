// Example host: a form with one driver stand-in, one iSymbolFactory and one iCutaway, set up as a form's
// designer code would. Each line typed on standard input as TAG=VALUE is written to that tag.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using QUADANIX.iDriverLib;
using QUADANIX.iSymbolFactoryTools.Cutaway;
using QUADANIX.iSymbolFactoryTools.SymbolFactory;
using SymbolFactoryNetEngine;

namespace Example
{
    class ExampleForm : Form
    {
        readonly iDriver driver = new iDriver();

        ExampleForm()
        {
            driver.AddTag("Tag1");
            driver.AddTag("Tag2");
            // Tag1 moves the symbol linearly from Location to EndPoint across MinValue..MaxValue,
            // so Tag1=5 puts it at (170, 20). Tag1=0 hides it. Each click writes the next
            // ValueToTag entry, wrapping after the last.
            iSymbolFactory symbol = new iSymbolFactory {
                AnimationMode = AnimationModeOptions.AMODE_DISCRETE_COLORFILL,
                BackColor = Color.SteelBlue,
                BandCount = 3,
                Clickable = true,
                EndPoint = new Point(320, 20),
                Invisible = true,
                InvisibleValue = new[] { "0" },
                Location = new Point(20, 20),
                MaxValue = 10,
                MinValue = 0,
                MotionMode = MotionMode.Linear,
                Size = new Size(40, 40),
                TagName = "Tag1",
                ValueToTag = new[] { "2", "5", "10" },
                Driver = driver
            };
            iCutaway cutaway = new iCutaway {
                AnimationMode = AnimationModeOptions.AMODE_ANALOG_COLORFILL,
                BackColor = Color.DarkOrange,
                BandCount = 1,
                Location = new Point(20, 100),
                Size = new Size(40, 80),
                TagName = "Tag2",
                Driver = driver
            };
            ClientSize = new Size(400, 200);
            Controls.Add(symbol);
            Controls.Add(cutaway);
            Text = "iSymbolFactoryTools example";
            // This runs after both controls have their TagName and Driver set, in the same order
            // the tests bind them.
            driver.BeginInit();
            driver.EndInit();
        }

        [STAThread]
        static void Main()
        {
            ExampleForm form = new ExampleForm();
            // The thread is a background thread, so a pending ReadLine does not keep the process
            // alive once the form closes.
            new Thread(() => {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    // A line that does not split into exactly two parts, such as one with no '='
                    // or with "A=B=C", is skipped.
                    string[] parts = line.Split('=');
                    ITag tag = parts.Length == 2 ? form.driver.GetTagByName(parts[0].Trim()) : null;
                    tag?.ASynWrite(parts[1].Trim());
                }
            }) { IsBackground = true }.Start();
            Application.Run(form);
        }
    }
}
