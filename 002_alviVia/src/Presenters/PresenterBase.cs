/*
 * Base for presenters that each own one WPF control. The first read of View resolves the control
 * from the IoC container, sets this presenter as its DataContext, runs the OnViewInitialize hook,
 * and raises change notification. Later reads return that same instance unless a subclass replaces
 * it through the protected setter.
 */
using System.ComponentModel;
using System.Windows.Controls;

namespace alviVia.Presenters
{
    public abstract class PresenterBase<T> : INotifyPropertyChanged where T : Control
    {
        protected T _View;

        public T View
        {
            get
            {
                if (_View == null)
                {
                    _View = IocContainer.Get<T>();
                    _View.DataContext = this;
                    // Runs after DataContext is set, so the hook sees a view already bound to this
                    // presenter.
                    OnViewInitialize();
                    OnPropertyChanged("View");
                }
                return _View;
            }
            protected set
            {
                _View = value;
                OnPropertyChanged("View");
            }
        }

        protected virtual void OnViewInitialize()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers nothing is raised, which avoids invoking a null delegate.
            if (PropertyChanged == null) return;

            var args = new PropertyChangedEventArgs(propertyName);
            PropertyChanged(this, args);
        }
    }
}
