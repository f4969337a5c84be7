/*
 * Supplies a WPF value converter that maps a bool to Visible or Collapsed and back, with an
 * optional string parameter that inverts the mapping. It also defines a notifying row type holding
 * a text, a number and a checked state for checkbox lists.
 */
using System.Windows.Data;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Filtrowanie
{
    public class BoolToVisibConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)        
        {
            // Anything other than a bool or nullable bool, including null, counts as false.
            bool bValue = false;
            if (value is bool)
                bValue = (bool)value;
            else if (value is Boolean?)
                bValue = ((Boolean?)value).GetValueOrDefault();
            if (parameter != null)
            {
                // The parameter must be a string that Boolean.Parse accepts. "True" inverts the
                // result, so a value of true with "True" gives Collapsed.
                if (Boolean.Parse((string)parameter))
                    bValue = !bValue;
            }
            if (bValue)
                return Visibility.Visible;
            else
                return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only Visible maps to true. Hidden, Collapsed and non-Visibility values give false
            // before the optional inversion.
            bool result = (value is Visibility && (Visibility)value == Visibility.Visible);
            if (parameter != null)
            {
                if (Boolean.Parse(parameter.ToString()))
                    result = !result;
            }
            return result;
        }
    }

    public class BoolStringClass : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter below calls this on each assignment, even when the value is unchanged.
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string name = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }

        public string TheText { get => _theText; set { _theText = value; OnPropertyChanged("TheText"); } }
        private string _theText;

        public int TheValue { get => _theValue; set { _theValue = value; OnPropertyChanged("TheValue"); } }
        private int _theValue;

        public bool IsChecked { get => _isChecked; set { _isChecked = value; OnPropertyChanged("IsChecked"); } }
        private bool _isChecked;
    }

}
