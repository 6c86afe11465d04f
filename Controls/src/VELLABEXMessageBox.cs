/*
 * Builds and runs modal dialogs. Each public method picks a caption key and whether to ask a
 * question, then ShowMessage builds a MessageForm, shows it modally and returns the result set by
 * the button that closed it. MessageForm sizes itself around the measured text and places its
 * VELLABEXButtons at the bottom right.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Controls.Properties;

namespace Controls
{
    /// <summary>
    /// The program's modal message boxes. Each call opens a dialog and returns when one of its
    /// buttons is clicked (or it is closed). Prompts have one button (btnOK); Question has btnYes,
    /// which answers DialogResult.OK, and btnNo, which answers DialogResult.Cancel, as does closing
    /// the dialog.
    /// </summary>
    public static class VELLABEXMessageBox
    {
        public static void PromptInfo(string text)
        {
            // Without a caption, the LKey.Q_Prompt value is used as the title text.
            PromptInfo(text, LKey.Q_Prompt);
        }

        public static void PromptInfo(string text, string caption)
        {
            ShowMessage(text, caption, false);
        }

        public static void PromptSuccess(string text)
        {
            ShowMessage(text, LKey.Q_Success, false);
        }

        public static void Error(string text)
        {
            ShowMessage(text, LKey.Q_Error, false);
        }

        /// <summary>
        /// Asks a yes/no question: DialogResult.OK means yes.
        /// </summary>
        public static DialogResult Question(string text)
        {
            return ShowMessage(text, LKey.P_2_QuestionCaption, true);
        }

        private static DialogResult ShowMessage(string text, string caption, bool question)
        {
            // ShowDialog returns when a button with a DialogResult is clicked; the using block
            // then disposes the form and its controls.
            using (MessageForm form = new MessageForm(text, caption, question))
            {
                return form.ShowDialog();
            }
        }

        private class MessageForm : BaseForm
        {
            private const int Edge = 20;
            private const int ButtonWidth = 90;
            private const int ButtonHeight = 30;
            private const int ButtonGap = 10;

            public MessageForm(string text, string caption, bool question)
            {
                this.Font = new Font("Trebuchet MS", 10.5f, FontStyle.Regular);
                this.Text = caption;
                this.BackColor = Color.White;
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.ShowInTaskbar = false;
                this.StartPosition = FormStartPosition.CenterScreen;

                VELLABEXLabel label = new VELLABEXLabel();
                label.Name = "lblMessage";
                label.AutoSize = false;
                label.Text = text;
                // Wrapping is measured against a width limit of 360. Empty text is measured as one
                // space so the label still gets a line's height.
                Size textSize = TextRenderer.MeasureText(string.IsNullOrEmpty(text) ? " " : text, label.Font, new Size(360, 0), TextFormatFlags.WordBreak);
                // Example: text measuring 150 by 20 gives a label of 200 by 24, since 154 is
                // raised to the 200 minimum.
                label.Size = new Size(Math.Max(textSize.Width + 4, 200), textSize.Height + 4);
                label.Location = new Point(Edge, Edge);
                this.Controls.Add(label);

                int buttonCount = question ? 2 : 1;
                int buttonsWidth = buttonCount * ButtonWidth + (buttonCount - 1) * ButtonGap;
                // Continuing the example, a question's buttons take 2*90+10 = 190, so the width is
                // 200+40 = 240. With buttonTop at 44+20 = 64, the client height is 64+30+20 = 114.
                int width = Math.Max(label.Width, buttonsWidth) + Edge * 2;
                int buttonTop = label.Bottom + Edge;
                this.ClientSize = new Size(width, buttonTop + ButtonHeight + Edge);

                // Right-aligns the buttons: 240-20-190 = 30 in the example.
                int left = width - Edge - buttonsWidth;
                if (question)
                {
                    VELLABEXButton yes = NewButton("btnYes", LKey.P_70_Yes, DialogResult.OK, new Point(left, buttonTop));
                    VELLABEXButton no = NewButton("btnNo", LKey.P_71_No, DialogResult.Cancel, new Point(left + ButtonWidth + ButtonGap, buttonTop));
                    // Enter answers yes and Escape answers no.
                    this.AcceptButton = yes;
                    this.CancelButton = no;
                }
                else
                {
                    VELLABEXButton ok = NewButton("btnOK", LKey.P_61_Confirm, DialogResult.OK, new Point(left, buttonTop));
                    this.AcceptButton = ok;
                    // Escape closes a prompt the same way its only button does, returning OK.
                    this.CancelButton = ok;
                }
            }

            private VELLABEXButton NewButton(string name, string text, DialogResult result, Point location)
            {
                VELLABEXButton button = new VELLABEXButton();
                button.Name = name;
                button.Text = text;
                button.DialogResult = result;
                button.Location = location;
                button.Size = new Size(ButtonWidth, ButtonHeight);
                // The button paints its own rounded gradient, so a transparent back colour lets
                // the white form show at the corners.
                button.BackColor = Color.Transparent;
                button.ForeColor = Color.Black;
                button.Cursor = Cursors.Hand;
                this.Controls.Add(button);
                return button;
            }
        }
    }
}
