using System.Drawing;

namespace ClassLibraryStatika
{
    public class Graf2D
    {
        public enum Stav { pozice3Body, Usecky, KotaXYZ, KotaD, Vazby, Sily }
        Curve curve = new Curve();
        public Graf2D(Vec2D panel, Vec2D centerPoint, Graphics g, bool soucastJe2D) { Size = new Vec2D(panel); StartDockPoint = new Vec2D(0, 0); }
        public int SetStav { set { } }
        public Stav GetStav { get { return Stav.pozice3Body; } }
        public bool NactiHodnotuKoty { get; set; }
        public float HodnotaKoty { get; set; }
        public bool ZmenaProfilu { get; set; }
        public bool ZmenaSil { get; set; }
        public bool StartDock { get; set; }
        public Vec2D StartDockPoint { get; set; }
        public Profile Profil { get; set; } = new Profile();
        public Vec2D Size { get; set; }
        public int Rovina { get; set; }
        public Status Status { get; } = new Status();
        public void Click(Point p) { }
        public void MouseDown(Point p) { }
        public void MouseMove(Point p) { }
        public void MouseUp(Point p) { }
        public void AplikujProfil() { }
        public void SetStavVazby(Vazba.Typ t) { }
        public void SetStavSily(Sila.Typ t) { }
        public void SetStavSily(float h) { }
        public void SetStavSily(bool k) { }
        public Sila GetStavSil() { return new Sila(); }
        public void Escape() { }
        public void Delete() { }
        public void Paint() { }
        public void Save(string s) { }
        public void Load(string s) { }
        public Curve GetCurve() { return curve; }
    }
}
