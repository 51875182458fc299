/*
 * States a boat can be in: seeking, sunk or ashore.
 */
namespace Transmission.Runtime.Components
{
    public enum BoatState
    {
        Seeking,
        Sunk,
        Ashore
    }
}
