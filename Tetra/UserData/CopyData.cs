using System.Collections.Generic;

namespace Tetra.UserData
{
    /// <summary>
    /// One section of a user-data file: the grid of a tree node (by string id) as text, with its
    /// column titles and rows of cells.
    /// </summary>
    public class CopyData
    {
        private readonly List<string[]> rows = new List<string[]>();

        public CopyData(string nodeId, IList<string> columns)
        {
            NodeId = nodeId;
            Columns = new List<string>(columns);
        }

        /// <summary>String id of the tree node whose grid the section holds.</summary>
        public string NodeId { get; private set; }

        public IList<string> Columns { get; private set; }

        public int RowCount
        {
            get { return rows.Count; }
        }

        /// <summary>Appends a row; missing cells are empty, extra cells are dropped.</summary>
        public void AddRow(IList<string> cells)
        {
            string[] row = new string[Columns.Count];
            for (int i = 0; i < row.Length; i++)
            {
                row[i] = i < cells.Count && cells[i] != null ? cells[i] : string.Empty;
            }
            rows.Add(row);
        }

        public string this[int row, int column]
        {
            get { return rows[row][column]; }
            set { rows[row][column] = value ?? string.Empty; }
        }
    }
}
