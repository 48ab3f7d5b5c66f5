/*
 * Modal dialog that lets the user pick a color with a picker control and previews the current
 * choice in a panel. The picker's ColorChanged event keeps the panel's background in step, and
 * only OK copies the picker's color into the Color property, so Cancel leaves it unchanged.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;
using TraceEye.Library.UserControls;
using TraceEye.Library.Properties;

namespace TraceEye.Library.Dialogs
{
    /// <summary>
    /// This Form displays some known colors and gives the user 
    /// the possibility to choose own one.
    /// </summary>
    public class FormColor : Form
    {
        private IContainer components;
        private Button buttonOk;
        private Button buttonCancle;
        private UserControlColorPicker customControlColorPicker1;
        private Panel panelSelectedColor;

        public Color Color { get; set; }

        public FormColor(Color currentColor)
        {
            InitializeComponent();
            // Subscribing before setting the color lets any ColorChanged raised by that assignment
            // update the preview panel.
            this.customControlColorPicker1.ColorChanged += new ColorChangedEventHandler(customControlColorPicker1_ColorChanged);
            this.customControlColorPicker1.Color = currentColor;
        }

        /// <summary>
        /// The picker starts at the designer's black, and Color stays Color.Empty until OK is
        /// pressed.
        /// </summary>
        public FormColor()
        {
            InitializeComponent();
            this.customControlColorPicker1.ColorChanged += new ColorChangedEventHandler(customControlColorPicker1_ColorChanged);
        }

        private void customControlColorPicker1_ColorChanged(object sender, ColorChangedEventArgs e)
        {
            this.panelSelectedColor.BackColor = this.customControlColorPicker1.Color;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.Color = this.customControlColorPicker1.Color;
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonOk = new Button();
            this.buttonCancle = new Button();
            this.panelSelectedColor = new Panel();
            this.customControlColorPicker1 = new UserControlColorPicker();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.BackgroundImage = Resources.check_24x24;
            this.buttonOk.BackgroundImageLayout = ImageLayout.Center;
            this.buttonOk.Font = new Font("Nina", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonOk.Location = new Point(267, 263);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(101, 82);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.TextAlign = ContentAlignment.BottomCenter;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // buttonCancle
            // 
            this.buttonCancle.BackgroundImage = Resources.delete_24x24;
            this.buttonCancle.BackgroundImageLayout = ImageLayout.Center;
            this.buttonCancle.DialogResult = DialogResult.Cancel;
            this.buttonCancle.Location = new Point(375, 263);
            this.buttonCancle.Name = "buttonCancle";
            this.buttonCancle.Size = new Size(101, 82);
            this.buttonCancle.TabIndex = 2;
            this.buttonCancle.UseVisualStyleBackColor = true;
            // 
            // panelSelectedColor
            // 
            this.panelSelectedColor.BorderStyle = BorderStyle.FixedSingle;
            this.panelSelectedColor.Location = new Point(4, 263);
            this.panelSelectedColor.Name = "panelSelectedColor";
            this.panelSelectedColor.Size = new Size(248, 82);
            this.panelSelectedColor.TabIndex = 3;
            // 
            // customControlColorPicker1
            // 
            this.customControlColorPicker1.Color = Color.FromArgb(0, 0, 0);
            this.customControlColorPicker1.Dock = DockStyle.Fill;
            this.customControlColorPicker1.Location = new Point(0, 0);
            this.customControlColorPicker1.Name = "customControlColorPicker1";
            this.customControlColorPicker1.Size = new Size(482, 354);
            this.customControlColorPicker1.TabIndex = 0;
            // 
            // FormColor
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancle;
            this.ClientSize = new Size(482, 354);
            this.Controls.Add(this.panelSelectedColor);
            this.Controls.Add(this.buttonCancle);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.customControlColorPicker1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormColor";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Farbe auswählen";
            this.ResumeLayout(false);
        }
    }
}
