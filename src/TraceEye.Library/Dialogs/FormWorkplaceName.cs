/*
 * Shows a small modal dialog in which the user names a workplace, either by typing into the text
 * box or by picking from a drop-down list filled from Helper.GetWorkplacesInNetwork. Picking an
 * entry copies it into the text box, so the Workplace property hands back only the text box
 * contents. The OK button, also bound to Enter, closes with DialogResult.OK, and the Cancel
 * button, also bound to Escape, closes with DialogResult.Cancel.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TraceEye.Library.Properties;

#endregion

namespace TraceEye.Library.Dialogs
{
    /// <summary>
    /// Gets the dialog for workplace input.
    /// </summary>
    public class FormWorkplaceName : FormBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.TextBox textBoxWorkplace;
        private System.Windows.Forms.ComboBox comboBoxEntrys;
        private System.Windows.Forms.Label labelWorkplaces;

        /// <summary>
        /// InitializeComponent has to run first, since it creates the combo box and label that the
        /// next two calls fill; the resource texts then replace the designer's built-in captions.
        /// </summary>
        public FormWorkplaceName(Config config) : base(config)
        {
            this.InitializeComponent();
            this.comboBoxEntrys.Items.AddRange(TraceEye.Library.Util.Helper.GetWorkplacesInNetwork());
            this.setTextFromLanguageRessource();
        }

        /// <summary>
        /// Sets the text from language ressource.
        /// </summary>
        private void setTextFromLanguageRessource()
        {
            //Text des dialoges.
            this.Text =Resources.AA_WORKPLACES_I;
            this.labelWorkplaces.Text = Resources.AA_WORKPLACES_II;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the ComboBoxEntrys control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void comboBoxEntrys_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared, and SelectedItem is then null,
            // so index -1 is skipped rather than calling ToString on it.
            if (this.comboBoxEntrys.SelectedIndex != -1)
            {
                this.textBoxWorkplace.Text = this.comboBoxEntrys.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Gets the workplace.
        /// </summary>
        /// <value>The workplace.</value>
        public String Workplace
        {
            get
            {
                // Returns whatever the text box holds, typed or copied from the list, untrimmed
                // and possibly empty.
                return this.textBoxWorkplace.Text;
            }
        }

        /// <summary>
        /// Handles the Click event of the ButtonOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it and makes ShowDialog return OK; this
            // button has no DialogResult of its own, so this handler is what closes the dialog.
            this.DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWorkplaceName));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.textBoxWorkplace = new System.Windows.Forms.TextBox();
            this.comboBoxEntrys = new System.Windows.Forms.ComboBox();
            this.labelWorkplaces = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackgroundImage = TraceEye.Library.Properties.Resources.delete_24x24;
            this.buttonCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(138, 96);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(76, 33);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.BackgroundImage = TraceEye.Library.Properties.Resources.check_24x24;
            this.buttonOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOk.Location = new System.Drawing.Point(56, 96);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(76, 33);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // textBoxWorkplace
            // 
            this.textBoxWorkplace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWorkplace.Location = new System.Drawing.Point(12, 12);
            this.textBoxWorkplace.Name = "textBoxWorkplace";
            this.textBoxWorkplace.Size = new System.Drawing.Size(247, 20);
            this.textBoxWorkplace.TabIndex = 0;
            // 
            // comboBoxEntrys
            // 
            this.comboBoxEntrys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEntrys.FormattingEnabled = true;
            this.comboBoxEntrys.Location = new System.Drawing.Point(12, 68);
            this.comboBoxEntrys.Name = "comboBoxEntrys";
            this.comboBoxEntrys.Size = new System.Drawing.Size(247, 21);
            this.comboBoxEntrys.TabIndex = 3;
            this.comboBoxEntrys.SelectedIndexChanged += new System.EventHandler(this.comboBoxEntrys_SelectedIndexChanged);
            // 
            // labelWorkplaces
            // 
            this.labelWorkplaces.AutoSize = true;
            this.labelWorkplaces.BackColor = System.Drawing.Color.Transparent;
            this.labelWorkplaces.Location = new System.Drawing.Point(9, 52);
            this.labelWorkplaces.Name = "labelWorkplaces";
            this.labelWorkplaces.Size = new System.Drawing.Size(156, 13);
            this.labelWorkplaces.TabIndex = 4;
            this.labelWorkplaces.Text = "Gescannte Arbeitsplatz Namen:";
            // 
            // FormWorkplaceName
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(268, 142);
            this.Controls.Add(this.labelWorkplaces);
            this.Controls.Add(this.comboBoxEntrys);
            this.Controls.Add(this.textBoxWorkplace);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWorkplaceName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Arbeitsplatz angeben";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
