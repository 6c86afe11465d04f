/*
 * Shows connected device details in a dialog of label pairs, whose value labels start with the
 * designer placeholder text "Model No. :".
 */
using System.Windows.Forms;

namespace StatusBar
{
	public partial class DeviceInfoFrom : Form
	{
		public DeviceInfoFrom()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Chaining to this() builds the labels first, so each value label's placeholder can then
		/// be replaced by a field of deviceInfo.
		/// </summary>
		public DeviceInfoFrom(Log.UniRadioBaseInfo deviceInfo) : this() {
            this.lbl_modelNoValue.Text = deviceInfo.modelNo;
            this.lbl_msnValue.Text = deviceInfo.msn;
            this.lbl_swVersionValue.Text = deviceInfo.swVersion;
            this.lbl_dspVersionValue.Text = deviceInfo.dspVersion;            
        }
	}
}
