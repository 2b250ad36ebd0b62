/*
 * A user control wrapping a docked inner panel that reports when any modified-aware control placed
 * in that panel changes. The helper listens for controls added to the inner panel, so a child edit
 * sets the flag and raises this control's ControlChanged. InnerPanel is serialized as content so
 * the designer puts children inside it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace CSGUIControls
{
	[DesignerAttribute(typeof(CSPanelDesigner))]
	public class CSPanel : UserControl, IModifiedControl
	{
		public CSPanel()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates the panel the helper hooks.
			helper = new ModifiedControlHelper(this, panel);
		}
		
		public CSPanel(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			helper = new ModifiedControlHelper(this, panel);
		}
		
		public event EventHandler  ControlChanged;
		
		private readonly ModifiedControlHelper helper;
		/// <summary>
		/// Only writing true raises ControlChanged, which carries the change on to any enclosing
		/// helper; writing false clears the flag silently.
		/// </summary>
		public bool ControlModified
		{
			set
			{
				helper.ControlModified = value;
				
				if(value)
				{
					if(ControlChanged != null)
					{
						ControlChanged(this, null);
					}
				}
			}
			get
			{
				return helper.ControlModified;
			}
		}
		
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		public Panel InnerPanel
		{
			set
			{
				panel = value;
			}
			get
			{
				return panel;
			}
		}
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel;
		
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
			this.panel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			//
			// panel
			//
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(333, 202);
			this.panel.TabIndex = 0;
			//
			// CSPanel
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel);
			this.Name = "CSPanel";
			this.Size = new System.Drawing.Size(333, 202);
			this.ResumeLayout(false);
		}
	}
}
