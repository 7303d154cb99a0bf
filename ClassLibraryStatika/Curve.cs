using System;
using System.Collections.Generic;

namespace ClassLibraryStatika
{
    /// <summary>
    /// Soucast: jeden retez uzlu spojenych useckami, kazda usecka se svym profilem; vazby, sily a koty
    /// </summary>
    [Serializable]
    public class Curve
    {
        /// <summary>
        /// Kota mezi dvema uzly: podel osy 0..2 (x, y, z), nebo -1 = skutecna delka usecky
        /// </summary>
        [Serializable]
        internal class Kota
        {
            internal int uzel1;
            internal int uzel2;
            internal int osa;

            internal Kota(int uzel1, int uzel2, int osa)
            {
                this.uzel1 = uzel1;
                this.uzel2 = uzel2;
                this.osa = osa;
            }
        }

        internal List<Vec3D> uzly = new List<Vec3D>();
        //profil usecky i (uzel i -> uzel i + 1)
        internal List<Profile> profily = new List<Profile>();
        internal List<Vazba> vazby = new List<Vazba>();
        internal List<Sila> sily = new List<Sila>();
        internal List<Kota> koty = new List<Kota>();

        internal int PocetUsecek
        {
            get { return profily.Count; }
        }

        internal float Delka(int usecka)
        {
            return (uzly[usecka + 1] - uzly[usecka]).Norm();
        }

        //bod na usecce v pomeru poloha (0..1)
        internal Vec3D Bod(int usecka, float poloha)
        {
            return uzly[usecka] + poloha * (uzly[usecka + 1] - uzly[usecka]);
        }

        //delka podel soucasti od prvniho uzlu
        internal float Vzdalenost(int usecka, float poloha)
        {
            float s = 0;
            for (int i = 0; i < usecka; i++)
                s += Delka(i);
            return s + poloha * Delka(usecka);
        }

        //mistni ramec: t = smer usecky, n = ulozena kolmice (kolma k t), b = t x n
        internal void Ramec(int usecka, Vec3D n0, out Vec3D t, out Vec3D n, out Vec3D b)
        {
            t = (uzly[usecka + 1] - uzly[usecka]).Unit();
            b = t.Cross(n0).Unit();
            n = b.Cross(t);
        }

        //smer usecky otoceny o +90 stupnu v rovine (3 = XY, 2 = XZ, 1 = YZ); usecka kolma k rovine: druha osa roviny
        internal Vec3D Kolmice(int usecka, int rovina)
        {
            int osaU = rovina == 1 ? 1 : 0, osaV = rovina == 3 ? 1 : 2;
            Vec3D w = new Vec3D(0, 0, 0), ev = new Vec3D(0, 0, 0);
            w[3 - osaU - osaV] = rovina == 2 ? -1 : 1;
            ev[osaV] = 1;
            Vec3D n = w.Cross(uzly[usecka + 1] - uzly[usecka]).Unit();
            return n.Norm() > 0 ? n : ev;
        }

        //odebere uzel; spojene usecky se slouci, vazby a sily na odebrane usecce zmizi
        internal void OdeberUzel(int k)
        {
            uzly.RemoveAt(k);
            if (profily.Count > 0)
            {
                int u = k > 0 ? k - 1 : 0;
                profily.RemoveAt(u);
                vazby.RemoveAll(v => v.usecka == u);
                sily.RemoveAll(s => s.usecka == u);
                foreach (Vazba v in vazby)
                    if (v.usecka > u)
                        v.usecka--;
                foreach (Sila s in sily)
                    if (s.usecka > u)
                        s.usecka--;
            }
            koty.RemoveAll(kt => kt.uzel1 == k || kt.uzel2 == k);
            foreach (Kota kt in koty)
            {
                if (kt.uzel1 > k)
                    kt.uzel1--;
                if (kt.uzel2 > k)
                    kt.uzel2--;
            }
        }
    }
}
