/*
 * Enums for mesh plane, winding, sprite shader variant and UV flipping.
 */
namespace Discord.Graphics.Data
{
    public enum PlaneType     { XY, XZ, ZY  }
    /// <summary>
    /// The values are ±1, so (int)rotation yields a sign.
    /// </summary>
    public enum RotationType  { Clockwise = 1, AntiClockwise = -1 }

    public enum SpriteType    { Tinted, TintedMasked, Cutoff, CutoffMasked }
    public enum UVType        { Normal, FlippedX, FlippedY, FlippedXY }
}
