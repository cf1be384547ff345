/*
 * Carries the expand-button state of one grid cell: whether a button is shown, a line count, a
 * full path, an optional inner offset and the button caption. MyDataGridViewNumberEditBoxCell
 * reads it from the cell's Tag when painting.
 */
using BELVEVEX.ResourceManager;

namespace Tetra.Functional.LabView
{
    class ExpandHelperArgs
    {
        public bool NeedExpand { get; set; }
        public int ExpandLines { get; set; }
        public string FullPath { get; set; }
        public int InnerOffset { get; set; }
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Each instance starts with the localized expand caption, which is read from the language
        /// resource when the object is created; the Text setter can replace it.
        /// </summary>
        string text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_LabView_DataGridView_ExpandButton_ExpandText");

        public ExpandHelperArgs(bool needExpand, int expandLines, string fullPath)
        {
            NeedExpand = needExpand;
            ExpandLines = expandLines;
            FullPath = fullPath;
        }

        public ExpandHelperArgs(bool needExpand, int expandLines, string fullPath, int innerOffset)
        {
            NeedExpand = needExpand;
            ExpandLines = expandLines;
            FullPath = fullPath;
            InnerOffset = innerOffset;
        }

    }
}
