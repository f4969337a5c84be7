/*
 * Loads one column's entries and saved filter settings from an XML file, and writes the user's
 * result back to it. The constructor reads the file path and a column name through Rejestry and
 * takes the column number from the name. It then deserializes the whole KolekcjaKolumn and seeds a
 * FiltLiczbDane and the text filter from that column. ZapiszWynikiDoPliku copies the selection and
 * filters into the same column object and serializes the whole collection over the same file.
 */
using DaneKolDoZestBlok;
using System.Collections.ObjectModel;
using System.Windows;

namespace Filtrowanie
{
    public class  ObiektOdczytuDanychIZapisuWynikow
    {
        public FiltLiczbDane FiLicz;
        public ObservableCollection<string> lstString;
        public ObservableCollection<string> lstStringPoFiltrowaniu;

        private string scezkaDoPlikuWymianyDanychXML;
        private int iNrKolumny;
        private string nazwaPrzyciskuWKolumnie;
        private KolekcjaKolumn kolKol;
        private Kolumna _kolumna1;
        public Kolumna Kolumna1 
        { 
            get => _kolumna1;
            set => _kolumna1 = value; 
        }

        public string stringFiltrSlowny = "";

        public ObiektOdczytuDanychIZapisuWynikow()
        {
            scezkaDoPlikuWymianyDanychXML = Rejestry.CzytajSciezkeDoPlikuWRejestrach();
            nazwaPrzyciskuWKolumnie = Rejestry.CzytajNAzweKolumnyWRejestrach();
            // With an empty name it shows a message and returns, leaving FiLicz, both lists and
            // Kolumna1 null.
            if (nazwaPrzyciskuWKolumnie == "")
            {
                System.Windows.MessageBox.Show("Nie określono numeru kolumny");
                return;
            }

            // The number is the second and third characters of the name. A name such as "B07"
            // gives "07", column 7, list index 6. A shorter name, or non-digits in those places,
            // makes Substring or int.Parse throw.
            string sNrKol = nazwaPrzyciskuWKolumnie.Substring(1, 2);
            iNrKolumny = int.Parse(sNrKol);
            kolKol = Serializer.DeserializeXMLFileToObject<KolekcjaKolumn>(scezkaDoPlikuWymianyDanychXML);
            Kolumna1 = kolKol.LstKolumna[iNrKolumny - 1];
            lstString = Kolumna1.LstFiltrStringiAll;
            lstStringPoFiltrowaniu = Kolumna1.LstFiltrStringiPoFiltrowaniu;
            FiLicz = new FiltLiczbDane(lstString);
            // Saved nulls become empty strings, which FiltLiczbDane and MainWindow treat as an
            // unset condition. Each of these setters rebuilds the numeric output.
            FiLicz.SWartosc1 = Kolumna1.SFiltrLiczWartosc1 == null ? "" : Kolumna1.SFiltrLiczWartosc1;
            FiLicz.SWartosc2 = Kolumna1.SFiltrLiczWartosc2 == null ? "" : Kolumna1.SFiltrLiczWartosc2;
            FiLicz.SOperator1 = Kolumna1.SFiltrLiczOperator1 == null ? "" : Kolumna1.SFiltrLiczOperator1;
            FiLicz.SOperator2 = Kolumna1.SFiltrLiczOperator2 == null ? "" : Kolumna1.SFiltrLiczOperator2;
            FiLicz.CzyAND = Kolumna1.BFiltrLiczCzyAND;
            stringFiltrSlowny = Kolumna1.SFiltrSlowny == null ? "" : Kolumna1.SFiltrSlowny;
        }

        internal void ZapiszWynikiDoPliku(ObservableCollection<BoolStringClass> theListWyswietlana)
        {
            ObservableCollection<string> lstTmp = new ObservableCollection<string>();
            foreach (BoolStringClass str in theListWyswietlana)
            {
                if (str.IsChecked)
                    lstTmp.Add(str.TheText);
            }
            Kolumna1.LstFiltrStringiPoFiltrowaniu = lstTmp;
            Kolumna1.SFiltrLiczWartosc1 = FiLicz.SWartosc1;
            Kolumna1.SFiltrLiczWartosc2 = FiLicz.SWartosc2;
            Kolumna1.SFiltrLiczOperator1 = FiLicz.SOperator1;
            Kolumna1.SFiltrLiczOperator2 = FiLicz.SOperator2;
            Kolumna1.BFiltrLiczCzyAND = FiLicz.CzyAND;
            Kolumna1.SFiltrSlowny = stringFiltrSlowny;
            Kolumna1.BCzyFiltr = true;


            Serializer.SerializeObjectToXMLFile<KolekcjaKolumn>(kolKol, scezkaDoPlikuWymianyDanychXML);
        }
    }
}
