using System;

namespace ClassLibraryStatika
{
    /// <summary>
    /// Zatizeni soucasti: sila F [N], ohybovy moment Mo [N.m] kolem b, kroutici moment Mk [N.m] kolem t
    /// </summary>
    [Serializable]
    public class Sila
    {
        public enum Typ { Zatizeni, Moment, Kroutici }

        public Typ typ = Typ.Zatizeni;
        public float Hodnota = 100;
        //sila kolma k usecce (proti n)
        public bool Kolma = true;

        //misto na soucasti: usecka a pomer 0..1 podel ni
        internal int usecka;
        internal float poloha;
        //kolmice k usecce v rovine, ve ktere byla sila umistena
        internal Vec3D n;
        //tazeny smer nekolme sily (null = nezadan)
        internal Vec3D smer;

        public Sila()
        {
        }
        //kopie nastaveni
        internal Sila(Sila s)
        {
            typ = s.typ;
            Hodnota = s.Hodnota;
            Kolma = s.Kolma;
        }

        //vektor sily [N] nebo momentu [N.m] v mistnim ramci t, n, b
        internal Vec3D Vektor(Vec3D t, Vec3D n, Vec3D b)
        {
            switch (typ)
            {
                case Typ.Moment:
                    return Hodnota * b;
                case Typ.Kroutici:
                    return Hodnota * t;
                default:
                    if (Kolma || smer == null)
                        return -Hodnota * n;
                    return Hodnota * smer.Unit();
            }
        }
    }
}
