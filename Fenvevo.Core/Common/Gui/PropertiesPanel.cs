using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvevo.Core.Common.Gui
{
	/// <summary>A scrolling panel that stacks the properties sections of a dialog, top to bottom.</summary>
	public class PropertiesPanel : Panel
	{
		readonly List<IPropertiesSection> sections = new List<IPropertiesSection>();
		readonly List<IDictionary> loaded = new List<IDictionary>();

		public PropertiesPanel()
		{
			AutoScroll = true;
		}

		public List<IPropertiesSection> Sections { get { return sections; } }

		/// <summary>
		/// Lays out twice: under Mono the scroll range is measured before the docked sections move, so
		/// after a section grew the range stopped short and the last sections could not be reached.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			base.OnLayout(levent);
		}

		/// <summary>Shows the sections (items built from the add-in tree; others are skipped) with owner as their Owner.</summary>
		public void AddPropertiesSections(object owner, IList items)
		{
			SuspendLayout();
			foreach (object item in items) {
				IPropertiesSection section = item as IPropertiesSection;
				if (section == null) continue;
				section.Owner = owner;
				sections.Add(section);
				loaded.Add(Loaded(section));
				Control panel = section.SectionPanel ?? section as Control;
				if (panel == null) continue;
				panel.Dock = DockStyle.Top;
				Controls.Add(panel);
				panel.BringToFront();
			}
			ResumeLayout(true);
		}

		/// <summary>True when a section's properties differ from those it had when it was added.</summary>
		public bool IsChanged()
		{
			for (int i = 0; i < sections.Count; i++) {
				IDictionary now = sections[i].GetProperties();
				IDictionary before = loaded[i];
				if (now == null || before == null) {
					if (now != before) return true;
					continue;
				}
				if (now.Count != before.Count) return true;
				foreach (DictionaryEntry e in now) {
					if (!before.Contains(e.Key) || !Equals(before[e.Key], e.Value)) return true;
				}
			}
			return false;
		}

		/// <summary>The section's properties as added; none for a section that does not support GetProperties (030's polling section).</summary>
		static IDictionary Loaded(IPropertiesSection section)
		{
			try {
				return Copy(section.GetProperties());
			} catch (System.NotImplementedException) {
				return null;
			}
		}

		static IDictionary Copy(IDictionary d)
		{
			return d == null ? null : new Hashtable(d);
		}
	}
}
