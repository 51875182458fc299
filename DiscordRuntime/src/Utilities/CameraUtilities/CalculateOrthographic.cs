namespace Discord.Runtime.Utilities.CameraUtilities {
    #region Namespaces.

    using UnityEngine;

    #endregion

    public static class CalculateOrthographic {
        #region Methods.

        /// <summary>
        /// The orthographic view in camera space, centred on 0: orthographicSize is half the
        /// height, and the aspect gives the width.
        /// </summary>
        public static Bounds Bounds(Camera camera)
        {
            var height = camera.orthographicSize * 2f;

            return new Bounds(Vector3.zero, new Vector3(height * camera.aspect, height, 0f));
        }

        #endregion
    }
}
