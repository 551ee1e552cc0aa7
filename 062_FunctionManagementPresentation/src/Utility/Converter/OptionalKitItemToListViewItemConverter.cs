/*
 * Builds and updates ListView rows from IOptionalKit objects. Each mapper function yields one
 * column's text, in list order. The kit is kept in the row's Tag so GetAssociatedObject can
 * recover it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FunctionManagement.Controller.Data;

namespace FunctionManagement.Presentation.Utility.Converter
{
	public sealed class OptionalKitItemToListViewItemConverter
	{
		private readonly IList<Func<IOptionalKit, string>> _mapper;

		public OptionalKitItemToListViewItemConverter(IList<Func<IOptionalKit, string>> mapper)
		{
			_mapper = mapper;
		}

		public ListViewItem GetListViewItem(IOptionalKit optionalKit)
		{
			var items = new List<string>(_mapper.Count);
			items.AddRange(_mapper.Select(converter => converter.Invoke(optionalKit)));
			return new ListViewItem(items.ToArray())
			       {
			       	Tag = optionalKit
			       };
		}

		public IOptionalKit GetAssociatedObject(ListViewItem item)
		{
			// Gives null when the Tag is not an IOptionalKit.
			return item.Tag as IOptionalKit;
		}

		public void RefreshListViewItem(ListViewItem item, IOptionalKit optionalKit)
		{
			for (var i = 0; i < _mapper.Count; i++)
			{
				// The item needs at least as many sub-items as mappers, as rows from
				// GetListViewItem have; three mappers rewrite sub-items 0 to 2.
				item.SubItems[i].Text = _mapper[i].Invoke(optionalKit);
			}
		}
	}
}
