/*
 * Holds a numeric filter over a list of strings: two conditions, each made of an operator text and
 * a value, joined by AND or OR. ListaWartosciIN keeps only the entries that parse as numbers.
 * Every setter of a value, operator, input list or AND/OR flag rebuilds ListaWartosciOUT, the
 * entries that meet the conditions. Ustaw_ListaWartosciOUT tests each entry through CzyPrawda,
 * which compares decimals.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Filtrowanie
{
    public class FiltLiczbDane : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string name = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private ObservableCollection<string> _theListOperator;
        public ObservableCollection<string> TheListOperator { get => _theListOperator; set { _theListOperator = value; OnPropertyChanged("TheListOperator"); } }
        private string _sWartosc1;
        public string SWartosc1 { get => _sWartosc1; set { _sWartosc1 = value; OnPropertyChanged("SWartosc1"); Ustaw_ListaWartosciOUT(); } }

        private string _sWartosc2;
        public string SWartosc2 { get => _sWartosc2; set { _sWartosc2 = value; OnPropertyChanged("SWartosc2"); Ustaw_ListaWartosciOUT(); } }
        private ObservableCollection<string> _listaWartosciIN;
        public ObservableCollection<string> ListaWartosciIN { get => _listaWartosciIN; set { _listaWartosciIN = value; OnPropertyChanged("ListaWartosciIN"); Ustaw_ListaWartosciOUT(); } }
        private ObservableCollection<string> _listaWartosciOUT;
        /// <summary>
        /// This is read-only. Each rebuild replaces it with a new collection and raises no
        /// PropertyChanged, so callers must read the property again to see current results.
        /// </summary>
        public ObservableCollection<string> ListaWartosciOUT { get => _listaWartosciOUT; }
        private string _sOperator1;
        public string SOperator1 { get => _sOperator1; set { _sOperator1 = value; OnPropertyChanged("SOperator1"); Ustaw_ListaWartosciOUT(); } }
        /// <summary>
        /// Writes the backing field directly, so no PropertyChanged is raised for SWartosc1, then
        /// rebuilds the output. ZmianaTekstuWCB2 does the same for SWartosc2.
        /// </summary>
        internal void ZmianaTekstuWCB1(string str1)
        {
            _sWartosc1 = str1;
            Ustaw_ListaWartosciOUT();
        }

        private string _sOperator2;
        public string SOperator2 { get => _sOperator2; set { _sOperator2 = value; OnPropertyChanged("SOperator2"); Ustaw_ListaWartosciOUT(); } }

        internal void ZmianaTekstuWCB2(string str2)
        {
            _sWartosc2 = str2;
            Ustaw_ListaWartosciOUT();
        }
        private bool _czyAND;
        /// <summary>
        /// CzyAND and CzyOR stay opposite: setting one writes the other's field, but only the
        /// property that was set raises PropertyChanged.
        /// </summary>
        public bool CzyAND { get => _czyAND; set { _czyAND = value; _czyOR = !_czyAND; OnPropertyChanged("CzyAND"); Ustaw_ListaWartosciOUT(); } }
        private bool _czyOR;
        public bool CzyOR { get => _czyOR; set { _czyOR = value; _czyAND = !_czyOR; OnPropertyChanged("CzyOR"); Ustaw_ListaWartosciOUT(); } }

        public FiltLiczbDane(ObservableCollection<string> lstString)
        {
            // This must come first, because each setter below rebuilds the output by iterating
            // ListaWartosciIN, which would otherwise still be null.
            ListaWartosciIN = DajListeLiczb(lstString);
            SWartosc1 = "";
            SWartosc2 = "";
            _theListOperator = new ObservableCollection<string>();
            // AND is the default joining, and CzyOR becomes false. The texts added below are the
            // operators CzyPrawda recognizes; an empty entry means no condition.
            CzyAND = true;
            TheListOperator.Add("");
            TheListOperator.Add("równe");
            TheListOperator.Add("różne od");
            TheListOperator.Add("większe niż");
            TheListOperator.Add("większe lub równe niż");
            TheListOperator.Add("mniejsze niż");
            TheListOperator.Add("mniejsz lub równe niż");
        }

        private ObservableCollection<string> DajListeLiczb(ObservableCollection<string> lst)
        {
            
            ObservableCollection<string> lstTmp = new ObservableCollection<string>();
            foreach (string str in lst)
            {
                // Keeps the original string, not the parsed number. Text accepted only by double
                // or float, such as "1e3", stays in the list, but CzyPrawda parses only decimal,
                // so such entries never meet a condition.
                if (decimal.TryParse(str, out decimal decTmp) ||
                    double.TryParse(str, out double doubleTmp) || 
                    float.TryParse(str, out float floatTmp) ||
                    int.TryParse(str, out int intTmp) ||
                    short.TryParse(str, out short shortTmp))//rozmaite liczby teoretycznie sa liczbami w sumie
                    lstTmp.Add(str);
                else if (decimal.TryParse(str.Replace(".", ","), out decimal decTmp2) ||
                    double.TryParse(str.Replace(".", ","), out double doubleTmp2) ||
                    float.TryParse(str.Replace(".", ","), out float floatTmp2) ||
                    int.TryParse(str.Replace(".", ","), out int intTmp2) ||
                    short.TryParse(str.Replace(".", ","), out short shortTmp2))
                    lstTmp.Add(str);


            }

            return lstTmp;
        }

        private bool CzyPrawda(string sLiczba, string sOperator, string sWartoscKryterium)
        {
            // Any null argument gives false. So does text that parses as decimal neither directly
            // nor with '.' replaced by ','.
            if (sLiczba != null && sOperator != null && sWartoscKryterium != null)
            {
                if ((decimal.TryParse(sLiczba, out decimal decLiczba) || decimal.TryParse(sLiczba.Replace(".", ","), out decLiczba)) &&
                    (decimal.TryParse(sWartoscKryterium, out decimal decKryterium) || decimal.TryParse(sWartoscKryterium.Replace(".", ","), out decKryterium)))
                {
                    // The operator text picks the comparison, with the entry on the left. For
                    // example, entry "12" with the "większe niż" case and criterion "10" gives 12
                    // > 10, which is true. An empty or unknown operator reaches default and
                    // returns false.
                    switch (sOperator)
                    {
                        case "równe":
                            if (decLiczba == decKryterium)
                                return true;
                            break;
                        case "różne od":
                            if (decLiczba != decKryterium)
                                return true;
                            break;
                        case "większe niż":
                            if (decLiczba > decKryterium)
                                return true;
                            break;
                        case "większe lub równe niż":
                            if (decLiczba >= decKryterium)
                                return true;
                            break;
                        case "mniejsze niż":
                            if (decLiczba < decKryterium)
                                return true;
                            break;
                        case "mniejsz lub równe niż":
                            if (decLiczba <= decKryterium)
                                return true;
                            break;
                        default:
                            break;
                    }
                }
            }
            return false;
        }

        private void Ustaw_ListaWartosciOUT()
        {
            // A fresh collection on every call, so results follow the input order and earlier
            // results are dropped.
            _listaWartosciOUT = new ObservableCollection<string>();
            foreach (string str in ListaWartosciIN)
            {
                bool bPrawda = false;
                // Both conditions apply only when both operators and both values are non-empty;
                // null passes these checks but then fails in CzyPrawda. For entries 5, 15 and 25,
                // with greater than 10 first and less than 20 second, AND keeps 15 and OR keeps
                // all three.
                if (_sOperator1 != "" && _sOperator2 != "" && _sWartosc1 != "" && _sWartosc2 != "")
                {
                    if (_czyAND)
                        bPrawda = CzyPrawda(str, _sOperator1, _sWartosc1) && CzyPrawda(str, _sOperator2, _sWartosc2);
                    else
                        bPrawda = CzyPrawda(str, _sOperator1, _sWartosc1) || CzyPrawda(str, _sOperator2, _sWartosc2);
                }
                else
                {
                    // Otherwise only the first condition counts. If it is incomplete, even when
                    // the second one is filled, no entry passes.
                    if (_sOperator1 != "" && _sWartosc1 != "")
                        bPrawda = CzyPrawda(str, _sOperator1, _sWartosc1);
                }

                if (bPrawda)
                {
                    _listaWartosciOUT.Add(str);
                }
            }
        }

        

    }

}
