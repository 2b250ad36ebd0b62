/*
 * DataGridView text column whose header is driven by CustomText. Setting CustomText stores the
 * text and then assigns HeaderText. The HeaderText setter builds the header from the stored
 * customText rather than from its own value. Outside design mode, as reported by ControlUtil, it
 * passes that text through Wordbook.GetDictionaryText first.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CSDictionary;

namespace CSGUIControls
{
    public class CSDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
        public CSDataGridViewTextBoxColumn()
        {
        }

        public CSDataGridViewTextBoxColumn(System.ComponentModel.IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Hidden from the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public string CustomText
        {
            get
            {
                return this.customText;
            }
            set
            {
                this.customText = value;
                this.HeaderText = value;
            }
        }

        public new string HeaderText
        {
            get
            {
                return base.HeaderText;
            }
            set
            {
                // The header is always rebuilt from customText, so set CustomText rather than
                // HeaderText to change what is shown.
                string s = this.customText;
                if (!ControlUtil.DesignMode)
                {
                    Wordbook dict = Wordbook.getInstance();
                    s = dict.GetDictionaryText(s);
                }
                base.HeaderText = s;
            }
        }

        private string customText = "";

    }
}
