/*
 * Records a tinted cube's colours and outline width, which start at the material's defaults.
 */
using UnityEngine;

namespace Discord.Graphics.Components.MaterialComponents
{
	public class TintedCube : DiscordGraphicsComponent
	{
		public Color Tint;
		public Color Fill;
		public Color OutlineColor;
		public float OutlineSize;
    }
}
