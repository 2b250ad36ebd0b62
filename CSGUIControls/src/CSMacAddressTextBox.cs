/*
 * A text box for a MAC address written as six hyphen-separated two-digit hex groups. It tracks
 * edits like the other modified-aware controls, refuses to let validation pass while the text does
 * not match and shows a translated warning, and converts between the text and a six-byte array.
 * The warning text is translated once per process, in the static constructor.
 */
using CSDictionary;

using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Text.RegularExpressions;
using System.Globalization;

namespace CSGUIControls
{
	/// <summary>
	/// Description of CSMacAddressTextBox.
	/// </summary>
	public class CSMacAddressTextBox : TextBox, IModifiedControl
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
		
		/// <summary>
		/// Case-insensitive and anchored at both ends: "00-1a-2B-3c-4D-5e" matches, while colon
		/// separators, an empty box or a missing group do not.
		/// </summary>
		private Regex regexMACAddress = new Regex("^[0-9ABCDEF][0-9ABCDEF]\\-[0-9ABCDEF][0-9ABCDEF]\\-[0-9ABCDEF][0-9ABCDEF]\\-[0-9ABCDEF][0-9ABCDEF]\\-[0-9ABCDEF][0-9ABCDEF]\\-[0-9ABCDEF][0-9ABCDEF]$", RegexOptions.IgnoreCase);
		
		private static readonly string LABEL_TEXT;
		static CSMacAddressTextBox()
		{
			Wordbook dict = Wordbook.getInstance();
			LABEL_TEXT = dict.GetDictionaryText("Ungültige MAC Adresse");
		}
		
		public CSMacAddressTextBox()
		{
			InitializeComponent();
			InitializeHandler();
		}
		
		public CSMacAddressTextBox(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			InitializeHandler();
		}
		
		private void InitializeHandler()
		{
			Validating += new CancelEventHandler(EditValidating);
			TextChanged += new EventHandler(privateControlModified);
		}
		
		public event EventHandler  ControlChanged;
		private bool controlModified = false;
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
		
		private bool IsValidMACAddress()
		{
			Match m = regexMACAddress.Match(this.Text);
			
			if(m.Success)
			{
				return true;
			}
			
			return false;
		}

		/// <summary>
		/// Cancelling the validation keeps focus in the box, so an incomplete address cannot be
		/// left until it is corrected.
		/// </summary>
		private void EditValidating(object sender, CancelEventArgs e)
		{
			if(! IsValidMACAddress())
			{
				e.Cancel = true;

				Wordbook dict = Wordbook.getInstance();
				MessageBox.Show(this.Parent, LABEL_TEXT, dict.GetDictionaryText("Fehler"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Returns six zero bytes when the text is invalid. Otherwise it splits on hyphens and
		/// parses each group as hex, e.g. "0A-1B-2C-3D-4E-5F" gives 0x0A, 0x1B and so on; the
		/// pattern guarantees exactly six hex groups.
		/// </summary>
		public byte[] GetAddressBytes()
		{
			byte[] rv = new byte[6];
			
			if(! IsValidMACAddress())
			{
				return new byte[6];
			}
			
			string[] arr = this.Text.Split(new char[]{'-'});
			
			for(int i=0; i<rv.Length && i<arr.Length; i++)
			{
				rv[i] = byte.Parse(arr[i], NumberStyles.HexNumber);
			}
			
			return rv;
		}
		
		/// <summary>
		/// Builds uppercase two-digit groups joined by hyphens, e.g. {10, 255, 0, 1, 2, 3} gives
		/// "0A-FF-00-01-02-03". Writing Text raises TextChanged when the text differs, which marks
		/// the box modified.
		/// </summary>
		public void SetAddressBytes(byte[] bytes)
		{
			if(bytes == null || bytes.Length != 6)
			{
				throw new Exception("invalid usage!");
			}
			
			System.Text.StringBuilder m_Builder = new System.Text.StringBuilder();
			
			foreach(byte b in bytes)
			{
				if(m_Builder.Length > 0)
				{
					m_Builder.Append("-");
				}
				
				m_Builder.Append(b.ToString("X2"));
			}
			
			this.Text = m_Builder.ToString();
		}
	}
}
