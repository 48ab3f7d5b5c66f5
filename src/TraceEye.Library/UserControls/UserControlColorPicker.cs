using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TraceEye.Library.UserControls
{
	/// <summary>
	/// Shows the known colours to click, and red, green and blue values to set any other colour.
	/// </summary>
	public class UserControlColorPicker : UserControl
	{
		/// <summary>
		/// Width and height of one field in the grid of known colours.
		/// </summary>
		private const int cellSize = 18;
		private readonly List<Color> knownColors = new List<Color>();
		private Color color = Color.Black;
		private bool settingValues;
		private Panel panelKnownColors;
		private Label labelRed;
		private Label labelGreen;
		private Label labelBlue;
		private NumericUpDown numericUpDownRed;
		private NumericUpDown numericUpDownGreen;
		private NumericUpDown numericUpDownBlue;

		/// <summary>
		/// Raised whenever the colour changes, by the user or through the Color property.
		/// </summary>
		public event ColorChangedEventHandler ColorChanged;





		public UserControlColorPicker()
		{
			// The opaque named colours, without the system colours, in the order of KnownColor.
			foreach (KnownColor knownColor in Enum.GetValues(typeof(KnownColor)))
			{
				Color candidate = Color.FromKnownColor(knownColor);
				if (!candidate.IsSystemColor && candidate.A == 255)
				{
					this.knownColors.Add(candidate);
				}
			}

			this.InitializeComponent();
		}





		/// <summary>
		/// The chosen colour; setting it shows it and raises ColorChanged.
		/// </summary>
		public Color Color
		{
			get { return this.color; }

			set
			{
				this.color = value;

				// The value changes below must not build a colour of their own from the three
				// fields, which would replace a named colour by its ARGB value.
				this.settingValues = true;
				this.numericUpDownRed.Value = value.R;
				this.numericUpDownGreen.Value = value.G;
				this.numericUpDownBlue.Value = value.B;
				this.settingValues = false;

				this.panelKnownColors.Invalidate();

				if (this.ColorChanged != null)
				{
					this.ColorChanged(this, new ColorChangedEventArgs());
				}
			}
		}





		/// <summary>
		/// Number of fields in one row of the grid, from the current width.
		/// </summary>
		private int columnCount
		{
			get { return Math.Max(1, this.panelKnownColors.ClientSize.Width / cellSize); }
		}





		private void panelKnownColors_Paint(object sender, PaintEventArgs e)
		{
			int columns = this.columnCount;
			for (int i = 0; i < this.knownColors.Count; i++)
			{
				Rectangle cell = new Rectangle((i % columns) * cellSize, (i / columns) * cellSize, cellSize - 2, cellSize - 2);
				using (SolidBrush brush = new SolidBrush(this.knownColors[i]))
				{
					e.Graphics.FillRectangle(brush, cell);
				}

				// The field of the chosen colour is framed.
				Pen pen = this.knownColors[i].ToArgb() == this.color.ToArgb() ? Pens.Black : Pens.Gray;
				e.Graphics.DrawRectangle(pen, cell);
			}
		}





		private void panelKnownColors_MouseClick(object sender, MouseEventArgs e)
		{
			int index = (e.Y / cellSize) * this.columnCount + e.X / cellSize;
			if (e.X / cellSize < this.columnCount && index < this.knownColors.Count)
			{
				this.Color = this.knownColors[index];
			}
		}





		private void numericUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (!this.settingValues)
			{
				this.Color = Color.FromArgb((int)this.numericUpDownRed.Value, (int)this.numericUpDownGreen.Value, (int)this.numericUpDownBlue.Value);
			}
		}





		private static NumericUpDown createNumericUpDown(string name, int x)
		{
			NumericUpDown numericUpDown = new NumericUpDown();
			numericUpDown.Maximum = 255;
			numericUpDown.Name = name;
			numericUpDown.Location = new Point(x, 6);
			numericUpDown.Size = new Size(55, 20);
			return numericUpDown;
		}





		private static Label createLabel(string text, int x)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.BackColor = Color.Transparent;
			label.Location = new Point(x, 8);
			label.Text = text;
			return label;
		}





		private void InitializeComponent()
		{
			this.panelKnownColors = new Panel();
			this.labelRed = createLabel("R", 6);
			this.numericUpDownRed = createNumericUpDown("numericUpDownRed", 24);
			this.labelGreen = createLabel("G", 90);
			this.numericUpDownGreen = createNumericUpDown("numericUpDownGreen", 108);
			this.labelBlue = createLabel("B", 174);
			this.numericUpDownBlue = createNumericUpDown("numericUpDownBlue", 192);
			this.SuspendLayout();
			//
			// panelKnownColors
			//
			this.panelKnownColors.Location = new Point(3, 34);
			this.panelKnownColors.Name = "panelKnownColors";
			this.panelKnownColors.Size = new Size(470, 220);
			this.panelKnownColors.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.panelKnownColors.Cursor = Cursors.Hand;
			this.panelKnownColors.Paint += new PaintEventHandler(this.panelKnownColors_Paint);
			this.panelKnownColors.MouseClick += new MouseEventHandler(this.panelKnownColors_MouseClick);
			this.numericUpDownRed.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
			this.numericUpDownGreen.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
			this.numericUpDownBlue.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
			//
			// UserControlColorPicker
			//
			this.Controls.Add(this.labelRed);
			this.Controls.Add(this.numericUpDownRed);
			this.Controls.Add(this.labelGreen);
			this.Controls.Add(this.numericUpDownGreen);
			this.Controls.Add(this.labelBlue);
			this.Controls.Add(this.numericUpDownBlue);
			this.Controls.Add(this.panelKnownColors);
			this.Name = "UserControlColorPicker";
			this.Size = new Size(477, 260);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
