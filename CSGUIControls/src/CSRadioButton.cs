/*
 * A radio button that marks itself modified and raises ControlChanged whenever its checked state
 * flips. Setting CustomText also writes Text, so the caption updates at once to the Wordbook
 * translation of the new key.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CSDictionary;

namespace CSGUIControls
{
	/// <summary>
	/// Description of CSRadioButton.
	/// </summary>
	public class CSRadioButton : RadioButton, IModifiedControl
	{
		public CSRadioButton()
		{
			CheckedChanged += new EventHandler(privateControlModified);;
		}
		
		public CSRadioButton(IContainer container)
		{
			container.Add(this);
			CheckedChanged += new EventHandler(privateControlModified);;
		}
		
		public event EventHandler  ControlChanged;
		private bool controlModified = false;
		/// <summary>
		/// In a group, selecting one button unchecks another, so both raise CheckedChanged and both
		/// become modified.
		/// </summary>
		private void privateControlModified(object sender, EventArgs e)
		{
			controlModified = true;
			
			if(ControlChanged != null)
			{
				ControlChanged(this, e);
			}
		}
		
		public bool ControlModified
		{
			set
			{
				controlModified = value;
			}
			get
			{
				return controlModified;
			}
		}
		
		private string customText = "undefined";
		public string CustomText
		{
			set
			{
				customText = value;
				Text = value;
			}
			get
			{
				return customText;
			}
		}
		
		/// <summary>
		/// Whatever value is assigned, the caption becomes the translation of CustomText.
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
