using System.ComponentModel;
using System.Windows;

namespace alviVia.Presenters
{
    /// <summary>
    /// A presenter for a window. With IsHiddingInsteadClosing set, closing the window only hides
    /// it, until CloseForced closes it for good.
    /// </summary>
    public abstract class WindowPresenterBase<T> : PresenterBase<T> where T : Window
    {
        private bool _IsCloseForced;

        public bool IsHiddingInsteadClosing { get; set; }

        protected override void OnViewInitialize()
        {
            View.Closing += View_Closing;
        }

        private void View_Closing(object sender, CancelEventArgs e)
        {
            if (IsHiddingInsteadClosing && !_IsCloseForced)
            {
                e.Cancel = true;
                View.Hide();
            }
        }

        public void Show()
        {
            View.Show();
            View.Activate();
        }

        public virtual void CloseForced()
        {
            _IsCloseForced = true;
            if (_View != null)
            {
                _View.Close();
            }
        }
    }
}
