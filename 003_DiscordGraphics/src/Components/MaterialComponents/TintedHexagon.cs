/*
 * Records a tinted hexagon's colours, outline width and UV mode. GenerateTintedHexagonEntity sets
 * every field except UV, which stays Normal.
 */
using UnityEngine;
using Discord.Graphics.Data;

namespace Discord.Graphics.Components.MaterialComponents
{
    public class TintedHexagon : DiscordGraphicsComponent
    {
        public Color Tint;
        public Color Fill;
        public Color OutlineColor;
        public float OutlineSize;

        public UVType UV;
    }
}
