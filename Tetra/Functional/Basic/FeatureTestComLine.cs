using System.Collections.Generic;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.Gui;
using Tetra.Functional.Constants;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Runs automated feature test cases registered under the feature plug-in path from the command
    /// line.
    /// </summary>
    public class FeatureTestComLine : AbstractCpsCommandLine
    {
        public override void Run()
        {
            IPlugInTreeNode root = PlugInTreeSingleton.PlugInTree.GetTreeNode(TetraPlugInPath.FeatureAutoIt);
            if (root == null)
            {
                return;
            }

            // With no options every case runs, but RunTestCase exits the process after the first,
            // so only one case ever completes.
            if (Options.Length == 0)
            {
                foreach (AutoTestCaseBase caseNode in root.BuildChildItems(null))
                {
                    RunTestCase(caseNode);
                }

                return;
            }

            // The first option names the case; the remaining options, if any, are passed to it in
            // order as parameters.
            AutoTestCaseBase testCase = root.BuildChildItem(Options[0], null) as AutoTestCaseBase;
            if (testCase == null)
            {
                return;
            }

            if (Options.Length > 1)
            {
                List<string> param = new List<string>(Options.Length - 1);
                for (int i = 1;i<Options.Length;i++)
                {
                    param.Add(Options[i]);
                }

                testCase.SetParam(param);
            }

            RunTestCase(testCase);
        }

        private static void RunTestCase(AutoTestCaseBase testCase)
        {
            if (testCase == null)
            {
                return;
            }
            testCase.IsAutoTest = true;
            testCase.Begin();
            testCase.RunCase();
            testCase.End();
            // The process always exits with code 0 after a case, whatever the case outcome.
            System.Environment.Exit(0);
        }
    }
}
