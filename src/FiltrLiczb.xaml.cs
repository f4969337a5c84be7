/*
 * Code-behind of a dialog that edits a FiltLiczbDane shared with its caller. That object is the
 * DataContext, and the two combo boxes start from its saved values. Each key release pushes the
 * typed text into it, which rebuilds its output list at once. Both buttons only close the window:
 * edits are already in the shared object by then, so closing neither applies nor discards them.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Markup;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DaneKolDoZestBlok;
namespace Filtrowanie
{
    public partial class FiltrLiczb : Window, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string name = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        private ObservableCollection<string> _lstStringIn;
        public ObservableCollection<string> LstString { get => _lstStringIn; set { _lstStringIn = value; OnPropertyChanged("LstString"); } }
        private ObservableCollection<string> _lstStringOut;
        public ObservableCollection<string> LstStringOut { get => _lstStringOut; set { _lstStringOut = value; OnPropertyChanged("LstStringOut"); } }
        public bool CzyFiltrLiczbJestUstawiony { get; internal set; }
        public FiltLiczbDane FiLicz;

        public FiltrLiczb()
        {
            InitializeComponent();
        }

        public FiltrLiczb(ObservableCollection<string> lstString, FiltLiczbDane fiLicz)
        {
            FiLicz = fiLicz;
            // Set before InitializeComponent, so the controls created there get FiLicz as their
            // DataContext from the start.
            this.DataContext = FiLicz;
            InitializeComponent();
            cbWartosc1.Text = fiLicz.SWartosc1;
            cbWartosc2.Text = fiLicz.SWartosc2;
        }

        private void bOK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void bAnuluj_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Needs FiLicz, which only the two-argument constructor sets. ZmianaTekstuWCB1 stores the
        /// text without raising PropertyChanged.
        /// </summary>
        private void cbWartosc1_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            FiLicz.ZmianaTekstuWCB1(cb.Text);
        }

        private void cbWartosc2_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            FiLicz.ZmianaTekstuWCB2(cb.Text);
        }
    }
}
