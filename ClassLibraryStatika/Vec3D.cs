/*
 * Provides a mutable 3D vector for node positions in mm, directions, forces and moments. The
 * operators, Cross and Unit return new instances and leave their operands unchanged. The indexer
 * lets code pick an axis by number, as Rozbor does.
 */
using System;

namespace ClassLibraryStatika
{
    /// <summary>
    /// Vektor v prostoru (uzly soucasti v mm, smery, sily)
    /// </summary>
    [Serializable]
    public class Vec3D
    {
        public float x;
        public float y;
        public float z;

        public Vec3D(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        internal Vec3D(Vec3D v) : this(v.x, v.y, v.z)
        {
        }

        //slozka podle indexu osy: 0 = x, 1 = y, 2 = z
        internal float this[int osa]
        {
            // Any index other than 0 or 1 reads and writes z.
            get { return osa == 0 ? x : (osa == 1 ? y : z); }
            set
            {
                if (osa == 0) x = value;
                else if (osa == 1) y = value;
                else z = value;
            }
        }

        public static Vec3D operator +(Vec3D a, Vec3D b)
        {
            return new Vec3D(a.x + b.x, a.y + b.y, a.z + b.z);
        }
        public static Vec3D operator -(Vec3D a, Vec3D b)
        {
            return new Vec3D(a.x - b.x, a.y - b.y, a.z - b.z);
        }
        public static Vec3D operator *(float k, Vec3D v)
        {
            return new Vec3D(k * v.x, k * v.y, k * v.z);
        }

        internal float Dot(Vec3D v)
        {
            return x * v.x + y * v.y + z * v.z;
        }
        internal Vec3D Cross(Vec3D v)
        {
            // The cross product is right-handed: (1,0,0) × (0,1,0) = (0,0,1).
            return new Vec3D(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);
        }
        internal float Norm()
        {
            return (float)Math.Sqrt(Dot(this));
        }
        //jednotkovy vektor (nulovy zustane nulovy)
        internal Vec3D Unit()
        {
            float d = Norm();
            // A zero-length vector returns a new zero vector instead of dividing by zero.
            return d > 0 ? (1 / d) * this : new Vec3D(0, 0, 0);
        }
    }
}
