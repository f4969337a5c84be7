using System;
using Microsoft.Win32;

namespace DaneKolDoZestBlok
{
    /// <summary>
    /// Reads the values that the calling program leaves under HKEY_CURRENT_USER\Software\Filtrowanie.
    /// A missing key or value reads as "" for the strings and as 0 for the window position.
    /// </summary>
    public static class Rejestry
    {
        private const string KluczFiltrowania = @"Software\Filtrowanie";

        public static string CzytajSciezkeDoPlikuWRejestrach()
        {
            return CzytajWartosc("SciezkaDoPliku", "").ToString();
        }

        public static string CzytajNAzweKolumnyWRejestrach()
        {
            return CzytajWartosc("NazwaKolumny", "").ToString();
        }

        public static double CzytajOKNOLeftWRejestrach()
        {
            return Convert.ToDouble(CzytajWartosc("OknoLeft", 0));
        }

        public static double CzytajOKNOTopWRejestrach()
        {
            return Convert.ToDouble(CzytajWartosc("OknoTop", 0));
        }

        private static object CzytajWartosc(string nazwa, object domyslna)
        {
            using (RegistryKey klucz = Registry.CurrentUser.OpenSubKey(KluczFiltrowania))
            {
                return klucz == null ? domyslna : klucz.GetValue(nazwa, domyslna);
            }
        }
    }
}
