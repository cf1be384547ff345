using System.Windows.Forms;
using BELVEVEX.Controller;

namespace BELVEVEX.Base.Interface
{
    /// <summary>
    /// The bottom pane of a document window that lists the results of a find: the gui path of each
    /// field found; a double click goes to the field.
    /// </summary>
    public class FindResultView : OutputView
    {
        private readonly ListBox resultList = new ListBox();

        public FindResultView()
        {
            resultList.Dock = DockStyle.Fill;
            resultList.DoubleClick += (sender, e) =>
            {
                string guiPath = resultList.SelectedItem as string;
                if (guiPath != null && ParentView != null)
                {
                    ParentView.FindByGuiPath(guiPath);
                }
            };
            Controls.Add(resultList);
        }

        /// <summary>Empties the list (the paths no longer hold once the window shows other views).</summary>
        public void ClearResultList()
        {
            resultList.Items.Clear();
        }
    }
}
