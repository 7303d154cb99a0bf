namespace ClassLibraryStatika
{
    /// <summary>
    /// Prepinace stavoveho radku: Krok = prichyceni na mrizku 10 mm, Orto = vodorovne/svisle usecky
    /// </summary>
    public class Status
    {
        public bool Krok;
        public bool Orto;
    }
}
