using System;

namespace ClassLibraryStatika
{
    /// <summary>
    /// Prurez usecky: kruh (a = polomer), ctverec (a = strana), obdelnik (a = sirka podel b, b = vyska podel n).
    /// a1, b1 na zacatku usecky, a2, b2 na konci, -1 = nezadano.
    /// </summary>
    [Serializable]
    public class Profile
    {
        public enum Tvar { kruh, ctverec, obdelnik }

        //null = tvar jeste nezvolen
        public Tvar? tvar;
        public float a1 = -1;
        public float b1 = -1;
        public float a2 = -1;
        public float b2 = -1;
        //konstantni prurez
        public bool Rovnost = false;
        //o rovnosti jeste nebylo rozhodnuto
        public bool NeurcitaRovnost = true;

        public Profile()
        {
        }
        //kopie
        public Profile(Profile p)
        {
            tvar = p.tvar;
            a1 = p.a1;
            b1 = p.b1;
            a2 = p.a2;
            b2 = p.b2;
            Rovnost = p.Rovnost;
            NeurcitaRovnost = p.NeurcitaRovnost;
        }

        //-1 nezvolen, 0 kruh, 1 ctverec, 2 obdelnik
        public int GetTvar()
        {
            return tvar.HasValue ? (int)tvar.Value : -1;
        }

        //a2, b2 plati jen u nekonstantniho prurezu
        internal bool Promenny
        {
            get { return !Rovnost && !NeurcitaRovnost; }
        }

        //rozmery v miste f (0..1) podel usecky
        internal void Rozmery(float f, out float a, out float b)
        {
            a = a1;
            b = b1;
            if (Promenny)
            {
                a = a1 + f * (a2 - a1);
                b = b1 + f * (b2 - b1);
            }
        }

        //jsou zadany vsechny rozmery, ktere tvar potrebuje
        internal bool Uplny()
        {
            if (!tvar.HasValue || a1 <= 0 || (Promenny && a2 <= 0))
                return false;
            if (tvar == Tvar.obdelnik && (b1 <= 0 || (Promenny && b2 <= 0)))
                return false;
            return true;
        }

        //prurezove charakteristiky v miste f: plocha, prurezove moduly v ohybu kolem b a n, v krutu
        internal void Prurez(float f, out float A, out float Wb, out float Wn, out float Wk)
        {
            float a, b;
            Rozmery(f, out a, out b);
            switch (tvar)
            {
                case Tvar.kruh:
                    A = (float)(Math.PI * a * a);
                    Wb = Wn = (float)(Math.PI * a * a * a / 4);
                    Wk = 2 * Wb;
                    break;
                case Tvar.ctverec:
                    A = a * a;
                    Wb = Wn = a * a * a / 6;
                    Wk = 0.208f * a * a * a;
                    break;
                default:
                    float h = Math.Max(a, b), s = Math.Min(a, b);
                    A = a * b;
                    Wb = a * b * b / 6;
                    Wn = b * a * a / 6;
                    Wk = h * h * s * s / (3 * h + 1.8f * s);
                    break;
            }
        }
    }
}
