/*
 * Refreshes an existing TransformLock with the object's current local position, rotation and
 * scale, leaving the lock component in place. Both overloads run the same capture and return their
 * receiver.
 */
namespace Discord.Editing.Extensions.TransformLockExtensions {
    #region Namespaces.
    
    using Components.SceneComponents;
    using UnityEngine;

    #endregion

    public static class UpdateLockExtensions {
        #region Methods.
        
        public static T UpdateLock<T>(this T component)
            where T : Component
        {
            // GetComponent returns only one lock; if none is attached, reading its transform
            // throws.
            var transformLock = component.GetComponent<TransformLock>();

            transformLock.LockedPosition = transformLock.transform.localPosition;
            transformLock.LockedRotation = transformLock.transform.localRotation;
            transformLock.LockedScale = transformLock.transform.localScale;

            return component;
        }

        public static GameObject UpdateLock(this GameObject entity)
        {
            // Same capture as the component overload, starting from the GameObject.
            var transformLock = entity.GetComponent<TransformLock>();

            transformLock.LockedPosition = transformLock.transform.localPosition;
            transformLock.LockedRotation = transformLock.transform.localRotation;
            transformLock.LockedScale = transformLock.transform.localScale;

            return entity;
        }

        #endregion
    }
}
