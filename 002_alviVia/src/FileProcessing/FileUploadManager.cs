/*
 * Keeps a bindable list of per-file uploaders and drives each one through a copy into the folder
 * of TargetConfiguration. UploadFile resolves an uploader from the IoC container, adds it to
 * Items, and then either parks it as ready or starts CopyAsync; Repeat restarts an uploader that
 * is already listed. Both copy paths end in PostCopied. When IsCopying is false, PostCopied
 * deletes the source files of a successful copy, and it then removes every successful item from
 * Items. TargetConfiguration must be set before any upload or repeat, because both read its
 * TargetFolder.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Telerik.Windows.Controls;
using daltebex.Helpers.Data;
using alviVia.Helpers;
using System.Windows;
using System.Threading;

namespace alviVia.FileProcessing
{
    public class FileUploadManager : INotifyPropertyChanged
    {
        protected static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        ObservableCollection<FileUploaderBase> _Items;
        MdsmConfiguration _TargetConfiguration;
        bool _IsCopying;
        private DelegateCommand _RepeatUploadCommand;

        public FileUploadManager()
        {
            // Starts as true, so PostCopied deletes no source files until something sets this to
            // false.
            IsCopying = true;
            // Limits the process-wide thread pool to 6 worker and 12 I/O completion threads, which
            // also affects every other thread-pool user in the process.
            ThreadPool.SetMaxThreads(6,12);
        }

        public ObservableCollection<FileUploaderBase> Items
        {
            get
            {
                if (_Items == null)
                {
                    _Items = new ObservableCollection<FileUploaderBase>();
                }

                return _Items;
            }
        }

        public MdsmConfiguration TargetConfiguration
        {
            get { return _TargetConfiguration; }
            set { _TargetConfiguration = value; OnPropertyChanged("TargetConfiguration"); }
        }

        public bool IsCopying
        {
            get { return _IsCopying; }
            set { _IsCopying = value; OnPropertyChanged("IsCopying"); }
        }

        public async void UploadFile(IFile file, bool isCanceled = false)
        {
            // Paths are compared case-insensitively. For example, C:\In\A.zip and c:\in\a.zip
            // count as the same file, and the second call returns without doing anything.
            var fileExist = Items.FirstOrDefault(p => p.File.Path.ToLower() == file.Path.ToLower());

            if (fileExist != null) return;

            // Initialize returns the uploader itself, so the resolved instance is configured and
            // captured in one step.
            var fileUploader = IocContainer.Get<FileUploaderBase>().Initialize(file);
            Items.Add(fileUploader);

            // A canceled file is listed with its target folder but is not copied; the repeat
            // command can start it later.
            if (isCanceled)
            {                
                fileUploader.TargetFolder = TargetConfiguration.TargetFolder;
                fileUploader.StatusText = "Ready for upload";
            }
            else
            {
                await fileUploader.CopyAsync(TargetConfiguration.TargetFolder)
                    .ContinueWith(task => {

                        if (task.IsFaulted)
                        {
                            logger.DebugException("[UploadFile] Failed", task.Exception);
                        }

                        PostCopied(fileUploader);

                    });
            }
        }
        
        /// <summary>
        /// Reads only the uploader's final flags, so it must run after CopyAsync has finished.
        /// </summary>
        private void PostCopied(FileUploaderBase fileUploader)
        {
            if (fileUploader.IsCopied && !IsCopying)
            {
                try
                {
                    // A zip is a single source file. A header file brings its siblings with it:
                    // for job.hdr, every job.* in the same folder is deleted if its lower-cased
                    // extension is in the MailDat list.
                    if (fileUploader.File is FileZip)
                    {
                        File.Delete(fileUploader.File.Path);
                    }
                    else if (fileUploader.File is FileHdr)
                    {
                        var sourceFolder = Path.GetDirectoryName(fileUploader.File.Path);
                        var fileName = Path.GetFileNameWithoutExtension(fileUploader.File.Path);
                        foreach (var filePath in Directory.GetFiles(sourceFolder, fileName + ".*", SearchOption.TopDirectoryOnly))
                        {
                            if (CoreConstants.MailDatFileExtensions.Extentions.Contains(Path.GetExtension(filePath).ToLowerInvariant()))
                            {
                                File.Delete(filePath);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed delete turns the success into a failure, so the check below keeps
                    // the item in Items and it shows the error.
                    logger.DebugException("Cannot remove source file", ex);
                    fileUploader.IsFailed = true;
                    fileUploader.IsCopied = false;
                    fileUploader.StatusText = "Cannot remove source file";
                }
            }

            if (fileUploader.IsCopied)
            {
                // The continuation may run off the UI thread, and a collection bound to the UI has
                // to be changed through the application dispatcher.
                Application.Current.Dispatcher.Invoke(() => Items.Remove(fileUploader));
            }
        }

        public DelegateCommand RepeatUploadCommand
        {
            get
            {
                if (_RepeatUploadCommand == null)
                {
                    _RepeatUploadCommand = new DelegateCommand(p => Repeat(p as FileUploaderBase));
                }

                return _RepeatUploadCommand;
            }
        }

        /// <summary>
        /// Unlike UploadFile, this does not log a faulted task before PostCopied.
        /// </summary>
        public async void Repeat(FileUploaderBase target)
        {
            if (!target.IsCopying)
            {
                await target.CopyAsync(TargetConfiguration.TargetFolder)
                    .ContinueWith(task => PostCopied(target));
            }
        }

        public void CancelUpload(IFile file)
        {
            // Matches by File reference, unlike the path comparison in UploadFile. A different
            // IFile object for the same path therefore cancels nothing.
            var fileExist = Items.FirstOrDefault(p => p.File == file);

            if (fileExist != null)
            {
                fileExist.CancelUpload();
            }
        }

        public void CancelAll()
        {
            // Signals every listed uploader; those without a live token source ignore it.
            foreach (var fileUploader in Items)
            {
                fileUploader.CancelUpload();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged == null)
            {
                return;
            }

            this.PropertyChanged(this,
                new PropertyChangedEventArgs(propertyName));
        }
    }
}
