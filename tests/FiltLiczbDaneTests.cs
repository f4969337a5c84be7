/*
 * Tests FiltLiczbDane from outside. It is built from a fixed list of strings and given one or two
 * comparison conditions through its properties. ListaWartosciOUT must then hold, in input order,
 * only the entries that read as numbers and meet those conditions.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading;
using Filtrowanie;
using Xunit;

namespace Filtrowanie.Tests
{
    public class FiltLiczbDaneTests
    {
        private static FiltLiczbDane NowyFiltr()
        {
            // Under pl-PL the comma is the decimal separator, so expecting "3.5" to pass as well
            // checks that a dot is accepted too.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            return new FiltLiczbDane(new ObservableCollection<string> { "1", "2,5", "3.5", "abc", "10", "x2" });
        }

        [Fact]
        public void JedenWarunekPomijaTekstIPrzyjmujeKropkeIPrzecinek()
        {
            FiltLiczbDane filtr = NowyFiltr();
            filtr.SOperator1 = "większe niż";
            filtr.SWartosc1 = "2";

            Assert.Equal(new[] { "2,5", "3.5", "10" }, filtr.ListaWartosciOUT);
        }

        [Theory]
        [InlineData(true, "większe niż", "2", "mniejsze niż", "10", new[] { "2,5", "3.5" })]
        [InlineData(false, "mniejsze niż", "2", "większe lub równe niż", "10", new[] { "1", "10" })]
        public void DwaWarunkiOrazLub(bool czyAnd, string operator1, string wartosc1, string operator2, string wartosc2, string[] oczekiwane)
        {
            FiltLiczbDane filtr = NowyFiltr();
            filtr.CzyAND = czyAnd;
            filtr.SOperator1 = operator1;
            filtr.SWartosc1 = wartosc1;
            filtr.SOperator2 = operator2;
            filtr.SWartosc2 = wartosc2;

            Assert.Equal(oczekiwane, filtr.ListaWartosciOUT);
        }

        [Fact]
        public void DrugiWarunekPominietyGdyBrakWartosci()
        {
            FiltLiczbDane filtr = NowyFiltr();
            filtr.CzyAND = true;
            filtr.SOperator1 = "mniejsz lub równe niż";
            filtr.SWartosc1 = "2,5";
            // No SWartosc2 is set, so despite CzyAND the result is that of the first condition
            // alone: 1 and 2,5, the values up to 2,5.
            filtr.SOperator2 = "większe niż";

            Assert.Equal(new[] { "1", "2,5" }, filtr.ListaWartosciOUT);
        }
    }
}
