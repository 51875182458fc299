/*
 * Describes a float range with inclusive bounds for membership tests, clamping and random
 * sampling.
 */
using UnityEngine;

namespace Discord.Runtime.Data {
    [System.Serializable]
    public struct Interval {

        public float Min;
        public float Max;

        #region Functions

        public bool Contains(float value) => value >= Min && value <= Max;

        /// <summary>
        /// Clamps into the range, e.g. with Min 0 and Max 10, 12 gives 10 and -3 gives 0.
        /// </summary>
        public float GetLocked(float value) {
            if(value > Max) return Max;
            if(value < Min) return Min;
            return value;
        }

        /// <summary>
        /// Unity's float Random.Range includes both bounds.
        /// </summary>
        public float GetRandom() => Random.Range(Min, Max);

        #endregion

        #region Constructors

        public Interval(float min, float max) {
            Min = min;
            Max = max;
        }

        #endregion

    }
}
