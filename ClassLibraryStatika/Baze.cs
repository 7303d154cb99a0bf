using System;

namespace ClassLibraryStatika
{
    /// <summary>
    /// Pohled 3D panelu: otoceni o uhly (stupne) kolem X, pak Y, pak Z; promita do roviny obrazovky
    /// </summary>
    public class Baze
    {
        //matice otoceni R = Rz * Ry * Rx
        float[,] r = new float[3, 3];

        public Baze(Vec3D uhly)
        {
            double ax = uhly.x * Math.PI / 180, ay = uhly.y * Math.PI / 180, az = uhly.z * Math.PI / 180;
            double[,] rx = { { 1, 0, 0 }, { 0, Math.Cos(ax), -Math.Sin(ax) }, { 0, Math.Sin(ax), Math.Cos(ax) } };
            double[,] ry = { { Math.Cos(ay), 0, Math.Sin(ay) }, { 0, 1, 0 }, { -Math.Sin(ay), 0, Math.Cos(ay) } };
            double[,] rz = { { Math.Cos(az), -Math.Sin(az), 0 }, { Math.Sin(az), Math.Cos(az), 0 }, { 0, 0, 1 } };
            double[,] ryx = Nasob(ry, rx);
            double[,] rzyx = Nasob(rz, ryx);
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    r[i, j] = (float)rzyx[i, j];
        }

        static double[,] Nasob(double[,] a, double[,] b)
        {
            double[,] c = new double[3, 3];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    for (int k = 0; k < 3; k++)
                        c[i, j] += a[i, k] * b[k, j];
            return c;
        }

        //bod modelu -> rovina obrazovky (x doprava, y nahoru, v mm)
        internal Vec2D Promitni(Vec3D v)
        {
            return new Vec2D(r[0, 0] * v.x + r[0, 1] * v.y + r[0, 2] * v.z,
                             r[1, 0] * v.x + r[1, 1] * v.y + r[1, 2] * v.z);
        }
    }
}
