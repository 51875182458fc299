/*
 * Holds one channel's current message text, which is cleared after a random delay drawn from
 * ChatterManager's MessageDecayRate.
 */
using System.Collections;
using UnityEngine;

namespace Transmission.Runtime.Components
{
    public class ChatterSubStation : MonoBehaviour
    {
        public int Channel;
        public string Text;

        public void Publish(string message)
        {
            Text = message;
            // Stops the previous decay so it cannot blank a newer message early.
            this.StopAllCoroutines();
            StartCoroutine(Decay());
        }
        private IEnumerator Decay()
        {
            yield return new WaitForSeconds(ChatterManager.Instance.MessageDecayRate.GetRandom());

            Text = "";
        }
    }
}
