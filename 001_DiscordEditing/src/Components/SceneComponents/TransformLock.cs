/*
 * Holds a snapshot of a transform's local position, rotation and scale, written by the lock
 * extension methods.
 */
namespace Discord.Editing.Components.SceneComponents {
    #region Namespaces.

    using UnityEngine;

    #endregion

    public class TransformLock : DiscordEditingComponent {
        #region Properties.
        
        public Vector3 LockedPosition;
        public Quaternion LockedRotation;
        public Vector3 LockedScale;

        #endregion
    }
}
