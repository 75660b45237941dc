using System.Collections.Generic;
using System.Linq;
using System.Reflection;

/// <summary>
/// Sorts a list by several of its items' properties, named in order of precedence. A flag of true
/// sorts that key upwards (names A to Z), false downwards (online first, highest level first).
/// Items equal on every key keep their order.
/// </summary>
public class IListSort<T>
{
    private IList<T> mList;
    private string[] mPropertyNames;
    private bool[] mAscending;

    public IListSort(IList<T> list, string[] propertyNames, bool[] ascending)
    {
        mList = list;
        mPropertyNames = propertyNames;
        mAscending = ascending;
    }

    public List<T> Sort()
    {
        IEnumerable<T> items = mList;
        IOrderedEnumerable<T> sorted = null;
        for (int i = 0; i < mPropertyNames.Length; i++)
        {
            PropertyInfo property = typeof(T).GetProperty(mPropertyNames[i]);
            System.Func<T, object> key = item => property.GetValue(item, null);
            bool ascending = mAscending[i];
            if (sorted == null)
            {
                sorted = ascending ? items.OrderBy(key, Comparer<object>.Default) : items.OrderByDescending(key, Comparer<object>.Default);
            }
            else
            {
                sorted = ascending ? sorted.ThenBy(key, Comparer<object>.Default) : sorted.ThenByDescending(key, Comparer<object>.Default);
            }
        }
        return sorted != null ? sorted.ToList() : items.ToList();
    }
}
