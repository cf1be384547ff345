/*
 * Status-bar command whose icon opens the shared tracking window on a left mouse press. Setting
 * Picture raises StatusUpdateEventHandler with null arguments; the constructor's assignment
 * happens before any handler can be attached, so it raises nothing. Text and ToolTip are never
 * assigned here and stay null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;

namespace Tetra.Functional.Basic
{
    internal class OtapTrackingStatusBarIcon : IStatusBarCommand
    {
        private Image _picture;
        public OtapTrackingStatusBarIcon()
        {
            this.Picture = ResourceServiceSingleton.LanguageResource().GetBitmap("Image_RadioWindow_Task_Migration");
        }

        public object Owner { get; set; }

        public string Text { get; private set; }

        public Image Picture
        {
            get { return _picture; }
            private set
            {
                _picture = value;
                if (StatusUpdateEventHandler != null)
                {
                    StatusUpdateEventHandler(this, null);
                }
            }
        }

        public string ToolTip { get; private set; }

        public event EventHandler StatusUpdateEventHandler;

        public void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Show returns without effect if the window is already visible.
                OtapTrackingSingleton.Instance.Show();
            }
        }
    }
}
