using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace SELLELOR.Applications.MainDialog
{
	/// <summary>
	/// Summary description for AboutSELLELOR.
	/// </summary>
	public class AboutSELLELOR : System.Windows.Forms.Form
	{
        /// <summary>
        /// Static, so every AboutSELLELOR shares the same string and image managers.
        /// </summary>
        public static ResourceManager resmgr =
            new ResourceManager("SELLELOR.Applications.MainDialog.Resources.StringResources",
            Assembly.GetExecutingAssembly());
        public static ResourceManager imageResmgr =
            new ResourceManager("SELLELOR.Applications.MainDialog.Resources.ImageResources",
            Assembly.GetExecutingAssembly());

        private System.ComponentModel.IContainer components;
        private Label label_Version;
        private Label label_copyright;

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutSELLELOR));
        	this.label_Version = new System.Windows.Forms.Label();
        	this.label_copyright = new System.Windows.Forms.Label();
        	this.SuspendLayout();
        	// 
        	// label_Version
        	// 
        	resources.ApplyResources(this.label_Version, "label_Version");
        	this.label_Version.BackColor = System.Drawing.Color.Transparent;
        	this.label_Version.ForeColor = System.Drawing.Color.White;
        	this.label_Version.Name = "label_Version";
        	// 
        	// label_copyright
        	// 
        	resources.ApplyResources(this.label_copyright, "label_copyright");
        	this.label_copyright.BackColor = System.Drawing.Color.Transparent;
        	this.label_copyright.ForeColor = System.Drawing.Color.White;
        	this.label_copyright.Name = "label_copyright";
        	// 
        	// AboutSELLELOR
        	// 
        	resources.ApplyResources(this, "$this");
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.BackColor = System.Drawing.Color.Gainsboro;
        	this.Controls.Add(this.label_copyright);
        	this.Controls.Add(this.label_Version);
        	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        	this.MaximizeBox = false;
        	this.MinimizeBox = false;
        	this.Name = "AboutSELLELOR";
        	this.ShowIcon = false;
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }
        #endregion

		public AboutSELLELOR ()
		{
			InitializeComponent ();

		    label_Version.Text = resmgr.GetString("version") + " " + System.Windows.Forms.Application.ProductVersion;
			// Update copyright
			Assembly assembly = Assembly.GetEntryAssembly();
			string copyright = "-";
			object[] myAttributes = 
				assembly.GetCustomAttributes( typeof( System.Reflection.AssemblyCopyrightAttribute ), false );
			if ( myAttributes != null )
			{
				if ( myAttributes.Length > 0 )
					copyright = ((AssemblyCopyrightAttribute)myAttributes[0]).Copyright;
			}
			label_copyright.Text = copyright;
	    	ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutSELLELOR));
	    	// Both image keys are looked up in the same ComponentResourceManager that the designer
	    	// layout uses, not in imageResmgr.
	    	if (!SELLELOR.Data.Configuration.Configuration.Oem)
	    	{
	    		BackgroundImage = (Image) (resources.GetObject("SELLELOR UI Image - About"));
	    	}
	    	else
	    	{
	    		BackgroundImage = (Image) (resources.GetObject("SELLELOR UI Image - About - OEM"));
	    	}
		}
	}
}
