namespace Discord.Runtime.Extensions.ComponentExtensions {
    #region Namespaces.

    using UnityEngine;

    #endregion

    public static class AddComponentExtensions {
        #region Methods.

        /// <summary>
        /// Adds a component to the component's GameObject and returns the new one.
        /// </summary>
        public static T AddComponent<T>(this Component component)
            where T : Component
        {
            return component.gameObject.AddComponent<T>();
        }

        #endregion
    }
}
