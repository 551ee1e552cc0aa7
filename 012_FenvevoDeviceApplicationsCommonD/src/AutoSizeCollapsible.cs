/*
 * Panel based on CollapsiblePanel that can fit its height to its content while keeping its width,
 * or take a set height. If the panel is collapsed when either is asked for, the work waits for
 * PanelExpanded through a handler that unsubscribes itself, so each request runs once.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;
using Fenvevo.Core.Common.Gui;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public class AutoSizeCollapsible : CollapsiblePanel
    {
        public AutoSizeCollapsible() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the panel to the container means the container disposes it when the container is
        /// disposed.
        /// </summary>
        public AutoSizeCollapsible(IContainer container) : base()
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// With AutoSize on and GrowAndShrink, the panel resizes to its content. That height is
        /// kept, AutoSize is turned off again, and the width read beforehand is restored, so only
        /// the height follows the content.
        /// </summary>
        public void AfterInit()
        {
            int oldWidth = this.Width;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Size s = new Size(oldWidth, this.Size.Height);
            this.AutoSize = false;
            this.Size = s;
        }

        public void SetAutoSize()
        {
            if (this.Collapsed)
                this.PanelExpanded += LazyAutoSize;
            else
                AfterInit();
        }

        /// <summary>
        /// Height stored while collapsed; LazyHeightChange applies it on the next expansion.
        /// </summary>
        int expandedHeight = 0;

        public int ExpandedHeight
        {
            set
            {
                // Setting this twice while collapsed subscribes the handler twice. Both run on
                // expansion, and both apply the last stored value.
                if (this.Collapsed)
                {
                    expandedHeight = value;
                    this.PanelExpanded += LazyHeightChange;
                }
                else
                    this.Height = value;
            }
        }

        private void LazyHeightChange(object sender, EventArgs e)
        {
            this.Height = expandedHeight;
            this.PanelExpanded -= LazyHeightChange;
        }

        private void LazyAutoSize(object sender, EventArgs e)
        {

            AfterInit();

            this.PanelExpanded -= LazyAutoSize;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
