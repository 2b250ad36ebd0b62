/*
 * A label whose caption is looked up in the Wordbook rather than taken as given. Writing Text uses
 * nothing from the assigned value and shows the translation of CustomText, which is "undefined"
 * until set.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CSDictionary;

namespace CSGUIControls
{
	/// <summary>
	/// Description of CSLabel.
	/// </summary>
	public class CSLabel : Label
	{
		private System.ComponentModel.IContainer components;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		
		public CSLabel()
		{
			InitializeComponent();
		}
		
		public CSLabel(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}
		
		private string customText = "undefined";
		public string CustomText
		{
			set
			{
				customText = value;
			}
			get
			{
				return customText;
			}
		}
		
		/// <summary>
		/// Setting CustomText alone does not refresh the caption, so it must be set before Text is
		/// written.
		/// </summary>
		public override string Text
		{
			set
			{
				Wordbook dict = Wordbook.getInstance();
				
				base.Text = dict.GetDictionaryText(customText);
			}
			get
			{
				return base.Text;
			}
		}
	}
}
