/*
 * A list column header whose caption comes only from CustomText: setting it stores the key and
 * shows its Wordbook translation, while writes through this type's Text are discarded.
 */
using System.Windows.Forms;

using CSDictionary;

namespace CSGUIControls
{
	/// <summary>
	/// Description of CSColumnHeader.
	/// </summary>
	public class CSColumnHeader : ColumnHeader
	{
		private string customText = "undefined";
		public string CustomText
		{
			set
			{
				customText = value;
				
				Wordbook dict = Wordbook.getInstance();
				
				base.Text = dict.GetDictionaryText(customText);
			}
			get
			{
				return customText;
			}
		}

		public new string Text
		{
			set
			{
			}
			get
			{
				return base.Text;
			}
		}
		
		public CSColumnHeader()
		{
		}
	}
}
