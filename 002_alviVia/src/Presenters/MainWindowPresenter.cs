/*
 * Creates one FileUploadManager per presenter, aimed at the MdsmConfiguration named by the
 * ConfigurationId setting. Once the view initializes, each file dropped on the window goes to that
 * manager as a FileZip or a FileHdr. A forced close shuts the manager down before the window
 * itself closes.
 */
using System;
using System.IO;
using System.Windows;
using alviVia.FileProcessing;
using alviVia.Helpers;
using alviVia.Properties;
using daltebex.Helpers.Data;

namespace alviVia.Presenters
{
    /// <summary>
    /// The main window: lists the uploads and turns each .zip or .hdr file dropped on the window
    /// into an upload to the configured target folder. Other files are ignored.
    /// </summary>
    public class MainWindowPresenter : WindowPresenterBase<MainWindow>
    {
        public MainWindowPresenter()
        {
            Manager = new FileUploadManager
            {
                TargetConfiguration = new MdsmConfiguration(Settings.Default.ConfigurationId)
            };
        }

        public FileUploadManager Manager { get; private set; }

        protected override void OnViewInitialize()
        {
            base.OnViewInitialize();
            // The base call runs first and attaches the Closing handler that hides the window
            // instead of closing it.
            View.Drop += View_Drop;
        }

        private void View_Drop(object sender, DragEventArgs e)
        {
            // The as cast gives null when the drop carries no file list, such as dragged text, and
            // the method then does nothing.
            var paths = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (paths == null) return;

            foreach (var path in paths)
            {
                var extension = Path.GetExtension(path);
                // The extension check ignores case, so FILE.ZIP and a.Hdr both count. Any other
                // extension, or none, is skipped without a message.
                if (string.Equals(extension, ".zip", StringComparison.OrdinalIgnoreCase))
                {
                    Manager.UploadFile(new FileZip(path));
                }
                else if (string.Equals(extension, ".hdr", StringComparison.OrdinalIgnoreCase))
                {
                    Manager.UploadFile(new FileHdr(path));
                }
            }
        }

        public override void CloseForced()
        {
            // Order matters here: cancel the uploads, then dispose the configuration they were
            // given, then let the base set its forced flag so Closing no longer only hides the
            // window.
            Manager.CancelAll();
            Manager.TargetConfiguration.Dispose();
            base.CloseForced();
        }
    }
}
