using System.Drawing;

namespace ClassLibraryStatika
{
    public class Graf3D
    {
        public Graf3D(Vec2D panel, Vec2D modelSize, Baze baze, Graphics g, Curve curve, bool soucastJe2D)
        {
        }

        public void Paint()
        {
        }
    }
}
