/*
 * Whether a unit is currently moving or waiting.
 */
namespace Transmission.Runtime.Components
{
    public enum UnitState
    {
        Moving,
        Waiting
    }
}
