/*
 * A modal dialog that shows a cycling progress bar while a background worker runs and lets the
 * user cancel it. ShowDialog resets the cancel flag and starts a half-second timer that steps the
 * bar; Close stops the timer, fills the bar and closes after a short pause. The cancel button sets
 * Canceled, requests cancellation from the worker and closes, so callers read Canceled after the
 * dialog returns.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CSGUIControls
{
	/// <summary>
	/// Summary description for ProgressDialog.
	/// </summary>
	public class ProgressDialog : Form
	{
		private readonly BackgroundWorker backgroundWorker;
		private bool canceled;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ProgressBar progressBar;
		private CSButton csButtonCancel;
		private System.Windows.Forms.Timer timer;

		public ProgressDialog(BackgroundWorker backgroundWorker)
		{
			this.backgroundWorker=backgroundWorker;
			InitializeComponent();

			timer.Interval=500;
			timer.Tick += new EventHandler(TimerEventProcessor);
		}

		private void SetLocationRelativeToParent()
		{
			Location=ParentForm.PointToScreen(
				new System.Drawing.Point(0, ParentForm.Height)
			);	
		}

		public new DialogResult ShowDialog(IWin32Window owner)
		{
			Canceled=false;
			progressBar.Value=0;
			timer.Start();
			return base.ShowDialog (owner);
		}

		public new void Close()
		{
			timer.Stop();
			progressBar.Value=progressBar.Maximum;
			System.Threading.Thread.Sleep(200);
			base.Close ();
		}

		/// <summary>
		/// Wraps to the minimum so the bar keeps moving without showing real progress; with the
		/// default step of 10 and maximum of 100 it climbs for ten ticks, about five seconds, then
		/// restarts.
		/// </summary>
		private void TimerEventProcessor(Object myObject,EventArgs myEventArgs) 
		{
			progressBar.PerformStep ();
			if(progressBar.Value >= progressBar.Maximum)
				progressBar.Value=progressBar.Minimum;

		}

		private void csButtonCancel_Click(object sender, EventArgs e)
		{
			Canceled=true;
			timer.Stop();
			backgroundWorker.CancelAsync();
			System.Threading.Thread.Sleep(200);
			base.Close ();		
		}

		public bool Canceled
		{
			set
			{ 
				canceled = value; 
			}

			get
			{
				return canceled;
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
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.csButtonCancel = new CSGUIControls.CSButton(this.components);
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			//
			// progressBar
			//
			this.progressBar.Location = new System.Drawing.Point(12, 12);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(268, 23);
			this.progressBar.TabIndex = 0;
			this.progressBar.Value = 10;
			//
			// csButtonCancel
			//
			this.csButtonCancel.CustomText = "Abbrechen";
			this.csButtonCancel.Location = new System.Drawing.Point(95, 44);
			this.csButtonCancel.Name = "csButtonCancel";
			this.csButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.csButtonCancel.TabIndex = 1;
			this.csButtonCancel.Text = "Abbrechen";
			this.csButtonCancel.UseVisualStyleBackColor = true;
			this.csButtonCancel.Click += new System.EventHandler(this.csButtonCancel_Click);
			//
			// ProgressDialog
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 79);
			this.ControlBox = false;
			this.Controls.Add(this.csButtonCancel);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ProgressDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
