/*
 * Mirrors an OutputDTO onto five checkboxes and back: setOutputDTO copies the three entry flags,
 * the bus error flag and State into the boxes, and getOutputDTO builds a fresh DTO from their
 * current Checked values.
 */
using CoCoDTOObjects;
using System.Windows.Forms;

namespace CoCoDialogs
{
    public partial class OutputNestedControl2 : OutputNestedControlBase
    {
        public OutputNestedControl2()
        {
            InitializeComponent();
        }

        public void setOutputDTO(OutputDTO dto)
        {
            this.csCheckBoxEntry1.Checked = dto.EnableEntry1;
            this.csCheckBoxEntry2.Checked = dto.EnableEntry2;
            this.csCheckBoxEntry3.Checked = dto.EnableEntry3;
            this.csCheckBoxBuserror.Checked = dto.EnableBuserror;
            this.csCheckBoxStateOutput2.Checked = dto.State;
            // Set only after every box holds the DTO's values.
            this.FirstReadDone = true;
        }

        public OutputDTO getOutputDTO()
        {
            OutputDTO dto = new OutputDTO();

            dto.EnableEntry1 = this.csCheckBoxEntry1.Checked;
            dto.EnableEntry2 = this.csCheckBoxEntry2.Checked;
            dto.EnableEntry3 = this.csCheckBoxEntry3.Checked;
            dto.EnableBuserror = this.csCheckBoxBuserror.Checked;
            // State comes from a checkbox whose AutoCheck is off, so user clicks don't toggle it.
            dto.State = this.csCheckBoxStateOutput2.Checked;

            return dto;
        }

        private void csTableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

    }

}
