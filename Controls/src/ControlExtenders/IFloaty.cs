/*
 * Contract for an element that can be shown and hidden, carries a Text and two docking options,
 * and raises Docking and Resize events.
 */
using System;
using System.Windows.Forms;

namespace ControlExtenders
{
    public interface IFloaty
    {
        void Show();

        void Hide();

        string Text
        {
            get;
            set;
        }

        bool DockOnHostOnly
        {
            get;
            set;
        }

        bool DockOnInside
        {
            get;
            set;
        }

        event EventHandler Docking;

        event EventHandler Resize;

    }
}
