namespace Discord.Runtime.Extensions.ListExtensions {
    #region Namespaces.

    using System.Collections.Generic;
    using UnityEngine;

    #endregion

    public static class PopRandomExtensions {
        #region Methods.

        /// <summary>
        /// Removes a random item from the list and returns it.
        /// </summary>
        public static T PopRandom<T>(this List<T> list)
        {
            var index = Random.Range(0, list.Count);
            var item = list[index];

            list.RemoveAt(index);

            return item;
        }

        #endregion
    }
}
