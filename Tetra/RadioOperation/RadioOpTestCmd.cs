/*
 * Three entry points open the same test window by reflection, creating
 * RadioOperationTestCaseWindow from iTMSimulationTest.dll by its full type name. A menu command
 * shows it at once, and a command-line hook shows it after a one-minute timer. An automated test
 * case waits five seconds, marks the window as an auto test and shows it modally. The assembly is
 * not referenced at compile time, so a missing file or a renamed type only fails when one of these
 * runs.
 */
using BELVEVEX.Base;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Reflection;
using Tetra.Comm.Utility;
using Tetra.Comm.Interfaces;

namespace Tetra.RadioOperation
{
    #region RadioOpTestCmd
    /// <summary>
    /// Menu command to launch the radio operation test window
    /// </summary>
    public class RadioOpTestCmd : AbstractMenuCommand
    {
        /// <summary>
        /// constructor
        /// </summary>
        public RadioOpTestCmd()
        {
        }

        /// <summary>
        /// Launch Radio Operation Tests
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", 
                                                  MessageId = "System.Reflection.Assembly.LoadFrom")]
        public override void Run()
        {
            object win = System.Reflection.Assembly.LoadFrom("iTMSimulationTest.dll")
               .CreateInstance("iTMSimulationTest.View.RadioOperationTestCaseWindow");
            // Show is looked up by name on the created object and invoked with no arguments,
            // unlike the ShowDialog call used by the automated test.
            win.GetType().GetMethod("Show").Invoke(win, null);
        }

        /// <summary>
        /// Enabled.
        /// </summary>
        /// <returns>true/false</returns>
        public override bool IsEnabled
        {
            get
            {
                // The menu command has no precondition, so it is always enabled.
                return true;
            }
        }
    }
    #endregion 

    #region RadioOpTestCmdLine
    /// <summary>
    /// Command line object to auto-launch the RadioOperation test case 
    /// </summary>
    public class RadioOpTestCmdLine : BELVEVEX.Gui.AbstractCpsCommandLine
    {
        /// <summary>
        /// Kept in a field so that the tick handler can stop the same timer that Run started.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _timer;

        [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods",
                                                  MessageId = "System.Reflection.Assembly.LoadFrom")]
        private void runImpl(object source, System.EventArgs e)
        {
            // Stopping the timer first makes it fire only once, so the window opens a single time.
            _timer.Stop();

            object win = System.Reflection.Assembly.LoadFrom("iTMSimulationTest.dll")
               .CreateInstance("iTMSimulationTest.View.RadioOperationTestCaseWindow");
            win.GetType().GetMethod("Show").Invoke(win, null);
        }

        /// <summary>
        /// override the parent's members
        /// </summary>
        public override void Run()
        {
            // A DispatcherTimer raises Tick on the dispatcher thread that created it, so runImpl
            // runs on the thread that called Run.
            _timer = new System.Windows.Threading.DispatcherTimer();
            _timer.Tick += new System.EventHandler(runImpl);
            // TimeSpan(0, 0, 60) is sixty seconds, so the window opens one minute after Run.
            _timer.Interval = new System.TimeSpan(0, 0, 60);
            _timer.Start();
        }
    }
    #endregion 

    #region Auto Integration TestCases
    /// <summary>
    /// ITM test case for RadioOperation
    /// </summary>
    public class AutoRadioOperationTest : AutoTestCaseBase
    {
        public AutoRadioOperationTest() : base("RadioOperation") { }

        [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods",
                                                  MessageId = "System.Reflection.Assembly.LoadFrom")]
        protected override void Run()
        {
            // Waits five seconds before loading the window assembly.
            System.Threading.Thread.Sleep(5000);

            object win = System.Reflection.Assembly.LoadFrom("iTMSimulationTest.dll")
               .CreateInstance("iTMSimulationTest.View.RadioOperationTestCaseWindow");
            System.Type cType = win.GetType();
            // Sets IsAutoTest to true through reflection before the window is shown, using
            // invariant culture for the property binding.
            cType.InvokeMember("IsAutoTest",
                System.Reflection.BindingFlags.SetProperty,
                null,
                win,
                new object[] { true },
                System.Globalization.CultureInfo.InvariantCulture);
            // ShowDialog keeps this Run from returning until the window closes, unlike the Show
            // calls used by the other two entry points.
            cType.GetMethod("ShowDialog").Invoke(win, null);
        }
    }
#endregion
}
