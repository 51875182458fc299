/*
 * Detaches TransformLock through the RemoveComponent extension and returns the receiver, so calls
 * can be chained.
 */
namespace Discord.Editing.Extensions.TransformLockExtensions {
    #region Namespaces.
    
    using Components.SceneComponents;
    using Runtime.Extensions.ComponentExtensions;
    using Runtime.Extensions.EntityExtensions;
    using UnityEngine;

    #endregion

    public static class RemoveLockExtensions {
        #region Methods.
        
        public static T RemoveLock<T>(this T component)
            where T : Component
        {
            // Called on the component itself rather than on its gameObject, unlike AddLock.
            component.RemoveComponent<TransformLock>();

            return component;
        }

        public static GameObject RemoveLock(this GameObject entity)
        {
            entity.RemoveComponent<TransformLock>();

            return entity;
        }

        #endregion
    }
}
