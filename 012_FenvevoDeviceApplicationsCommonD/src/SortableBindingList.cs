/*
 * Sorts a binding list by one property. ApplySortCore records the property and direction, sorts
 * the underlying list in place with Compare, and raises a Reset so bound controls redraw. Compare
 * only flips the sign for descending order, while OnComparison decides the order itself.
 * OnComparison places null items and null values first, compares a property named fExpiration as
 * parsed dates, and otherwise tries IComparable, then Equals, and finally the ToString text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public class SortableBindingList<T> : BindingList<T> where T : class
    {
        public SortableBindingList() : base()
        {
        }

        public SortableBindingList(System.Collections.Generic.IList<T> list)
            : base(list)
        {
        }

        bool _isSorted;
        ListSortDirection _sortDirection;
        PropertyDescriptor _sortProperty;

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return _isSorted; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return _sortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return _sortProperty; }
        }

        protected override void RemoveSortCore()
        {
            _sortDirection = ListSortDirection.Ascending;
            _sortProperty = null;
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            _sortProperty = prop;
            _sortDirection = direction;

            List<T> list = Items as List<T>;
            // If the wrapped list is not a List<T>, nothing is sorted and no Reset is raised, but
            // the property and direction stay recorded.
            if (list == null) return;

            list.Sort(Compare);

            _isSorted = true;
            // A sort can move every row, so a Reset with index -1 makes bound controls reread the
            // whole list.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        int Compare(T lhs, T rhs)
        {
            var result = OnComparison(lhs, rhs);
            // For example, values 3 and 5 give -1 in ascending order and 1 in descending order.
            return _sortDirection == ListSortDirection.Ascending ? result : -result;
        }

        int OnComparison(T lhs, T rhs)
        {
            object lhsValue = lhs == null ? null : _sortProperty.GetValue(lhs);
            object rhsValue = rhs == null ? null : _sortProperty.GetValue(rhs);

            if (lhsValue == null)
            {
                return (rhsValue == null) ? 0 : -1; //nulls are equal
            }

            if (rhsValue == null)
            {
                return 1; //first has value, second doesn't
            }

            if (lhsValue is IComparable)
            {
                // These values are compared as parsed dates; any value TryParse rejects counts as
                // DateTime.MinValue.
                if(( _sortProperty.Name).Equals("fExpiration"))
                {
                    DateTime convertedLhs;
                    DateTime.TryParse(lhsValue.ToString(), out convertedLhs);
                    DateTime convertedRhs;
                    DateTime.TryParse(rhsValue.ToString(), out convertedRhs);
                    return convertedLhs.CompareTo(convertedRhs);
                }
                return ((IComparable)lhsValue).CompareTo(rhsValue);
            }

            if (lhsValue.Equals(rhsValue))
            {
                return 0; //both are the same
            }

            //not comparable, compare ToString
            return lhsValue.ToString().CompareTo(rhsValue.ToString());
        }
    }
}
