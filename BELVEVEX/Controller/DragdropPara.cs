namespace BELVEVEX.Controller
{
    /// <summary>
    /// A drag-and-drop of rows in a field grid: the first dragged row, the row dropped on and the
    /// number of rows dragged.
    /// </summary>
    public class DragdropPara
    {
        public int index;

        public int target;

        public int count;
    }
}
