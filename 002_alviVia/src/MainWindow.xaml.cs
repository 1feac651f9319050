/*
 * Code-behind for the main window: a drop overlay is shown while something is dragged over the
 * window and hidden when the drag leaves or is dropped. The close button closes the window.
 * Because the window is dragged by its body, moving it works without a title bar.
 */
using System.Windows;
using System.Windows.Input;
using NLog;
using alviVia.Presenters;

namespace alviVia
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void MainWindow_DragEnter(object sender, DragEventArgs e)
        {
            dropTargetGrid.Visibility = Visibility.Visible;
        }

        private void MainWindow_DragLeave(object sender, DragEventArgs e)
        {
            dropTargetGrid.Visibility = Visibility.Hidden;
        }

        private void MainWindow_Drop(object sender, DragEventArgs e)
        {
            dropTargetGrid.Visibility = Visibility.Hidden;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void mainWindow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only the left button starts a drag; DragMove must be called while that button is
            // pressed.
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }
    }
}
