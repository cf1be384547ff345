/*
 * Defines the parameterless click callback and a grid column whose cells are
 * DataGridViewEditboxButtonCell; the grid clones the single template held in cellTemplate for each
 * new row.
 */
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Controls
{
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    public delegate void ButtonClickDelegate();
    public partial class DataGridViewEditboxButtonColumn :DataGridViewColumn
    {
        DataGridViewCell cellTemplate = new DataGridViewEditboxButtonCell();
        public DataGridViewEditboxButtonColumn()
        {
        }
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return cellTemplate;
            }
        }
    }
}
