/*
 * Recognizes failures caused by lack of memory, even when they are wrapped, and warns the user
 * about them. The check follows the InnerException chain and recurses into each
 * AggregateException's inner list. The dialog method stands apart from the check and needs no call
 * before it.
 */
using System;
using System.Windows.Forms;
using BELVEVEX.Base;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Functional.Util.Diagnostics
{
    /// <summary>Tells failures for lack of memory apart and tells the user about them.</summary>
    public static class MemoryDiagnostics
    {
        /// <summary>True for an OutOfMemoryException or InsufficientMemoryException, raised directly or wrapped (inner exceptions, aggregate exceptions).</summary>
        public static bool IsExceptionRaisedByInsufficientMemory(Exception exception)
        {
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                // InsufficientMemoryException derives from OutOfMemoryException, so this one test
                // covers both.
                if (e is OutOfMemoryException)
                {
                    return true;
                }
                AggregateException aggregate = e as AggregateException;
                if (aggregate != null)
                {
                    // Recursion handles aggregates nested at any depth; the outer loop then goes
                    // on down the aggregate's own InnerException.
                    foreach (Exception inner in aggregate.InnerExceptions)
                    {
                        if (IsExceptionRaisedByInsufficientMemory(inner))
                        {
                            return true;
                        }
                    }
                }
            }
            // A null exception also ends here, giving false.
            return false;
        }

        public static void ShowInsufficientWarningDialog(IWin32Window owner)
        {
            // Frees unreferenced memory and runs pending finalizers before the dialog is built,
            // since the dialog needs memory too.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            new CMsgDialog("__frmDefaultWorkbench_InsufficientMemory").Show(owner, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
