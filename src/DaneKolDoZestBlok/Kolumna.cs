using System.Collections.ObjectModel;

namespace DaneKolDoZestBlok
{
    /// <summary>
    /// One column of the exchange file: all its values, the values kept by the last filtering and
    /// the filter settings.
    /// </summary>
    public class Kolumna
    {
        public ObservableCollection<string> LstFiltrStringiAll { get; set; } = new ObservableCollection<string>();
        public ObservableCollection<string> LstFiltrStringiPoFiltrowaniu { get; set; } = new ObservableCollection<string>();
        public string SFiltrLiczWartosc1 { get; set; }
        public string SFiltrLiczWartosc2 { get; set; }
        public string SFiltrLiczOperator1 { get; set; }
        public string SFiltrLiczOperator2 { get; set; }
        public bool BFiltrLiczCzyAND { get; set; }
        public string SFiltrSlowny { get; set; }
        public bool BCzyFiltr { get; set; }
    }
}
