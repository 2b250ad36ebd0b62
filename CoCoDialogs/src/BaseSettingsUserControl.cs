/*
 * User control showing the modem selection and modem init string settings.
 */
using System.Windows.Forms;

namespace CoCoDialogs
{
    public partial class BaseSettingsUserControl : UserControl
	{
        public BaseSettingsUserControl()
        {
            InitializeComponent();
        }
	}
}
