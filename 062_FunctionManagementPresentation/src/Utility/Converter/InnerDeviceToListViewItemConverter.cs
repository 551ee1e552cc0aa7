/*
 * Turns an IInnerDevice into a ListView row whose columns follow a caller-chosen list of property
 * names, reading each value through PropertyRetriever. The device is stored in the row's Tag, so
 * it can be read back and the row refreshed in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FunctionManagement.Presentation.UI.Wizard.Model;

namespace FunctionManagement.Presentation.Utility.Converter
{
    public sealed class InnerDeviceToListViewItemConverter
    {
        /// <summary>
        /// The caller's list is kept by reference. Its order defines the column order, and changing
        /// the list later changes how rows are built and refreshed.
        /// </summary>
        private readonly IList<InnerDevicePropertyName> _propertyNames;

        public InnerDeviceToListViewItemConverter(IList<InnerDevicePropertyName> propertyNames)
        {
            _propertyNames = propertyNames;
        }

        public ListViewItem GetListViewItem(IInnerDevice innerDevice)
        {
            List<string> ret = new List<string>(_propertyNames.Count);

            ret.AddRange(_propertyNames.Select(propertyName => PropertyRetriever.PropertyValue(innerDevice, propertyName)));

            return new ListViewItem(ret.ToArray()) { Tag = innerDevice };
        }

        public IInnerDevice GetAssociatedObject(ListViewItem item)
        {
            return item.Tag as IInnerDevice;
        }

        /// <summary>
        /// Writes subitem i from property i, so the item needs at least as many subitems as there
        /// are names, which rows from GetListViewItem have.
        /// </summary>
        public void RefreshListViewItem(ListViewItem item, IInnerDevice innerDevice)
        {
            for (int index = 0; index < _propertyNames.Count; index++)
            {
                item.SubItems[index].Text = PropertyRetriever.PropertyValue(innerDevice, _propertyNames[index]);
            }
            item.Tag = innerDevice;
        }

        /// <summary>
        /// Returns -1 when the name is not one of the columns.
        /// </summary>
        public int GetPropertyIndex(InnerDevicePropertyName propertyName)
        {
            return _propertyNames.IndexOf(propertyName);
        }

    }
}
