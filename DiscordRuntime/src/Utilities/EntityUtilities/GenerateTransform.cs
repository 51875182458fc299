namespace Discord.Runtime.Utilities.EntityUtilities {
    #region Namespaces.

    using UnityEngine;

    #endregion

    public static class GenerateTransform {
        #region Methods.

        /// <summary>
        /// A new empty object under the parent; its Transform is returned.
        /// </summary>
        public static Transform Perform(string name, Transform parent)
        {
            var transform = GenerateEntity.Perform(name).transform;

            transform.parent = parent;

            return transform;
        }

        #endregion
    }
}
