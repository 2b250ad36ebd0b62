using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CSGUIControls
{
	/// <summary>
	/// Description of CSStateBox.
	/// </summary>
	public class CSStateBox : Control
	{
		private System.ComponentModel.IContainer components;
		
		public CSStateBox()
		{
			InitializeComponent();
		}
		
		private bool isChecked = false;
		/// <summary>
		/// Checked draws a solid black fill; unchecked draws the back color with a 2-pixel black
		/// border.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics g = pe.Graphics;			
			
			using(Pen penBlack = new Pen(Color.Black, 2))
			{
			using(SolidBrush brushBack = new SolidBrush(this.BackColor))
			{
			using(SolidBrush brushBlack = new SolidBrush(Color.Black))
			{
				Rectangle rect = ClientRectangle;
				
				if(isChecked)
				{
					g.FillRectangle(brushBlack, rect);
				}
				else
				{
					g.FillRectangle(brushBack, rect);
					g.DrawRectangle(penBlack, this.ClientRectangle);
				}
			}
			}
			}
			
			base.OnPaint(pe);
		}
		
		/// <summary>
		/// Changing the value calls Invalidate, so the new state shows on the next
		/// repaint.
		/// </summary>
		public bool Checked
		{
			set
			{
				isChecked = value;
				Invalidate();
			}
			
			get
			{
				return isChecked;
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
