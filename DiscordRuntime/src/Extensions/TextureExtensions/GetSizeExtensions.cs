namespace Discord.Runtime.Extensions.TextureExtensions {
    #region Namespaces.

    using UnityEngine;

    #endregion

    public static class GetSizeExtensions {
        #region Methods.

        /// <summary>
        /// The texture's width and height as x and y, so a 4 x 2 texture gives (4, 2, 0).
        /// </summary>
        public static Vector3 GetSize(this Texture2D texture)
        {
            return new Vector3(texture.width, texture.height, 0f);
        }

        #endregion
    }
}
