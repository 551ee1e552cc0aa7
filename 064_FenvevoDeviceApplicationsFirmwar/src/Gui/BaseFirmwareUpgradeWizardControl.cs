/*
 * Base wizard page: a top panel with caption and description labels sits above a center panel, and
 * all of them get their layout and text from the control's resources. Derived pages fill the
 * protected labels and panel and share the static logger.
 */
using System.Windows.Forms;
using System.Drawing;
using log4net;

namespace Fenvevo.Device.Applications.FirmwareUpgrade.Gui {
	internal class BaseFirmwareUpgradeWizardControl : UserControl {
		private System.ComponentModel.IContainer components;
		private Panel panelTop;
		protected Label labelTopCaption;
		protected Panel panelCenter;
		protected Label labelTopDescription;

		protected static readonly ILog logger = log4net.LogManager.GetLogger("fenvevo.log");

		public BaseFirmwareUpgradeWizardControl() {
			InitializeComponent();
		}

		private void PanelTopPaint(object sender, PaintEventArgs e) {
			#region proffesional look

			using (Pen aPen = new Pen(Color.DarkGray, 1.0F)) {
				// Draws a one-pixel dark gray line across the full width, two pixels above the top
				// panel's bottom edge, to separate the header from the center panel.
				e.Graphics.DrawLine(aPen, 0, panelTop.Height - 2, panelTop.Width, panelTop.Height - 2);
			}

			#endregion
		}

		protected override void Dispose(bool disposing) {
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		protected void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseFirmwareUpgradeWizardControl));
			this.panelTop = new System.Windows.Forms.Panel();
			this.labelTopDescription = new System.Windows.Forms.Label();
			this.labelTopCaption = new System.Windows.Forms.Label();
			this.panelCenter = new System.Windows.Forms.Panel();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.SystemColors.Window;
			this.panelTop.Controls.Add(this.labelTopDescription);
			this.panelTop.Controls.Add(this.labelTopCaption);
			resources.ApplyResources(this.panelTop, "panelTop");
			this.panelTop.Name = "panelTop";
			this.panelTop.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelTopPaint);
			// 
			// labelTopDescription
			// 
			resources.ApplyResources(this.labelTopDescription, "labelTopDescription");
			this.labelTopDescription.Name = "labelTopDescription";
			// 
			// labelTopCaption
			// 
			resources.ApplyResources(this.labelTopCaption, "labelTopCaption");
			this.labelTopCaption.Name = "labelTopCaption";
			// 
			// panelCenter
			// 
			resources.ApplyResources(this.panelCenter, "panelCenter");
			this.panelCenter.Name = "panelCenter";
			// 
			// BaseFirmwareUpgradeWizardControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.panelCenter);
			this.Controls.Add(this.panelTop);
			this.Name = "BaseFirmwareUpgradeWizardControl";
			resources.ApplyResources(this, "$this");
			this.panelTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
