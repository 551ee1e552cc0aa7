using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Represents a red panel that contain description daubed with red .
    /// </summary>
    public class WarningPanel : Panel
    {
        /// <summary>
        /// The icon is static and shared by all panels, so it must not be disposed per instance.
        /// </summary>
        private static Bitmap warningIcon = Resources.ImageResource.criticalicon;
        /// <summary>
        /// This is the icon's square side in pixels. It is also the horizontal room set aside
        /// beside the label for it.
        /// </summary>
        private static int warningIconSize = 12;
        private Label lblDescritpion;
        /// <summary>
        /// Initializes a new instance of the <see cref="WarningPanel"/> class.
        /// </summary>
        public WarningPanel()
        {
            this.InitializeComponent();
            this.Controls.Add(lblDescritpion);
        }

        /// <summary>
        /// Gets or sets the descriptions, which is only displayed meaningfully while this WarningPanel is placed in tow way.
        /// </summary>
        public string Description
        {
            get
            {
                return this.lblDescritpion.Text;
            }
            set
            {
                this.SetDesription(value);
            }
        }

        /// <summary>
        /// Gets or sets the X value of the description for WarningPanel.
        /// </summary>
        public int DescriptionX
        {
            get
            {
                // With left-to-right layout the icon sits left of the label, so the reported X
                // includes the icon. Setting X=10 puts the label at 22.
                if (this.RightToLeft == RightToLeft.Yes)
                    return this.lblDescritpion.Location.X;
                else
                    return this.lblDescritpion.Location.X - WarningPanel.warningIconSize;
            }
            set
            {
                if (this.RightToLeft == RightToLeft.Yes)
                    this.lblDescritpion.Location = new Point(value, 0);
                else
                    this.lblDescritpion.Location = new Point(value + WarningPanel.warningIconSize, 0);
            }
        }

        /// <summary>
        /// Gets or sets the width of description for WarningPanel.
        /// </summary>
        public int DescriptionWidth
        {
            get
            {
                // The reported width includes the icon. Setting 200 limits the label to 188 and
                // keeps it at least 12 high.
                return this.lblDescritpion.Width + WarningPanel.warningIconSize;
            }
            set
            {
                // A height of 0 in MaximumSize means no height limit, so the text wraps to 188
                // pixels and grows downward.
                this.lblDescritpion.MaximumSize = new Size(value - WarningPanel.warningIconSize, 0);
                this.lblDescritpion.MinimumSize = new Size(value - WarningPanel.warningIconSize, WarningPanel.warningIconSize);
            }
        }

        public Label LblDescritpion
        {
            get { return lblDescritpion; }
        }

        /// <summary>
        /// Sets the description of the warning panel,if the string is not null or empty,show up the panel.
        /// </summary>
        /// <param name="description">The description string.</param>
        private void SetDesription(string description)
        {
            this.lblDescritpion.Text = description;
            // Null or empty text hides the whole panel.
            this.Visible = !String.IsNullOrEmpty(description);
        }

        /// <summary>
        /// Initializes The Component.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescritpion = new Label();
            this.SuspendLayout();

            // 
            // lblDescritpion
            // 
            this.lblDescritpion.AutoSize = true;
            this.lblDescritpion.ForeColor = Color.Crimson;
            this.lblDescritpion.Location = new Point(0, 0);
            this.lblDescritpion.Margin = new Padding(3, 3, 3, 0);
            this.lblDescritpion.Name = "lblDescritpion";
            this.lblDescritpion.Size = new Size(100, 23);
            this.lblDescritpion.TabIndex = 0;
            // 
            // WarningPanel
            // 
            this.AutoSize = true;
            this.Margin = new Padding(3, 3, 3, 0);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Paints the background.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // The icon is drawn in the background pass, beside the label: left of it, one pixel
            // gap, for left-to-right, and right of it for right-to-left.
            if (this.RightToLeft != RightToLeft.Yes)

                e.Graphics.DrawImage(warningIcon, this.lblDescritpion.Location.X - WarningPanel.warningIconSize - 1,
                    this.lblDescritpion.Location.Y, WarningPanel.warningIconSize,
                    WarningPanel.warningIconSize);
            else
                e.Graphics.DrawImage(warningIcon, this.lblDescritpion.Location.X + this.lblDescritpion.Width,
                  this.lblDescritpion.Location.Y, WarningPanel.warningIconSize,
                  WarningPanel.warningIconSize);
           
        }
    }
}
