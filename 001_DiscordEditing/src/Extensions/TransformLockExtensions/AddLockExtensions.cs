/*
 * Attaches a TransformLock and fills it with the object's current local position, rotation and
 * scale. The component overload forwards to its GameObject and hands the component back, so both
 * forms can be chained.
 */
namespace Discord.Editing.Extensions.TransformLockExtensions {
    #region Namespaces.
    
    using Components.SceneComponents;
    using Runtime.Extensions.ComponentExtensions;
    using UnityEngine;

    #endregion

    public static class AddLockExtensions {
        #region Methods.
        
        public static T AddLock<T>(this T component)
            where T : Component
        {
            component.gameObject.AddLock();

            return component;
        }

        public static GameObject AddLock(this GameObject entity)
        {
            // AddComponent adds a new lock on every call, even when one is already attached.
            var transformLock = entity.AddComponent<TransformLock>();

            transformLock.LockedPosition = transformLock.transform.localPosition;
            transformLock.LockedRotation = transformLock.transform.localRotation;
            transformLock.LockedScale = transformLock.transform.localScale;

            return entity;
        }

        #endregion
    }
}
