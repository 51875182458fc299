namespace Discord.Runtime.Extensions.ComponentExtensions {
    #region Namespaces.

    using UnityEngine;

    #endregion

    public static class SetNameExtensions {
        #region Methods.

        /// <summary>
        /// Names the component's GameObject and returns the component so calls can be chained.
        /// </summary>
        public static T SetName<T>(this T component, string name)
            where T : Component
        {
            component.gameObject.name = name;

            return component;
        }

        #endregion
    }
}
