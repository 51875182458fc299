/*
 * Creates a bare, named GameObject; GenerateTransform builds on it to parent new objects under a
 * transform.
 */
namespace Discord.Runtime.Utilities.EntityUtilities {
    #region Namespaces.

    using UnityEngine;

    #endregion

    public static class GenerateEntity {
        #region Methods.

        public static GameObject Perform(string name)
        {
            return new GameObject(name);
        }

        #endregion
    }
}
