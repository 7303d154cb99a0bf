using System;

namespace ClassLibraryStatika
{
    /// <summary>
    /// Vazba soucasti (podpora) v bode soucasti
    /// </summary>
    [Serializable]
    public class Vazba
    {
        public enum Typ { Podpora, Rotacni, Posuvna, PosuvnaRotacni, Vetknuti }

        internal Typ typ;
        //misto na soucasti: usecka a pomer 0..1 podel ni
        internal int usecka;
        internal float poloha;
        //kolmice k usecce v rovine, ve ktere byla vazba umistena
        internal Vec3D n;

        internal Vazba(Typ typ, int usecka, float poloha, Vec3D n)
        {
            this.typ = typ;
            this.usecka = usecka;
            this.poloha = poloha;
            this.n = n;
        }

        //nezname reakce v poradi sily t, n, b, momenty t, n, b: osa 0 = t, 1 = n, 2 = b, +3 = moment
        internal int[] Nezname(bool soucastJe2D)
        {
            switch (typ)
            {
                case Typ.Rotacni:
                    return soucastJe2D ? new[] { 0, 1 } : new[] { 0, 1, 2 };
                case Typ.Posuvna:
                    return soucastJe2D ? new[] { 1 } : new[] { 1, 2, 3 };
                case Typ.PosuvnaRotacni:
                    return soucastJe2D ? new[] { 1 } : new[] { 1, 2 };
                case Typ.Vetknuti:
                    return soucastJe2D ? new[] { 0, 1, 5 } : new[] { 0, 1, 2, 3, 4, 5 };
                default:
                    return new[] { 1 };
            }
        }
    }
}
