/*
 * A menu command that is always enabled but visible only when the roles manager reports the "Lab"
 * role. Run works in two passes: while the radio indicator is active it offers to disable it and
 * then returns, so the user connects the radio and runs the command again. On the next run it asks
 * for confirmation and opens the AT command test form modally. CCustomException passes through
 * unchanged and any other exception is wrapped in one.
 */
namespace Tetra.Functional.Basic
{
	using System;
	using BELVEVEX.Base;
	using Tetra.Functional.Constants;
	using Pritatro.Common.Communication.TetraUtility;
    using System.Windows.Forms;
    using Tetra.RadioOperation;
    using BELVEVEX.Controller;
	/// <summary>
	/// AT Command test command
	/// </summary>
	public class ATCommandTestCmd : AbstractMenuCommand
	{
		/// <summary>
		/// Is Enabled
		/// </summary>
		public override bool IsEnabled
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Is Visible
		/// </summary>
		public override bool IsVisible
		{
			get
			{
                try
                {
                    // Any exception from the role lookup hides the command instead of propagating.
                    return TetraCPSRolesManagerSingleton.IsInRole("Lab");
                }
                catch
                {
                    return false;
                }
			}
		}

		/// <summary>
		/// On Run
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        public override void Run()
        {
            try
            {
                // The right view is cast to ISubView, and focus returns to it before any message
                // box appears.
                if (BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow != null)
                {
                    ((ISubView)BELVEVEX.Base.WorkbenchSingleton.Workbench.ActiveChildWindow.RightView).View.Focus();
                }

                // If the user answers No, the indicator stays active and nothing else happens.
                if (!RadioIndicator.IsDisable)
                {
                    if (MessageBox.Show("RadioIndicator must be disabled first before test AT command. Do you want to disable it?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        RadioIndicator.IsDisable = true;
                        MessageBox.Show("RadioIndicator disabled, you can connect radio now and Click \"AT Command Test\" again", "Information");
                        // Returning here keeps the form from opening on the same run the indicator
                        // was switched off.
                        return;
                    }
                }
                else
				{
	                if (MessageBox.Show("Please connect radio first. If you have already connected radio, click OK to continue", "Information", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
	                {
	                    return;
	                }

	                // The using block disposes the form once the modal dialog closes.
	                using (ATCommandTestFrm frm = new ATCommandTestFrm())
	                {
	                    frm.ShowDialog();
	                }
				}
            }
            catch (CCustomException)
            {
                // Rethrowing keeps custom exceptions from being wrapped a second time by the
                // handler below.
                throw;
            }
            catch (Exception ex)
            {
                throw new CCustomException(
                    TetraErrorCode.InitFileFailed.ToString(),
                    "Failed in creating file", ex);
            }
        }
    }
}
