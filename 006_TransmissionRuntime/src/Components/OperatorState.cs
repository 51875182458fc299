/*
 * Operator status; Radio sets Dead once detection reaches 1.
 */
namespace Transmission.Runtime.Components
{
    public enum OperatorState
    {
        Active,
        Dead
    }
}
