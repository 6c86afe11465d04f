using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Controls
{
    /// <summary>
    /// Event args for <see cref="FunctionBar.BeforeButtonStatusChanged"/> event.
    /// </summary>
    public class FunctionButtonChangingEventArgs : CancelEventArgs
    {
        private FunctionButton changingButton = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionButtonChangingEventArgs"/>.
        /// </summary>
        /// <param name="changingButton">Indicates the button that is changing its status.</param>
        /// <param name="cancel">Indicates whether cancels the action.</param>
        public FunctionButtonChangingEventArgs(FunctionButton changingButton, bool cancel)
            : base(cancel)
        {
            this.changingButton = changingButton;
        }

        /// <summary>
        /// Gets the <see cref="FunctionButton"/> object which is changing. 
        /// </summary>
        public FunctionButton ChangingButton
        {
            get { return changingButton; }
        }
    }

    /// <summary>
    /// Convert to VB6 SOLVOFEN_FunctionBar.
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public class FunctionBar : Control
    {
        private FunctionButton activedButton = null;
        private FunctionButton changingButton = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionBar"/>.
        /// </summary>
        public FunctionBar()
            : base()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            this.DoubleBuffered = true;
            this.BackColor = Color.Black;
            this.Width = 152;
        }

        /// <summary>
        /// Gets the actived <see cref="FunctionButton"/> object.
        /// </summary>
        [Browsable(false)]
        public FunctionButton ActivedButton
        {
            get { return activedButton; }
        }

        /// <summary>
        /// Gets the <see cref="FunctionButton"/> object which is changing.
        /// </summary>
        public FunctionButton ChangingButton
        {
            get { return changingButton; }
        }

        /// <summary>
        /// Raises the <see cref="Click"/> event.
        /// </summary>
        /// <param name="e">An <see cref="System.EventArgs"/> that contains the event data.</param>
        protected override void OnClick(EventArgs e)
        {
            // Taking focus first lets the previously focused control run its Leave and Validating
            // before Click handlers.
            if (!this.Focused)
            {
                this.Focus();
            }
            base.OnClick(e);
        }

        /// <summary>
        /// Raises the <see cref="Control.ControlAdded"/> event.
        /// </summary>
        /// <param name="e">A <see cref="ControlEventArgs"/> that contains the event data.</param>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            // The throw comes before base, so ControlAdded is not raised for a rejected control,
            // and the control is taken out of the collection again.
            FunctionButton button = e.Control as FunctionButton;
            if (button == null)
            {
                this.Controls.Remove(e.Control);
                throw new ArgumentException("The added control must be the FunctionButton");
            }
            base.OnControlAdded(e);
            // Removing before adding keeps a re-added button from raising each event twice.
            button.BeforeButtonStatusChanged -= new CancelEventHandler(FunctionBar_BeforeButtonStatusChanged);
            button.BeforeButtonStatusChanged += new CancelEventHandler(FunctionBar_BeforeButtonStatusChanged);
            button.ButtonStatusChanged -= new EventHandler(FunctionBar_ButtonStatusChanged);
            button.ButtonStatusChanged += new EventHandler(FunctionBar_ButtonStatusChanged);
        }

        private void FunctionBar_BeforeButtonStatusChanged(object sender, CancelEventArgs e)
        {
            // Relays the button's cancelable event as a bar event and copies Cancel back, so a bar
            // handler can veto the status change.
            FunctionButtonChangingEventArgs args = new FunctionButtonChangingEventArgs((FunctionButton)sender, e.Cancel);
            OnBeforeButtonStatusChanged(args);
            e.Cancel = args.Cancel;
        }

        private void FunctionBar_ButtonStatusChanged(object sender, EventArgs e)
        {
            FunctionButton changedButton = sender as FunctionButton;
            // A newly active button becomes ActivedButton and the other active button on the same
            // Level is reset to Normal. Stopping at the first match relies on there being at most
            // one.
            if (changedButton.ButtonStatus == ButtonStatus.Active)
            {
                activedButton = changedButton;
                // The loop casts every child; OnControlAdded ensures all of them are
                // FunctionButtons.
                foreach (FunctionButton btn in Controls)
                {
                    if (btn == changedButton)
                        continue;

                    if (btn.ButtonStatus == ButtonStatus.Active && btn.Level == changedButton.Level)
                    {
                        btn.ButtonStatus = ButtonStatus.Normal;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="Control.ControlRemoved"/> event.
        /// </summary>
        /// <param name="e">A <see cref="ControlEventArgs"/> that contains the event data.</param>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            FunctionButton btn = e.Control as FunctionButton;
            if (btn != null)
            {
                btn.ButtonStatusChanged -= new EventHandler(FunctionBar_ButtonStatusChanged);
                btn.BeforeButtonStatusChanged -= new CancelEventHandler(FunctionBar_BeforeButtonStatusChanged);
            }
        }

        /// <summary>
        /// Occurs before a <see cref="FunctionButton"/> object changes its <see cref="ButtonStatus"/> property.
        /// </summary>
        public event EventHandler<FunctionButtonChangingEventArgs> BeforeButtonStatusChanged;

        /// <summary>
        /// Raises the <see cref="BeforeButtonStatusChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="FunctionButtonChangingEventArgs"/> that contains the event data.</param>
        protected virtual void OnBeforeButtonStatusChanged(FunctionButtonChangingEventArgs e)
        {
            if (BeforeButtonStatusChanged != null)
            {
                BeforeButtonStatusChanged(this, e);
            }
        }

        DockStyle m_defaultDockStyle;
        protected DockStyle DefaultDockStyle
        {
            get { return m_defaultDockStyle; }
            set { m_defaultDockStyle = value; }
        }

        protected override void OnDockChanged(EventArgs e)
        {
            // The first non-None Dock becomes the default; LocalizationLayOut then sets any later
            // Dock change back to it. Base is not called, so DockChanged is not raised.
            if (DefaultDockStyle == DockStyle.None)
                DefaultDockStyle = Dock;

            this.LocalizationLayOut();
        }

        public virtual void LocalizationLayOut()
        {
            this.Dock = DefaultDockStyle;
        }
    }
}
