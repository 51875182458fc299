/*
 * Keeps references to a textured cube's six face textures, in the order top, bottom, left, right,
 * front, back used by the material.
 */
using UnityEngine;

namespace Discord.Graphics.Components.MaterialComponents
{
    public class TexturedCube : DiscordGraphicsComponent
    {
        public Texture2D Top;
        public Texture2D Bottom;
        public Texture2D Left;
        public Texture2D Right;
        public Texture2D Front;
        public Texture2D Back;
    }
}
