using System.Collections.ObjectModel;
using System.IO;
using DaneKolDoZestBlok;
using Microsoft.Win32;
using Xunit;

namespace Filtrowanie.Tests
{
    public class OdczytIZapisKolumnyTests
    {
        [Fact]
        public void RejestryCzytajaWartosciProgramuWywolujacego()
        {
            using (RegistryKey klucz = Registry.CurrentUser.CreateSubKey(@"Software\Filtrowanie"))
            {
                klucz.SetValue("SciezkaDoPliku", @"C:\dane\kolumny.xml");
                klucz.SetValue("OknoLeft", 120, RegistryValueKind.DWord);
                klucz.SetValue("OknoTop", 80, RegistryValueKind.DWord);
                klucz.DeleteValue("NazwaKolumny", false);

                Assert.Equal(@"C:\dane\kolumny.xml", Rejestry.CzytajSciezkeDoPlikuWRejestrach());
                Assert.Equal(120, Rejestry.CzytajOKNOLeftWRejestrach());
                Assert.Equal(80, Rejestry.CzytajOKNOTopWRejestrach());
                Assert.Equal("", Rejestry.CzytajNAzweKolumnyWRejestrach());

                klucz.SetValue("NazwaKolumny", "K02");
                Assert.Equal("K02", Rejestry.CzytajNAzweKolumnyWRejestrach());
            }
        }

        [Fact]
        public void KolumnaZapisanaOdczytujeSieTakSamo()
        {
            string sciezka = Path.GetTempFileName();
            KolekcjaKolumn zapisana = new KolekcjaKolumn();
            zapisana.LstKolumna.Add(new Kolumna());
            zapisana.LstKolumna.Add(new Kolumna { LstFiltrStringiAll = new ObservableCollection<string> { "1", "2,5", "żółw" } });
            Serializer.SerializeObjectToXMLFile(zapisana, sciezka);

            // As the program does: read the file, change the chosen column, rewrite the whole file.
            KolekcjaKolumn kolKol = Serializer.DeserializeXMLFileToObject<KolekcjaKolumn>(sciezka);
            Kolumna kolumna = kolKol.LstKolumna[2 - 1];
            Assert.Equal(new[] { "1", "2,5", "żółw" }, kolumna.LstFiltrStringiAll);
            kolumna.LstFiltrStringiPoFiltrowaniu = new ObservableCollection<string> { "żółw" };
            kolumna.SFiltrLiczOperator1 = "większe niż";
            kolumna.SFiltrLiczWartosc1 = "2";
            kolumna.BFiltrLiczCzyAND = true;
            kolumna.SFiltrSlowny = "ż";
            kolumna.BCzyFiltr = true;
            Serializer.SerializeObjectToXMLFile(kolKol, sciezka);

            Kolumna odczytana = Serializer.DeserializeXMLFileToObject<KolekcjaKolumn>(sciezka).LstKolumna[1];
            File.Delete(sciezka);
            Assert.Equal(new[] { "1", "2,5", "żółw" }, odczytana.LstFiltrStringiAll);
            Assert.Equal(new[] { "żółw" }, odczytana.LstFiltrStringiPoFiltrowaniu);
            Assert.Equal("większe niż", odczytana.SFiltrLiczOperator1);
            Assert.Equal("2", odczytana.SFiltrLiczWartosc1);
            Assert.Null(odczytana.SFiltrLiczWartosc2);
            Assert.True(odczytana.BFiltrLiczCzyAND);
            Assert.Equal("ż", odczytana.SFiltrSlowny);
            Assert.True(odczytana.BCzyFiltr);
        }
    }
}
