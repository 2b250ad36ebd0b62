/*
 * Hosts the protocol user control filling the whole form, sets the localized title, and hands that
 * control to callers through GetProtocolCtrl.
 */
using System.Windows.Forms;

using CSDictionary;

namespace ProtocolUserInterface
{
    public partial class DlgProtocol : Form
    {
        public DlgProtocol()
        {
            InitializeComponent();
            Wordbook dict = Wordbook.getInstance();
            this.Text = dict.GetDictionaryText("Protokoll");
        }

        public UCProtocolDlg GetProtocolCtrl() { return ucProtocolDlg1; }

    }
}
