/*
 * Menu command that moves the selected talkgroup row to the last position of its zone's block. Run
 * opens a wait form whose process event performs the move through MenuDataTmoTg.TgMove, while
 * IsVisible and IsEnabled decide when the command is shown and usable.
 */
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using BELVEVEX.Base;
using Tetra.Packet.Constraints;


namespace Tetra.Packet.Extension
{
  public class MenuDataGridTgMove2Bottom : AbstractMenuCommand
  {
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    public override void Run()
    {
      try
      {
        // The wait form is owned by the workbench form, and the move runs through its process
        // event rather than directly in Run.
        FrmWait frmWait = new FrmWait(WorkbenchSingleton.Workbench as Form);
        frmWait.process += new EventHandler(this.MoveToBottom);
        frmWait.Show();
      }
      catch (Exception ex)
      {
        ex.ToString();
      }
    }

    private void MoveToBottom(object sender, EventArgs e)
    {
      try
      {
        MenuDataTmoTg.TgMove(TgMoveStyle.Move2Bottom);
      }
      catch (Exception ex)
      {
        ex.ToString();
      }
    }

    public override bool IsVisible
    {
      get
      {
        if (WorkbenchSingleton.Workbench.ActiveChildWindow != null)
        {
          if (ZeonUtility.IsZeonCodeplug(WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument()))
            return false;
          // Shown only for the right-hand grid under left-tree node "10136", and only when
          // EnableTgMoveDown reports that the row is not already last in its zone block.
          return WorkbenchSingleton.Workbench.ActiveChildWindow.ActiveView is RightView && ((IGuiNode)WorkbenchSingleton.Workbench.ActiveChildWindow.LeftView.SelectedNode).StringID == "10136" && MenuDataTmoTg.EnableTgMoveDown();
        }
        return false;
      }
    }

    public override bool IsEnabled
    {
      get
      {
        if (WorkbenchSingleton.Workbench.ActiveChildWindow == null)
          return false;
        IDLDocument document = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
        // A locked document disables the command; with no document, or an unlocked one, the base
        // rule decides.
        return document == null || !document.IsLocked ? base.IsEnabled : false;
      }
    }
  }
}
