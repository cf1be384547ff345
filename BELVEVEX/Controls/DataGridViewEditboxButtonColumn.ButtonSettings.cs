using System.ComponentModel;
using System.Windows.Forms;

namespace BELVEVEX.Controls
{
    /// <summary>
    /// Settings of the in-cell button, read by DataGridViewEditboxButtonCell when it paints the
    /// button, docks the editing button and handles a click.
    /// </summary>
    public partial class DataGridViewEditboxButtonColumn
    {
        private string buttonCaption = "...";
        private float widithScale = 1F;

        #region Properties

        /// <summary>
        /// Text shown on the button, "..." unless set.
        /// </summary>
        [DefaultValue("...")]
        public string ButtonCaption
        {
            get { return buttonCaption; }
            set { buttonCaption = value; }
        }

        /// <summary>
        /// Button width as a multiple of the cell height; 1 gives a square button.
        /// </summary>
        public float WidithScale
        {
            get { return widithScale; }
            set { widithScale = value; }
        }

        /// <summary>
        /// Called when the button of any cell in this column is clicked.
        /// </summary>
        public ButtonClickDelegate BtnClickHandler
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// The designer and the grid clone columns, so the button settings go with the copy.
        /// </summary>
        public override object Clone()
        {
            DataGridViewEditboxButtonColumn clone = (DataGridViewEditboxButtonColumn)base.Clone();
            clone.ButtonCaption = ButtonCaption;
            clone.WidithScale = WidithScale;
            clone.BtnClickHandler = BtnClickHandler;
            return clone;
        }
    }
}
