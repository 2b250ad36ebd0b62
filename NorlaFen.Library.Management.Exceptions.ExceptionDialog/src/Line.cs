/*
 * A user-painted control that draws a single etched 3D line along its top edge. The constructor
 * styles make it double-buffered and repaint it on resize. OnResize forces Height back to the
 * system 3D border height after every resize, so the control stays a thin separator whatever
 * height is assigned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  internal class Line : Control {
    private System.ComponentModel.Container components;
    public Line() {
      InitializeComponent();
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.UserPaint, true);
      SetStyle(ControlStyles.DoubleBuffer, true);
      SetStyle(ControlStyles.ResizeRedraw, true);
    }
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);
      ControlPaint.DrawBorder3D(e.Graphics, 0, 0, Width, Height, Border3DStyle.Etched, Border3DSide.Top);
    }
    protected override void OnResize(EventArgs e) {
      base.OnResize(e);
      // This assignment raises one more resize, but Height then already equals the target and does
      // not change again, so the recursion stops.
      Height = SystemInformation.Border3DSize.Height;
    }

    private void InitializeComponent() {
      SuspendLayout();
      Name = "ExtendPanel";
      Size = new System.Drawing.Size(392, 272);
      ResumeLayout(false);
    }
  }
}
