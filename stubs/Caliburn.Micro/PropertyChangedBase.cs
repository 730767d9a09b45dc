// Stand-in for Caliburn.Micro's PropertyChangedBase (no Caliburn.Micro is served here):
// just what MainPageViewModel calls.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Caliburn.Micro
{
    public class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyOfPropertyChange<TProperty>(Expression<Func<TProperty>> property)
        {
            // Raises on the caller's thread, not Caliburn.Micro's UI thread.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(((MemberExpression)property.Body).Member.Name));
        }
    }
}
