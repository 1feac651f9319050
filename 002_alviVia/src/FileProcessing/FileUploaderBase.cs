/*
 * Tracks the copy of one file to a target folder and exposes its progress and state flags for data
 * binding. Initialize sets the file. CopyAsync resets the flags, creates a cancellation source,
 * and runs the subclass's OnCopy on a thread-pool thread. It then maps the result or exception
 * onto IsCopied, IsFailed, IsCanceled and StatusText. CancelUpload cancels the current source,
 * which OnCopy can observe through CancellationSource. Property change events are raised from
 * whichever thread sets a property, including the copy worker.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Telerik.Windows.Controls;
using daltebex.Helpers.Data;

namespace alviVia.FileProcessing
{
    public abstract class FileUploaderBase : INotifyPropertyChanged
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        private long _CopiedBytes;

        private bool _IsCopied;

        private bool _IsCopying;

        private bool _IsCanceled;

        private bool _IsFailed;

        private DelegateCommand _CancelUploadCommand;

        private string _StatusText;

        /// <summary>
        /// Does the actual copy on a thread-pool thread, and returning true means success. It can
        /// watch CancellationSource.Token and throw OperationCanceledException to end the attempt
        /// as canceled, and it can set CopiedBytes to report progress.
        /// </summary>
        protected abstract bool OnCopy();

        public IFile File { get; protected set; }

        public FileUploaderBase()
        {
        }

        public virtual FileUploaderBase Initialize(IFile file)
        {
            File = file;
            return this;
        }

        public bool IsExisted { get { return File.IsExist; } }

        /// <summary>
        /// Reads the disk on every call, and setting CopiedBytes also triggers a read.
        /// </summary>
        public long FileSize
        {
            get
            {
                if (IsExisted)
                {
                    if (File is FileZip)
                    {
                        return new FileInfo(File.Path).Length;
                    }

                    // Any other file counts together with all its siblings, matched by the name up
                    // to its first dot plus .*; for example, a.b.hdr sums every a.* in its folder.
                    long fileSize = 0;
                    foreach (var fileName in Directory.GetFiles(
                        Path.GetDirectoryName(File.Path),
                        File.FileName.Split('.')[0] + ".*"))
                    {
                        fileSize += new FileInfo(fileName).Length;
                    }
                    return fileSize;
                }

                // -1 marks a missing file, and CopiedBytes is clamped down to this value as well.
                return -1;
            }
        }

        public long CopiedBytes
        {
            get { return _CopiedBytes; }
            protected set
            {
                // Clamped to the range 0 to FileSize; for example, 300 with a 200-byte file stores
                // 200, and -5 stores 0.
                _CopiedBytes = Math.Min(Math.Max(value, 0), FileSize);
                OnPropertyChanged("CopiedBytes");
                OnPropertyChanged("CopiedPercents");
            }
        }

        public int CopiedPercents
        {
            get
            {
                // Clamped to 0..100. For example, 50 of 200 bytes gives 25; an empty upload gives 0.
                long fileSize = FileSize;
                if (fileSize == 0)
                    return 0;
                return Math.Min(Math.Max((int)((CopiedBytes * 100) / fileSize), 0), 100);
            }
        }

        public bool IsCopied
        {
            get
            {
                return this._IsCopied;
            }
            set
            {
                this._IsCopied = value;
                this.OnPropertyChanged("IsCopied");
                // IsNew is derived from the four state flags, so each of their setters also
                // announces IsNew.
                this.OnPropertyChanged("IsNew");
            }
        }
        public bool IsCopying
        {
            get
            {
                return this._IsCopying;
            }
            set
            {
                this._IsCopying = value;
                this.OnPropertyChanged("IsCopying");
                this.OnPropertyChanged("IsNew");
            }
        }

        public bool IsCanceled
        {
            get
            {
                return this._IsCanceled;
            }
            set
            {
                this._IsCanceled = value;
                this.OnPropertyChanged("IsCanceled");
                this.OnPropertyChanged("IsNew");
            }
        }
        public bool IsFailed
        {
            get
            {
                return this._IsFailed;
            }
            set
            {
                this._IsFailed = value;
                this.OnPropertyChanged("IsFailed");
                this.OnPropertyChanged("IsNew");
            }
        }

        /// <summary>
        /// True only while none of the four flags is set, as for an uploader that has been listed
        /// but never started.
        /// </summary>
        public bool IsNew
        {
            get
            {
                return !IsCanceled && !IsCopied && !IsCopying && !IsFailed;
            }
        }
        public string TargetFolder { get; set; }

        public DelegateCommand CancelUploadCommand
        {
            get
            {
                if (_CancelUploadCommand == null)
                {
                    _CancelUploadCommand = new DelegateCommand(p => CancelUpload());
                }

                return _CancelUploadCommand;
            }
        }

        /// <summary>
        /// Created fresh by each CopyAsync and cleared after OnCopy returns, so a cancel after a
        /// successful copy has no effect.
        /// </summary>
        protected CancellationTokenSource CancellationSource { get; private set; }

        public string StatusText
        {
            get { return _StatusText; }
            set { _StatusText = value; OnPropertyChanged("StatusText"); }
        }

        public async Task<bool> CopyAsync(string targetFolder)
        {
            // A second call while a copy is running returns false at once instead of waiting for
            // the first.
            if (IsCopying)
            {
                return false;
            }

            TargetFolder = targetFolder;

            // Flags are reset on the caller's thread before the worker starts, so bindings show
            // the new attempt and IsCopying is already true for any later call.
            IsCanceled = false;
            IsCopied = false;
            IsCopying = true;
            IsFailed = false;
            CopiedBytes = 0;
            CancellationSource = new CancellationTokenSource();
            StatusText = "Copying...";

            return await Task.Run(() =>
            {
                var result = false;
                try
                {
                    // A cancel that arrives before the worker starts ends the attempt without
                    // calling OnCopy.
                    CancellationSource.Token.ThrowIfCancellationRequested();
                    result = OnCopy();
                    CancellationSource = null;
                    // A copy that returns false did not succeed.
                    IsFailed = !result;
                    StatusText = result ? "Successful" : "Failed";
                }
                catch (OperationCanceledException)
                {
                    IsCanceled = true;
                    // Progress is filled to FileSize, so a canceled or failed copy of a 200-byte
                    // file shows 200 of 200 bytes, or 100 percent.
                    CopiedBytes = FileSize;
                    StatusText = "Canceled";
                    logger.Debug($"[CopyAsync] for file {File.FileName} has canceled");
                }
                catch(Exception exp)
                {
                    IsFailed = true;
                    CopiedBytes = FileSize;
                    StatusText = "Failed";
                    logger.DebugException($"[CopyAsync] for file {File.FileName} has failed", exp);
                }
                finally
                {                    
                    // IsCopied mirrors the result in every case. IsCopying is cleared last, so
                    // once it reads false, the other flags already hold this attempt's outcome.
                    IsCopied = result;
                    IsCopying = false;
                }

                return result;
            });
        }

        public void CancelUpload()
        {
            // Read once, as the worker may clear it at any moment.
            var cancellationSource = CancellationSource;
            if (cancellationSource != null)
            {
                cancellationSource.Cancel();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised on the calling thread, which during a copy is the worker thread.
        /// </summary>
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
