/*
 * Position of a VerticalSwitch: resting Normal, or Flipped until its reset.
 */
namespace Transmission.Runtime.Components
{
    public enum SwitchState
    {
        Normal,
        Flipped
    }
}
