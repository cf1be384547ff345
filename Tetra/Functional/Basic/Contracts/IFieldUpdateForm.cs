/*
 * Exposes the grids, columns and text boxes of a field-update form, so code that fills or reads
 * them can work through this contract instead of a concrete form class.
 */
using System.Windows.Forms;

namespace Tetra.Functional.Basic.Contracts
{
    public interface IFieldUpdateForm
    {
        DataGridView GridViewModels { get; }
        DataGridView GridViewFields { get; }
        DataGridViewColumn ColumnModels { get; }
        DataGridViewColumn ColumnCpRange { get; }
        DataGridViewColumn ColumnFields { get; }
        DataGridViewColumn ColumnValues { get; }
        
        TextBox CreatorTextBox { get; }
        RichTextBox DescriptionTextBox { get; }
    }
}
