using System.Windows.Forms;

namespace MenuBar
{
    /// <summary>
    /// A step's button in a menu column: the step's image with its name over it.
    /// </summary>
    public class MenuButton : Button
    {
        public string MenuText
        {
            set { Text = value; }
        }
    }
}
