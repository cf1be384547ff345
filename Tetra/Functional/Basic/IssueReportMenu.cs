/*
 * Menu command that is always enabled and opens the issue-report form as a modal dialog. A
 * CCustomException from the form passes through unchanged; any other exception is wrapped in a
 * CCustomException with the FeatureError code.
 */
using System;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ComFeature.Basic;
using BELVEVEX.Constant;
using BELVEVEX.Controller;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Functional.Basic
{
    public class IssueReportMenu : AbstractMenuCommand
    {
        public override bool IsEnabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The using block disposes the form after the modal dialog closes.
        /// </summary>
        public override void Run()
        {
            try
            {
                using (ReportIssueFrm reportFrm = new ReportIssueFrm())
                {
                    reportFrm.ShowDialog();
                }
            }
            catch (CCustomException)
            {
                throw;
            }
            catch(Exception ex)
            {
                // Any other failure is wrapped, with the original kept as the inner exception.
                throw new CCustomException(BELVEVEXErrorCode.FeatureError.ToString(),"Failed in showing menu help",ex);
            }
        }
    }
}
