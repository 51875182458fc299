namespace Discord.Runtime.Extensions.ListExtensions {
    #region Namespaces.

    using System;
    using System.Collections.Generic;

    #endregion

    public static class ToSortedListExtensions {
        #region Methods.

        /// <summary>
        /// Returns a new list sorted by the items' IComparable; the given list is left as it is.
        /// </summary>
        public static List<T> ToSortedList<T>(this List<T> list)
            where T : IComparable
        {
            var sorted = new List<T>(list);

            sorted.Sort();

            return sorted;
        }

        #endregion
    }
}
