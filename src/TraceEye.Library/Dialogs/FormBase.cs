/*
 * Provides a base form that paints its own background from the Config passed to its constructor.
 * When shading is on, it draws a gradient from light gray to the configured color at the
 * configured angle; otherwise it draws a solid fill. The config is kept and read on every
 * background paint, so its Background section must be set first. The form also carries a settable
 * menu item reference.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;

namespace TraceEye.Library.Dialogs
{
	public class FormBase : Form
	{
		private Config config;
		private ToolStripMenuItem mainEntry;
		private System.ComponentModel.IContainer components;





		public FormBase()
		{ }





		public FormBase(Config config)
		{
			InitializeComponent();

			this.config = config;
			// User painting with double buffering and redraw on resize repaints the stretched
			// gradient over the whole client area without flicker.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}





		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			if (!this.DesignMode)
			{
				this.SuspendLayout();
				// The container keeps the quality settings below from leaking into later painting
				// on the same Graphics.
				GraphicsContainer container = e.Graphics.BeginContainer();

				e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
				e.Graphics.CompositingMode = CompositingMode.SourceOver;
				e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

				if (this.config.Background.UseShading)
				{
					using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, Color.LightGray, ColorTranslator.FromHtml(this.config.Background.Color), this.config.Background.Angle))
					{
						e.Graphics.FillRectangle(brush, this.ClientRectangle);
					}
				}
				else
				{
					using (SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml(this.config.Background.Color)))
					{
						e.Graphics.FillRectangle(brush, this.ClientRectangle);
					}
				}

				e.Graphics.EndContainer(container);
				this.ResumeLayout();
			}
		}





		public ToolStripMenuItem ToolStripMenuItemMain
		{
			get { return this.mainEntry; }

			set { this.mainEntry = value; }
		}





		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}





		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Text = "FormBase";
		}
	}
}
