using System;

namespace ClassLibraryStatika
{
    /// <summary>
    /// Vektor v rovine (body panelu, velikost modelu)
    /// </summary>
    [Serializable]
    public class Vec2D
    {
        public float x;
        public float y;

        public Vec2D(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
        //kopie
        public Vec2D(Vec2D v)
        {
            x = v.x;
            y = v.y;
        }
        //vektor z bodu a do bodu b
        public Vec2D(Vec2D a, Vec2D b)
        {
            x = b.x - a.x;
            y = b.y - a.y;
        }

        public static Vec2D operator *(float k, Vec2D v)
        {
            return new Vec2D(k * v.x, k * v.y);
        }

        public float Norm()
        {
            return (float)Math.Sqrt(x * x + y * y);
        }
    }
}
