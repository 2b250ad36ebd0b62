using System.ComponentModel;
using System.Windows.Forms;
using CSDictionary;

namespace CSGUIControls
{
	/// <summary>
	/// Description of CSButton.
	/// </summary>
	public class CSButton : Button
	{
		private System.ComponentModel.IContainer components;
		
		public CSButton()
		{
			InitializeComponent();
		}
		
		public CSButton(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}
		
		private string customText = "undefined";
		/// <summary>
		/// Only stores the key. The caption changes only on the next Text assignment.
		/// </summary>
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
		/// Whatever value is passed is replaced by the translation of CustomText, so the caption
		/// can only be changed through CustomText.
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
		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
