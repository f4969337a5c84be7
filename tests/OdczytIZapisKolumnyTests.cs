/*
 * Checks the two ways the filtering window gets its data. Rejestry reads the values written under
 * the calling program's registry key, and a column file is read, changed and written back through
 * Serializer. The registry test writes to the current user's real key, and the file test works on
 * a temporary copy of kolumny.xml from the output directory.
 */
using System;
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
                // Stored as DWord, the value comes back as an int that Rejestry converts to
                // double; the int 120 is then compared as a double.
                klucz.SetValue("OknoLeft", 120, RegistryValueKind.DWord);
                klucz.SetValue("OknoTop", 80, RegistryValueKind.DWord);
                // With false, DeleteValue does not throw when the value is absent, so the read is
                // sure to fall back to "".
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
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kolumny.xml"), sciezka, true);

            // As the program does: read the file, change the chosen column, rewrite the whole file.
            KolekcjaKolumn kolKol = Serializer.DeserializeXMLFileToObject<KolekcjaKolumn>(sciezka);
            // Column 2 stands at index 2 - 1, the same N - 1 rule the file uses.
            Kolumna kolumna = kolKol.LstKolumna[2 - 1];
            Assert.Equal(new[] { "5", "12", "7.5", "3,25", "100", "0.5", "jabłko", "gruszka" }, kolumna.LstFiltrStringiAll);
            Assert.Equal(new[] { "5", "12", "3,25", "jabłko" }, kolumna.LstFiltrStringiPoFiltrowaniu);
            kolumna.LstFiltrStringiPoFiltrowaniu = new ObservableCollection<string> { "jabłko" };
            kolumna.SFiltrLiczOperator1 = "większe niż";
            kolumna.SFiltrLiczWartosc1 = "2";
            kolumna.BFiltrLiczCzyAND = false;
            kolumna.SFiltrSlowny = "ł";
            kolumna.BCzyFiltr = true;
            Serializer.SerializeObjectToXMLFile(kolKol, sciezka);

            // A fresh read shows what reached the file, not the object still in memory.
            Kolumna odczytana = Serializer.DeserializeXMLFileToObject<KolekcjaKolumn>(sciezka).LstKolumna[1];
            File.Delete(sciezka);
            Assert.Equal(new[] { "5", "12", "7.5", "3,25", "100", "0.5", "jabłko", "gruszka" }, odczytana.LstFiltrStringiAll);
            Assert.Equal(new[] { "jabłko" }, odczytana.LstFiltrStringiPoFiltrowaniu);
            Assert.Equal("większe niż", odczytana.SFiltrLiczOperator1);
            Assert.Equal("2", odczytana.SFiltrLiczWartosc1);
            // Left unset, a null string gets no element and reads back as null.
            Assert.Null(odczytana.SFiltrLiczWartosc2);
            Assert.False(odczytana.BFiltrLiczCzyAND);
            Assert.Equal("ł", odczytana.SFiltrSlowny);
            Assert.True(odczytana.BCzyFiltr);
        }
    }
}
