using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using COMLIB.MINIGAC2500;
using HidLibrary;
using Xunit;

// Every test talks to the one simulated instrument of the process, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace miniGAC2500.Tests
{
    /// <summary>
    /// Helpers shared by the tests: the instrument, calibration files and the forms' own handlers.
    /// </summary>
    internal static class TestSupport
    {
        public static MiniGAC2500 Connect()
        {
            SimulatedInstrument.Instance.PluggedIn = true;
            return MiniGAC2500.SearchForDevice();
        }

        /// <summary>
        /// Writes an XML calibration file and returns its path.
        /// </summary>
        public static string Calibration(string name, string issue, string calibrationType = "MINIGAC2500")
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(path,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<!-- test calibration -->\r\n<Calibration>\r\n" +
                "  <ProductName>" + name + "</ProductName>\r\n  <Issue>" + issue + "</Issue>\r\n" +
                "  <CalibrationType>" + calibrationType + "</CalibrationType>\r\n" +
                "  <MoistureSlope>1.25</MoistureSlope>\r\n  <TempCompensation>true</TempCompensation>\r\n</Calibration>\r\n");
            return path;
        }

        public static void Install(string name, string issue, int language, int product)
        {
            using (MiniGAC2500 device = Connect())
            {
                Assert.True(device.sendXmlProductFileToMinigac(Calibration(name, issue), language, product));
            }
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// Runs a form's event handler as a click would.
        /// </summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Pumps the UI thread's messages until condition holds, for up to a minute.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Answers every message box the program shows with result, until the timer is disposed.
        /// </summary>
        public static System.Windows.Forms.Timer AnswerMessageBoxes(DialogResult result)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open.GetType().Name == "MessageBoxForm")
                    {
                        open.DialogResult = result;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Shows the main window and waits until it has connected and listed the products.
        /// </summary>
        public static Form ConnectedMainWindow()
        {
            SimulatedInstrument.Instance.PluggedIn = true;
            Form form = new miniGAC2500_PCT.MiniGacControlForm();
            form.Show();
            WaitFor(() => Get<ToolStripStatusLabel>(form, "statusLabel").Text == "Product list updated.");
            return form;
        }
    }
}
