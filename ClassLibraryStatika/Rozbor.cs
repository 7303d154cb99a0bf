using System.Drawing;

namespace ClassLibraryStatika
{
    public class Rozbor
    {
        public Rozbor(Vec2D panel, Vec2D modelSize, Graphics g, Curve curve, bool soucastJe2D, int rovina, int Ngrafu)
        {
        }

        public bool StatickyUrcite() { return false; }
        public float[,] VazboveReakce() { return null; }
        public void VytvorDeleni() { }
        public void SpoctiPrubehy() { }
        public void NastavMeritka() { }
        public void Paint() { }
    }
}
