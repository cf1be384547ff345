/*
 * A command-line entry that runs feature auto-test cases registered under the FeatureAutoIt
 * plug-in path and ends the process with exit code 0 on success or 1 on failure. The first option
 * names one case, and any further options are handed to that case as its parameters.
 */
using System.Collections.Generic;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.Gui;
using Tetra.Functional.Constants;

namespace Tetra.Functional.Basic
{
    public class FeatureTestComLine : AbstractCpsCommandLine
    {
        public override void Run()
        {
            IPlugInTreeNode root = PlugInTreeSingleton.PlugInTree.GetTreeNode(TetraPlugInPath.FeatureAutoIt);
            // Without the plug-in node the command returns and does not exit the process.
            if (root == null)
            {
                return;
            }

            // With no options every case runs; the process then exits with 1 when any case failed.
            if (Options.Length == 0)
            {
                bool passed = true;
                foreach (AutoTestCaseBase caseNode in root.BuildChildItems(null))
                {
                    passed &= RunTestCase(caseNode);
                }

                // Environment.Exit does not return, so the single-case code below only runs when
                // options were given.
                System.Environment.Exit(passed ? 0 : 1);
            }

            AutoTestCaseBase testCase = root.BuildChildItem(Options[0], null) as AutoTestCaseBase;
            if (testCase == null)
            {
                // An unknown case name returns without exiting the process or setting an exit
                // code.
                return;
            }

            if (Options.Length > 1)
            {
                // Example: options "CaseA x y" run CaseA with the parameter list x, y.
                List<string> param = new List<string>(Options.Length - 1);
                for (int i = 1;i<Options.Length;i++)
                {
                    param.Add(Options[i]);
                }

                testCase.SetParam(param);
            }

            System.Environment.Exit(RunTestCase(testCase) ? 0 : 1);
        }

        /// <summary>
        /// A null case counts as passed. IsAutoTest is set before Begin, the three stages run in
        /// order, and the case passes when Failure is still null afterwards.
        /// </summary>
        private static bool RunTestCase(AutoTestCaseBase testCase)
        {
            if (testCase == null)
            {
                return true;
            }
            testCase.IsAutoTest = true;
            testCase.Begin();
            testCase.RunCase();
            testCase.End();
            return testCase.Failure == null;
        }
    }
}
