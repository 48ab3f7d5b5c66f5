/*
 * Builds a fixed-size about box with the avatar, the program name and the version. Its single OK
 * button is both accept and cancel button, so Enter and Escape also close it with DialogResult.OK.
 */
using System.Drawing;
using System.Windows.Forms;

using TraceEye.Library.Properties;
using TraceEye.Library.Util;

namespace TraceEye.Library.Dialogs
{
    /// <summary>
    /// Shows the program's name, version and build date on the configured background.
    /// </summary>
    public class FormInfo : FormBase
    {
        private PictureBox pictureBoxAvatar;
        private Label labelProgram;
        private Label labelVersion;
        private Button buttonOk;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormInfo"/> class.
        /// </summary>
        /// <param name="config">Settings with the background to paint.</param>
        public FormInfo(Config config) : base(config)
        {
            this.InitializeComponent();
            // The label exists only after InitializeComponent, so the version is filled in
            // afterwards.
            this.labelVersion.Text = Helper.ReadProgramVersion();
        }

        private void InitializeComponent()
        {
            this.pictureBoxAvatar = new PictureBox();
            this.labelProgram = new Label();
            this.labelVersion = new Label();
            this.buttonOk = new Button();
            this.SuspendLayout();
            // 
            // pictureBoxAvatar
            // 
            this.pictureBoxAvatar.BackColor = Color.Transparent;
            this.pictureBoxAvatar.Image = Resources.AboutAvatar;
            this.pictureBoxAvatar.Location = new Point(12, 12);
            this.pictureBoxAvatar.Name = "pictureBoxAvatar";
            this.pictureBoxAvatar.Size = new Size(96, 96);
            this.pictureBoxAvatar.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // labelProgram
            // 
            this.labelProgram.AutoSize = true;
            this.labelProgram.BackColor = Color.Transparent;
            this.labelProgram.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            this.labelProgram.Location = new Point(120, 20);
            this.labelProgram.Name = "labelProgram";
            this.labelProgram.Text = "TraceEye";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.BackColor = Color.Transparent;
            this.labelVersion.Location = new Point(122, 60);
            this.labelVersion.Name = "labelVersion";
            // 
            // buttonOk
            // 
            this.buttonOk.BackgroundImage = Resources.check_24x24;
            this.buttonOk.BackgroundImageLayout = ImageLayout.Center;
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(256, 100);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(76, 33);
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // FormInfo
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonOk;
            this.ClientSize = new Size(344, 145);
            this.Controls.Add(this.pictureBoxAvatar);
            this.Controls.Add(this.labelProgram);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInfo";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Info";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
