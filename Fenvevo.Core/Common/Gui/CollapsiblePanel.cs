using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Core.Common.Gui
{
	/// <summary>
	/// A panel under a clickable title bar: a click on the title collapses it to the bar or expands it
	/// back to its full height.
	/// </summary>
	public class CollapsiblePanel : Panel
	{
		public const int TitleHeight = 22;
		bool collapsed;
		int expandedHeight;
		bool focused;
		Color titleBackColor = SystemColors.ActiveCaption;
		Color titleForeColor = SystemColors.ActiveCaptionText;
		Color focusedTitleColor = SystemColors.Highlight;

		public CollapsiblePanel()
		{
			// No double buffering: under Mono a double-buffered container's paint covers its child
			// controls, so a section drew blank until it was moved and blank again after a scroll.
			SetStyle(ControlStyles.ResizeRedraw, true);
			Padding = new Padding(0, TitleHeight, 0, 0);
		}

		public event EventHandler PanelExpanding;
		public event EventHandler PanelExpanded;
		public event EventHandler PanelCollapsing;

		public Color TitleBackColor { get { return titleBackColor; } set { titleBackColor = value; Invalidate(); } }

		public Color TitleForeColor { get { return titleForeColor; } set { titleForeColor = value; Invalidate(); } }

		public Color FocusedTitleColor { get { return focusedTitleColor; } set { focusedTitleColor = value; Invalidate(); } }

		[Browsable(true)]
		public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

		[DefaultValue(false)]
		public bool Collapsed {
			get { return collapsed; }
			set {
				if (collapsed == value) return;
				if (value) {
					if (PanelCollapsing != null) PanelCollapsing(this, EventArgs.Empty);
					expandedHeight = Height;
					collapsed = true;
					Height = TitleHeight;
				} else {
					if (PanelExpanding != null) PanelExpanding(this, EventArgs.Empty);
					collapsed = false;
					if (expandedHeight > TitleHeight) Height = expandedHeight;
					if (PanelExpanded != null) PanelExpanded(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>Takes the height the designer gave as the expanded height.</summary>
		public void AfterInit()
		{
			if (!collapsed) expandedHeight = Height;
		}

		/// <summary>Shows the panel's contents again after a refresh: every control in it.</summary>
		public void ShowContents()
		{
			foreach (Control c in Controls) c.Visible = true;
		}

		/// <summary>
		/// Ends a refresh's "updating" display. The panel shows no updating text of its own (the
		/// sections put theirs in the title and put the title back), so there is nothing to hide.
		/// </summary>
		public void HideUpdatingTexts()
		{
		}

		/// <summary>
		/// When a control lies inside the title bar (the designers' layouts start at the panel's top),
		/// the controls are moved below it, and the panel grows by as much, so the title stays readable.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			bool inTitle = false;
			foreach (Control c in Controls) inTitle |= c.Dock == DockStyle.None && c.Top < TitleHeight;
			if (inTitle) {
				foreach (Control c in Controls) if (c.Dock == DockStyle.None) c.Top += TitleHeight;
				if (collapsed) expandedHeight += TitleHeight;
				else Height += TitleHeight;
			}
			base.OnLayout(levent);
		}

		protected override void OnEnter(EventArgs e) { focused = true; Invalidate(); base.OnEnter(e); }

		protected override void OnLeave(EventArgs e) { focused = false; Invalidate(); base.OnLeave(e); }

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.Y < TitleHeight) Collapsed = !Collapsed;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var bar = new Rectangle(0, 0, Width, TitleHeight);
			using (var back = new SolidBrush(focused ? focusedTitleColor : titleBackColor)) e.Graphics.FillRectangle(back, bar);
			TextRenderer.DrawText(e.Graphics, (collapsed ? "+ " : "- ") + Text, Font, bar, titleForeColor,
				TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
		}
	}
}
