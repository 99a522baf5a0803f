/*
 * Holds a float scalar together with two Edge values, splitA and splitB.
 */
namespace HullSpace
{
    using UnityEngine;

    public struct EdgeHit
    {
        public float scalar;
        public Edge splitA;
        public Edge splitB;
    }
}
