/*
 * Main window for choosing which entries of one data column stay selected. It loads the column
 * through ObiektOdczytuDanychIZapisuWynikow and builds a checkbox row per entry behind a
 * select-all row. It then shows the subset picked by a case-insensitive text filter and by the
 * numeric filter in FiLicz, which a FiltrLiczb dialog edits. OK writes the displayed checked rows
 * back through the loader, and closing the window shuts the application down.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using DaneKolDoZestBlok;

namespace Filtrowanie
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        //Wewnetrzne
        private ObiektOdczytuDanychIZapisuWynikow DDDane;
        private System.Collections.ObjectModel.ObservableCollection<string> lstString;
        public System.Collections.ObjectModel.ObservableCollection<string> lstStringPoFiltrowaniu;

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string name = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private ObservableCollection<BoolStringClass> _theBoolStringList;
        public ObservableCollection<BoolStringClass> TheBoolStringList { get => _theBoolStringList; set { _theBoolStringList = value; OnPropertyChanged("TheBoolStringList"); } }
        private FiltLiczbDane FiLicz;
        public FiltrLiczb oknoFiltrLiczb;
        private ObservableCollection<BoolStringClass> _theListWyswietlana;
        public ObservableCollection<BoolStringClass> TheListWyswietlana { get => _theListWyswietlana; set { _theListWyswietlana = value; OnPropertyChanged("TheListWyswietlana"); } }
        private string _filtrSlowny;
        /// <summary>
        /// Each assignment sets CzyFiltrSlowny (non-empty text means on) and redisplays the list,
        /// so TheBoolStringList and TheListWyswietlana must already exist.
        /// </summary>
        public string FiltrSlowny { get => _filtrSlowny; set { _filtrSlowny = value; OnPropertyChanged("FiltrSlowny"); CzyFiltrSlowny = _filtrSlowny != "" ? true : false; DajlistaWpisowWyswietlanaWgFiltrow(); } }
        private bool _czyFiltrSlowny;
        public bool CzyFiltrSlowny { get => _czyFiltrSlowny; set { _czyFiltrSlowny = value; OnPropertyChanged("CzyFiltrSlowny"); } }
        private bool _czyFiltrLiczb;
        public bool CzyFiltrLiczb { get => _czyFiltrLiczb; set { _czyFiltrLiczb = value; OnPropertyChanged("CzyFiltrLiczb"); } }
        public MainWindow()
        {
            DDDane = new ObiektOdczytuDanychIZapisuWynikow();

            // These fields refer to the loader's own objects, so the FiLicz edited in the dialog
            // is the same instance ZapiszWynikiDoPliku reads when saving.
            lstString = DDDane.lstString;
            lstStringPoFiltrowaniu = DDDane.lstStringPoFiltrowaniu;
            FiLicz = DDDane.FiLicz;

            CzyFiltrSlowny = DDDane.stringFiltrSlowny == "" ? false : true;
            // The numeric filter counts as on only when both the first operator and the first
            // value are non-empty, the same first condition FiltLiczbDane requires.
            CzyFiltrLiczb = FiLicz.SOperator1 == "" || FiLicz.SWartosc1 == "" ? false : true;

            InitializeComponent();
            Left = Rejestry.CzytajOKNOLeftWRejestrach();
            Top = Rejestry.CzytajOKNOTopWRejestrach();
            // Rows are built before FiltrSlowny is assigned, because that setter immediately
            // filters TheBoolStringList into TheListWyswietlana.
            CreateCheckBoxList(lstString, lstStringPoFiltrowaniu);
            FiltrSlowny = DDDane.stringFiltrSlowny;
        }

        /// <summary>
        /// Rebuilds TheListWyswietlana in place with Clear and Add, so the bound collection
        /// instance stays the same. Row 0 of TheBoolStringList is the select-all row, kept in front
        /// of the displayed entries.
        /// </summary>
        private void DajlistaWpisowWyswietlanaWgFiltrow()
        {
            ObservableCollection<string> listLicz = FiLicz.ListaWartosciOUT;
            ObservableCollection<BoolStringClass> TheListWyswietlanaTmp = new ObservableCollection<BoolStringClass>();


            // With no filter every row is shown. A list holding only the select-all row, meaning
            // the column has no entries, is emptied.
            if (!_czyFiltrLiczb && !_czyFiltrSlowny)//bez fitracji, wyswietlić wszystko, 
            {
                TheListWyswietlana.Clear();
                foreach (BoolStringClass bwc in TheBoolStringList)//bwc- bool wpis checked
                {
                    TheListWyswietlana.Add(bwc);
                }
                if (TheListWyswietlana.Count == 1)
                    TheListWyswietlana.Clear();
                return;
            }




            if (_czyFiltrSlowny)
            {
                TheListWyswietlanaTmp.Add(TheBoolStringList[0]);
                for (int i = 1; i < _theBoolStringList.Count; i++)
                {
                    BoolStringClass bwc = _theBoolStringList[i];
                    string sWpis = bwc.TheText;
                    if (sWpis.ToLower().Contains(_filtrSlowny.ToLower()))
                    {
                        TheListWyswietlanaTmp.Add(bwc);
                    }
                }
            }

            //Wyczyszczenie TheListWyswietlana
            TheListWyswietlana.Clear();
            foreach (BoolStringClass bwc in TheListWyswietlanaTmp)
            {
                TheListWyswietlana.Add(bwc);
            }
            // When the text filter is off the temporary list is empty, so only the select-all row
            // is put back before numeric matches are appended.
            if (TheListWyswietlana.Count == 0)
                TheListWyswietlana.Add(TheBoolStringList[0]);


            // Numeric matches are added after the text matches, so with both filters on the result
            // is their union. Entries "10", "20" and "abc", with text "a" and numeric greater than
            // 15, give the select-all row, "abc" and "20".
            if (listLicz != null)
            {
                for (int i = 1; i < _theBoolStringList.Count; i++)
                {
                    BoolStringClass bwc = _theBoolStringList[i];
                    string sWpis = bwc.TheText;
                    foreach (string szWpis in listLicz)
                    {
                        if (sWpis == szWpis)
                        {
                            // Skips a row whose text is already displayed, so an entry kept by the
                            // text filter, or an earlier row with equal text, is not added twice.
                            bool bJestjuzNaLiscie = false;
                            foreach(BoolStringClass bscInWyswietlania in TheListWyswietlana)
                            {
                                if (bscInWyswietlania.TheText == sWpis)
                                {
                                    bJestjuzNaLiscie = true;
                                    break;
                                }
                            }
                            if (!bJestjuzNaLiscie)
                                TheListWyswietlana.Add(bwc);
                            break;
                        }
                    }
                }
            }

            // If only the select-all row survived, the list is cleared so no lone select-all box
            // is shown.
            if (TheListWyswietlana.Count == 1)
                TheListWyswietlana.Clear();
        }

        public void CreateCheckBoxList(
            ObservableCollection<string> lstString, ObservableCollection<string> lstStringPoFiltr)
        {

            TheBoolStringList = new ObservableCollection<BoolStringClass>();

            // The select-all row starts checked only when both lists have the same count.
            bool bAllWpisSaChecked = lstString.Count == lstStringPoFiltr.Count;
            TheBoolStringList.Add(new BoolStringClass { TheText = "(zaznacz/odznacz wszystkie)", TheValue = 1, IsChecked = bAllWpisSaChecked });
            int iValue = 2;
            foreach (string wpis in lstString)
            {
                bool bIsChecked = lstStringPoFiltr.Contains(wpis);
                TheBoolStringList.Add(new BoolStringClass { TheText = wpis, TheValue = iValue, IsChecked = bIsChecked });
                iValue++;
            }
            if (TheListWyswietlana == null) TheListWyswietlana = new ObservableCollection<BoolStringClass>();
            foreach (BoolStringClass wpis in TheBoolStringList)
            {
                TheListWyswietlana.Add(wpis);
            }
            this.DataContext = this;
        }

        private void CheckBoxZone_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // Only the row with Tag 1, the select-all row in this numbering, copies its state to
            // every row, itself included. Tag must hold a boxed int, or the cast throws.
            if ((int)cb.Tag == 1)
            {
                foreach (BoolStringClass wpis in TheBoolStringList)
                {
                    wpis.IsChecked = cb.IsChecked.Value;
                }
                // Assigning the property to itself raises PropertyChanged for TheBoolStringList
                // through its setter.
                TheBoolStringList = TheBoolStringList;
            }
        }

        private void CheckBoxZone_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            if ((int)cb.Tag == 1)
            {
                foreach (BoolStringClass wpis in TheBoolStringList)
                {
                    wpis.IsChecked = cb.IsChecked.Value;
                }
                TheBoolStringList = TheBoolStringList;
            }
        }

        private void bOK_Click(object sender, RoutedEventArgs e)
        {
            DDDane.stringFiltrSlowny = FiltrSlowny;
            // Only rows that are both displayed and checked are saved; checked rows hidden by a
            // filter are dropped.
            DDDane.ZapiszWynikiDoPliku(TheListWyswietlana);  
            Close();
        }

        private void bAnuluj_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void bFiltrLiczb_Click(object sender, RoutedEventArgs e)
        {
            oknoFiltrLiczb = new FiltrLiczb(lstString, FiLicz);

            Button button = (Button)sender;
            //dalsze czynnos maja ustawic filtrLiczb okno przed przyciskiem filtrliczb w mainwindow
            Point point = button.PointToScreen(new Point(0,0));
            oknoFiltrLiczb.Left = point.X;
            oknoFiltrLiczb.Top = point.Y;

            oknoFiltrLiczb.ShowDialog();

            // ShowDialog returns only after the dialog closes, so the flag and the displayed list
            // are recomputed from what FiLicz holds now.
            CzyFiltrLiczb = FiLicz.SOperator1 == "" || FiLicz.SWartosc1 == "" ? false : true;

            DajlistaWpisowWyswietlanaWgFiltrow();
        }

        private void bCzyscFiltrSlowny_Click(object sender, RoutedEventArgs e)
        {
            FiltrSlowny= "";
            CzyFiltrSlowny = false;
        }

        private void bCzyscFiltrLiczb_Click(object sender, RoutedEventArgs e)
        {
            FiLicz.SOperator1 = "";
            FiLicz.SWartosc1 = "";
            FiLicz.SOperator2 = "";
            FiLicz.SWartosc2 = "";
            // The flag is cleared before redisplaying, because DajlistaWpisowWyswietlanaWgFiltrow
            // chooses its path from it. Each setter above has already rebuilt the numeric output,
            // which is now empty.
            CzyFiltrLiczb = false;

            DajlistaWpisowWyswietlanaWgFiltrow();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            Application.Current.Shutdown();
        }
    }






}
