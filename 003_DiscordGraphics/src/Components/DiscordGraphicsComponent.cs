/*
 * Empty MonoBehaviour base that the graphics data components derive from.
 */
using UnityEngine;

namespace Discord.Graphics.Components
{
    public class DiscordGraphicsComponent : MonoBehaviour {}
}
