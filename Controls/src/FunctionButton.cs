/*
 * Fixed-size image button that passes mouse-down to its base handler only when it has no child and
 * its ButtonStatus is Normal, showing a hand cursor in that same case and an arrow otherwise.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Global;

namespace Controls
{
    [DefaultEvent("ButtonStatusChanged")]
    public class FunctionButton : ImageButton
    {
        private bool hasChild = false;
        private int level = 0;

        public FunctionButton()
        {
            Width = 138;
            Height = 46;
            // hasChild is still false here, so the starting cursor depends on ButtonStatus alone.
            Cursor = (hasChild || ButtonStatus != ButtonStatus.Normal) ? Cursors.Arrow : Cursors.Hand;
        }

        [DefaultValue(false)]
        public bool HasChild
        {
            get { return hasChild; }
            set
            {
                // Setting the same value again skips the cursor update.
                if (hasChild != value)
                {
                    hasChild = value;
                    Cursor = (hasChild || ButtonStatus != ButtonStatus.Normal) ? Cursors.Arrow : Cursors.Hand;
                }
            }
        }

        [DefaultValue(0)]
        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // With a child or a non-Normal status the press is dropped and the base handler never
            // runs.
            if (!HasChild)
            {
                if (this.ButtonStatus == ButtonStatus.Normal)
                {
                    base.OnMouseDown(mevent);
                }
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
        }
    }
}
