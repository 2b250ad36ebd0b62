// A stand-in for the third-party IP address control (IPAddressControlLib), which no package
// registry serves: an IPv4 entry of four number fields with the members the CoCo pages call.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CSGUIControls;

namespace IPAddressControlLib
{
	public class IPAddressControl : UserControl, IModifiedControl
	{
		private TextBox[] fields = new TextBox[4];

		public IPAddressControl()
		{
			for(int i = 0; i < fields.Length; i++)
			{
				TextBox tb = new TextBox();
				tb.BorderStyle = BorderStyle.None;
				// In this stub a field takes any text up to three characters. The library's fields
				// take digits only and keep values within 0 to 255.
				tb.MaxLength = 3;
				tb.TextAlign = HorizontalAlignment.Center;
				tb.TextChanged += new EventHandler(FieldChanged);
				tb.Click += delegate(object s, EventArgs e) { OnClick(e); };
				fields[i] = tb;
				Controls.Add(tb);
			}
			Resize += delegate(object s, EventArgs e) { LayoutFields(); };
			LayoutFields();
		}

		private void LayoutFields()
		{
			int w = Math.Max(ClientSize.Width / 4, 1);
			for(int i = 0; i < fields.Length; i++)
			{
				fields[i].SetBounds(i * w + 2, 2, w - 8, ClientSize.Height - 4);
			}
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int w = ClientSize.Width / 4;
			for(int i = 1; i < fields.Length; i++)
			{
				e.Graphics.DrawString(".", Font, SystemBrushes.WindowText, i * w - 6, 1);
			}
		}

		public event EventHandler ControlChanged;
		private bool controlModified = false;
		private void FieldChanged(object sender, EventArgs e)
		{
			controlModified = true;
			if(ControlChanged != null)
			{
				ControlChanged(this, e);
			}
		}

		[DefaultValue(false)]
		public bool ControlModified
		{
			get { return controlModified; }
			set { controlModified = value; }
		}

		/// <summary>Tab moves between the four fields when set.</summary>
		public bool AllowInternalTab
		{
			get { return fields[1].TabStop; }
			set { for(int i = 1; i < fields.Length; i++) fields[i].TabStop = value; }
		}

		public bool AutoHeight { get; set; }

		public bool ReadOnly
		{
			get { return fields[0].ReadOnly; }
			set { foreach(TextBox tb in fields) tb.ReadOnly = value; }
		}

		/// <summary>Dotted form "a.b.c.d"; empty fields give "...".</summary>
		[Browsable(true)]
		public override string Text
		{
			get { return string.Join(".", Array.ConvertAll(fields, tb => tb.Text)); }
			set
			{
				string[] parts = (value ?? "").Split('.');
				for(int i = 0; i < fields.Length; i++)
				{
					fields[i].Text = i < parts.Length ? parts[i] : "";
				}
			}
		}

		/// <summary>Four bytes; an empty or unreadable field gives 0.</summary>
		public byte[] GetAddressBytes()
		{
			byte[] rv = new byte[4];
			for(int i = 0; i < fields.Length; i++)
			{
				byte.TryParse(fields[i].Text, out rv[i]);
			}
			return rv;
		}

		public void SetAddressBytes(byte[] bytes)
		{
			for(int i = 0; i < fields.Length; i++)
			{
				fields[i].Text = (bytes != null && i < bytes.Length) ? bytes[i].ToString() : "";
			}
		}
	}
}
