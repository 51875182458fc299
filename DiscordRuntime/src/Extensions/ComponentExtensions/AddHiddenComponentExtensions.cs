namespace Discord.Runtime.Extensions.ComponentExtensions {
    #region Namespaces.

    using EntityExtensions;
    using UnityEngine;

    #endregion

    public static class AddHiddenComponentExtensions {
        #region Methods.

        /// <summary>
        /// Adds a component, hidden from the inspector, to the component's GameObject.
        /// </summary>
        public static T AddHiddenComponent<T>(this Component component)
            where T : Component
        {
            return component.gameObject.AddHiddenComponent<T>();
        }

        #endregion
    }
}
