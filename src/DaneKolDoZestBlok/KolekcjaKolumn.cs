using System.Collections.Generic;

namespace DaneKolDoZestBlok
{
    /// <summary>
    /// The whole exchange file; column N of the calling program stands at index N - 1.
    /// </summary>
    public class KolekcjaKolumn
    {
        public List<Kolumna> LstKolumna { get; set; } = new List<Kolumna>();
    }
}
