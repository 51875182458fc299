namespace Discord.Runtime.Extensions.ObjectExtensions {
    #region Namespaces.

    using System;

    #endregion

    public static class RaiseExtensions {
        #region Methods.

        /// <summary>
        /// Invokes the handler with the sender as its source, when it has subscribers.
        /// </summary>
        public static void Raise(this object sender, EventHandler handler, EventArgs args = null)
        {
            if (handler != null)
                handler(sender, args);
        }

        #endregion
    }
}
