namespace Discord.Runtime.Extensions.EntityExtensions {
    #region Namespaces.

    using UnityEngine;

    #endregion

    public static class RemoveComponentExtensions {
        #region Methods.

        /// <summary>
        /// Destroys the entity's component of type T and returns the entity for chaining.
        /// </summary>
        public static GameObject RemoveComponent<T>(this GameObject entity)
            where T : Component
        {
            Object.Destroy(entity.GetComponent<T>());

            return entity;
        }

        #endregion
    }
}
