/*
 * Projects a vector onto an axis plane by zeroing the axis outside that plane. For example,
 * (1,2,3) locked to XZ becomes (1,0,3).
 */
using Discord.Graphics.Data;
using System;
using UnityEngine;

namespace Discord.Graphics.Extensions.Vector3Extensions
{
    public static class Vector3PlaneExtensions
    {   
        public static Vector3 LockToPlane(this Vector3 value, PlaneType plane)
        {
            switch (plane)
            {
                case PlaneType.XY: value.z = 0; break;
                case PlaneType.XZ: value.y = 0; break;
                case PlaneType.ZY: value.x = 0; break;

                // Reached only for an integer cast outside the three defined values, such as
                // (PlaneType)3.
                default: throw new NotImplementedException("unknown plane for locking vector3 values");
            }

            // Vector3 is a struct, so the caller's vector is unchanged.
            return value;
        }
    }
}
