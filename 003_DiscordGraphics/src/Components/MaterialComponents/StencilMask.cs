/*
 * Stores a stencil value, which GenerateStencilMaskEntity sets to 2 for each mask shape.
 */
namespace Discord.Graphics.Components.MaterialComponents
{
	public class StencilMask : DiscordGraphicsComponent
	{
		public int Value;
	}
}
