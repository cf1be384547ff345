using System;
using System.Collections.Generic;
using Pritatro.Common.LogUtility;

namespace Tetra
{
    /// <summary>
    /// An automated feature test case, built from the plug-in tree under the feature test path and
    /// run from the command line: Begin, RunCase (the case's Run), End.
    /// </summary>
    public abstract class AutoTestCaseBase
    {
        private static readonly ILog _logger = LogManager.GetLogger("AutoTestCase");
        private readonly List<string> _params = new List<string>();

        /// <summary>Creates the case with the name it reports under.</summary>
        protected AutoTestCaseBase(string caseName)
        {
            CaseName = caseName;
        }

        /// <summary>The name of the case.</summary>
        public string CaseName { get; private set; }

        /// <summary>True when the case runs unattended (no dialogs wait for a user).</summary>
        public bool IsAutoTest { get; set; }

        /// <summary>The exception the case ended with, or null when it passed.</summary>
        public Exception Failure { get; private set; }

        /// <summary>Takes the case's parameters, replacing earlier ones.</summary>
        public void SetParam(List<string> param)
        {
            _params.Clear();
            if (param != null)
            {
                _params.AddRange(param);
            }
        }

        /// <summary>Logs the start of the case.</summary>
        public virtual void Begin()
        {
            Failure = null;
            _logger.Debug("Test case {0} begins ({1}).", CaseName, string.Join(" ", _params.ToArray()));
        }

        /// <summary>Runs the case; a failure is kept in Failure and logged, not thrown.</summary>
        public void RunCase()
        {
            try
            {
                Run();
            }
            catch (Exception ex)
            {
                Failure = ex;
                _logger.Error(ex, "Test case {0} failed.", CaseName);
            }
        }

        /// <summary>Logs the outcome of the case.</summary>
        public virtual void End()
        {
            _logger.Debug("Test case {0} ends: {1}.", CaseName, Failure == null ? "passed" : "failed");
        }

        /// <summary>The steps of the case.</summary>
        protected abstract void Run();
    }
}
