/*
 * Empty MonoBehaviour that serves as the coroutine host for Process.
 */
using UnityEngine;

namespace Discord.Flow.Components
{
    public class ProcessFlow : MonoBehaviour
    {
        public ProcessFlow()
        {
        }
    }
}
