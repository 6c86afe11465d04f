/*
 * Contract for a step with an init call and a save that returns a bool.
 */
using System.Windows.Forms;

namespace Controls
{
	public interface IStepControl
	{ 
		void init();

		bool save();
	}
}
