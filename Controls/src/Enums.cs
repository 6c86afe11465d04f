/*
 * Shared value sets for the controls: page loading status, horizontal and vertical alignment,
 * mouse and button states, caption box kinds and range kind.
 */
using System.Runtime.InteropServices;

namespace Controls
{
    public enum WebStatus
    {
        /// <summary>
        /// None is zero, so it is the default value of any WebStatus field that has not been set.
        /// </summary>
        None = 0,
        Loading,
        Success,
        Error,
        NoUrl,
        Timeout
    }

    public enum AlignType
    {
        Left,
        Center,
        Right
    };
    public enum ValignType
    {
        Top,
        Middle,
        Bottom
    };

    public enum MouseStatus
    {
        /// <summary>
        /// The values are separate bits (1, 2, 4), so states can be combined with bitwise OR
        /// without colliding.
        /// </summary>
        In = 0x00000001,
        Out = 0x00000002,
        Down = 0x00000004
    };
    public enum ButtonStatus
    {
        Normal,
        Active
    }
    public enum BoxStyle
    {
        Minimize = 0,
        Maximize,
        Restore,
        Close,
    };

    public enum RangeType { Valign, Align };
}
