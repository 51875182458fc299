namespace Discord.Runtime.Extensions.ListExtensions {
    #region Namespaces.

    using System.Collections.Generic;
    using UnityEngine;

    #endregion

    public static class GetRandomExtensions {
        #region Methods.

        /// <summary>
        /// Returns a random item; an empty list throws.
        /// </summary>
        public static T GetRandom<T>(this List<T> list)
        {
            return list[Random.Range(0, list.Count)];
        }

        #endregion
    }
}
