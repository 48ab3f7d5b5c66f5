#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

using TraceEye.Library.Util;

#endregion

namespace TraceEye.Library.UserControls
{
    /// <summary>
    /// Gets the custom ListBox.
    /// </summary>
    public class CustomControlFontListBox : ListBox
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// NoWrap keeps a long font name on one line within the fixed item height.
        /// </summary>
        private readonly StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap);
        /// <summary>
        /// One brush is shared by every item drawn, so it is only released on dispose.
        /// </summary>
        private readonly SolidBrush brush = new SolidBrush(Color.Black);
        #endregion

        #region CTORS

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomControlFontListBox"/> class.
        /// </summary>
        public CustomControlFontListBox()
        {
            // Sets DrawMode to OwnerDrawFixed. Without it, OnDrawItem is never called and items
            // show as plain text.
            InitializeComponent();
        }
        #endregion
        #region Members

        /// <summary>
        /// Releases all unmanaged and managed resources.
        /// </summary>
        private void myDispose()
        {
            if (this.stringFormat != null)
            {
                stringFormat.Dispose();
            }
            if (this.brush != null)
            {
                brush.Dispose();
            }
        }

        #endregion
        #region Override

        /// <summary>
        /// Überschreibt die E/A- und OnDrawItem-Ereignisbehandlungsroutinen.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            #region Precondition

            // Index is -1 when there is no item to draw, for example when the list is empty.
            if (e.Index < 0 || this.Items.Count == 0)
            {
                return;
            }

            #endregion
            // Each item's text is used both as the label and as the font family name, so items
            // must be family names.
            String fontName=this.Items[e.Index].ToString();
            // Drawing the background color
            e.DrawBackground();

            // With a using statement, all memory gets cleaned
            // up when we are finished
            using (Font labelFont = new Font(fontName,this.Font.Size))
            {
                // The size comes from the control's own font, so every face keeps to the same
                // fixed item height.
                e.Graphics.DrawString(fontName, labelFont, brush, e.Bounds,
                    stringFormat);
            }

            // Draw the focus rectangle around the selected item
            e.DrawFocusRectangle();
        }
        #endregion
        #region Dispose and InitializeComponent

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void
            Dispose(bool disposing)
        {
            // Releases the shared brush and string format before the container and base are
            // disposed.
            this.myDispose();
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // CustomControlFontListBox
            //
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

    }
}
