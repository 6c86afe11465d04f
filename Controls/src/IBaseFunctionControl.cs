/*
 * Contract for controls that are set up and resized inside a parent within a rectangle, each
 * returning a Rectangle, and that supply a function menu string.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Controls
{
    public interface IBaseFunctionControl
    {
        Rectangle initControl(Control parent, Rectangle rect);

        Rectangle resizeControl(Control parent, Rectangle rect);

		string getFunctionMenu();
	}
}
