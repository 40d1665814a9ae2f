/*
 * Stand-in for the mobile-backend SDK's query: reads the class's file kept by NCMBObject, then
 * orders, limits and counts its objects. Callbacks run at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NCMB
{
    /// <summary>
    /// Each call reads the class's file anew. FindAsync sorts by the key last given, keeps the
    /// first Limit rows and passes them with a null error, or passes null and the error.
    /// </summary>
    public class NCMBQuery<T> where T : NCMBObject
    {
        private string className;
        private string orderKey;

        public int Limit { get; set; } = 100;

        public NCMBQuery(string className)
        {
            this.className = className;
        }

        public NCMBQuery<T> OrderByDescending(string key)
        {
            orderKey = key;
            return this;
        }

        public void FindAsync(NCMBQueryCallback<T> callback)
        {
            List<T> found = null;
            NCMBException error = null;
            try
            {
                IEnumerable<Dictionary<string, object>> rows = NCMBObject.Load(className);
                if (orderKey != null)
                {
                    rows = rows.OrderByDescending((row) => { return row.GetValueOrDefault(orderKey); }, Comparer<object>.Create(Compare));
                }
                found = rows.Take(Limit).Select((row) => { return (T)new NCMBObject(className, row); }).ToList();
            }
            catch (Exception e)
            {
                error = new NCMBException(e);
            }
            callback(found, error);
        }

        public void CountAsync(NCMBCountCallback callback)
        {
            int count = 0;
            NCMBException error = null;
            try
            {
                count = NCMBObject.Load(className).Count;
            }
            catch (Exception e)
            {
                error = new NCMBException(e);
            }
            callback(count, error);
        }

        // Numbers compare by value and text by its characters.
        private static int Compare(object a, object b)
        {
            if (a is string || b is string) { return string.CompareOrdinal(a as string, b as string); }
            return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
        }
    }
}
