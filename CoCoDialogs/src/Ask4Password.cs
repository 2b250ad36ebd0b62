/*
 * Password prompt form whose OK and Cancel buttons close it with matching dialog results.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CoCoDialogs
{
    public partial class Ask4Password : Form
    {
        public Ask4Password()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the text box contents as typed, with no trimming.
        /// </summary>
        public string getPassword()
        {
			return csTextBoxEnterPassword.Text;
        }

        private void csButtonOK_Click(object sender, EventArgs e)
        {

        }
    }
}
