namespace HullSpace
{
    using UnityEngine;

    /// <summary>
    /// A hull edge: the segment from a to b.
    /// </summary>
    public struct Edge
    {
        public Vector2 a;
        public Vector2 b;

        public Edge(Vector2 a, Vector2 b)
        {
            this.a = a;
            this.b = b;
        }
    }
}
