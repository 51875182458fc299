/*
 * Empty MonoBehaviour base that the editing components derive from, giving them one shared type.
 */
namespace Discord.Editing.Components {
    #region Namespaces.

    using UnityEngine;

    #endregion

    public class DiscordEditingComponent : MonoBehaviour {}
}
