namespace Discord.Runtime.Extensions.EntityExtensions {
    #region Namespaces.

    using UnityEngine;

    #endregion

    public static class AddHiddenComponentExtensions {
        #region Methods.

        /// <summary>
        /// Adds the component hidden from the inspector and returns it.
        /// </summary>
        public static T AddHiddenComponent<T>(this GameObject entity)
            where T : Component
        {
            var component = entity.AddComponent<T>();

            component.hideFlags = HideFlags.HideInInspector;

            return component;
        }

        #endregion
    }
}
