namespace Discord.Runtime.Extensions.ComponentExtensions {
    #region Namespaces.

    using EntityExtensions;
    using UnityEngine;

    #endregion

    public static class RemoveComponentExtensions {
        #region Methods.

        /// <summary>
        /// Destroys the component of type T on the component's GameObject and returns the
        /// component for chaining.
        /// </summary>
        public static Component RemoveComponent<T>(this Component component)
            where T : Component
        {
            component.gameObject.RemoveComponent<T>();

            return component;
        }

        #endregion
    }
}
