/*
 * Tests FileUploader copies of FileZip and FileHdr sources into a target folder, along with their
 * status properties, cancellation, refusal of a second copy and cancellation through
 * FileUploadManager. Each test instance creates its own source and target temp folders and deletes
 * both in Dispose. WhenCopyStarts subscribes to PropertyChanged and fires an action the moment
 * StatusText becomes "Copying...". This lets the tests cancel or start another copy at a fixed
 * point inside CopyAsync instead of racing it with delays.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using alviVia.FileProcessing;
using daltebex.Helpers.Data;
using Xunit;

namespace daltebex.Tests
{
    public class UploadTests : IDisposable
    {
        readonly string source = Path.Combine(Path.GetTempPath(), "src" + Guid.NewGuid().ToString("N"));
        readonly string target = Path.Combine(Path.GetTempPath(), "dst" + Guid.NewGuid().ToString("N"));

        public UploadTests()
        {
            Directory.CreateDirectory(source);
            Directory.CreateDirectory(target);
        }

        public void Dispose()
        {
            Directory.Delete(source, true);
            Directory.Delete(target, true);
        }

        string Write(string name, int length)
        {
            string path = Path.Combine(source, name);
            // The bytes run 0..length-1 cast to byte, so they repeat every 256 and give content
            // that can be compared byte for byte.
            File.WriteAllBytes(path, Enumerable.Range(0, length).Select(i => (byte)i).ToArray());
            return path;
        }

        static FileUploaderBase Uploader(IFile file)
        {
            // The value returned by Initialize serves as the uploader for the test.
            return new FileUploader().Initialize(file);
        }

        /// <summary>
        /// Runs action once, when CopyAsync has set up its cancellation and before the copy is
        /// handed to the thread pool.
        /// </summary>
        static void WhenCopyStarts(FileUploaderBase uploader, Action action)
        {
            // The handler starts as null so that the lambda can refer to itself and unsubscribe.
            PropertyChangedEventHandler handler = null;
            handler = (sender, e) =>
            {
                if (e.PropertyName == "StatusText" && uploader.StatusText == "Copying...")
                {
                    // It unsubscribes before running the action, so the action fires once even
                    // when it starts another copy that sets "Copying..." again.
                    uploader.PropertyChanged -= handler;
                    action();
                }
            };
            uploader.PropertyChanged += handler;
        }

        [Fact]
        public async Task ZipIsCopied()
        {
            var uploader = Uploader(new FileZip(Write("mail.zip", 200000)));
            Assert.True(await uploader.CopyAsync(target));
            Assert.True(uploader.IsCopied);
            Assert.False(uploader.IsCopying);
            Assert.Equal(100, uploader.CopiedPercents);
            Assert.Equal("Successful", uploader.StatusText);
            Assert.Equal(File.ReadAllBytes(Path.Combine(source, "mail.zip")), File.ReadAllBytes(Path.Combine(target, "mail.zip")));
        }

        [Fact]
        public async Task HeaderSetIsCopiedWithoutForeignFiles()
        {
            var uploader = Uploader(new FileHdr(Write("job.hdr", 100)));
            Write("job.SEG", 300);
            Write("job.txt", 50);
            Write("other.seg", 10);

            // The expected 450 is job.hdr 100 + job.SEG 300 + job.txt 50. other.seg is left out
            // because its name stem differs.
            Assert.Equal(450, uploader.FileSize);
            Assert.True(await uploader.CopyAsync(target));
            // Only the .hdr and .SEG files are expected in the target. Ordinal order puts
            // "job.SEG" first because 'S' sorts before 'h'.
            Assert.Equal(new[] { "job.SEG", "job.hdr" }, Directory.GetFiles(target).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            // The expected 400 copied bytes leave out job.txt, even though FileSize counted it.
            Assert.Equal(400, uploader.CopiedBytes);
        }

        [Fact]
        public void FileSizeOfMissingAndZip()
        {
            // A missing source is expected to report -1. For a zip only the zip itself counts
            // (70), not the sibling a.txt.
            Assert.Equal(-1, Uploader(new FileZip(Path.Combine(source, "gone.zip"))).FileSize);
            Write("a.zip", 70);
            Write("a.txt", 5);
            Assert.Equal(70, Uploader(new FileZip(Path.Combine(source, "a.zip"))).FileSize);
        }

        [Fact]
        public async Task CancelBeforeCopyEndsCanceled()
        {
            var uploader = Uploader(new FileZip(Write("big.zip", 4000000)));
            WhenCopyStarts(uploader, uploader.CancelUpload);
            Assert.False(await uploader.CopyAsync(target));
            Assert.True(uploader.IsCanceled);
            Assert.False(uploader.IsCopied);
            Assert.Equal("Canceled", uploader.StatusText);
        }

        [Fact]
        public async Task VanishedSourceEndsFailed()
        {
            string path = Write("lost.zip", 10);
            var uploader = Uploader(new FileZip(path));
            // The source is deleted after the uploader is set up, so the failure surfaces inside
            // CopyAsync.
            File.Delete(path);
            Assert.False(await uploader.CopyAsync(target));
            Assert.True(uploader.IsFailed);
            Assert.Equal("Failed", uploader.StatusText);
        }

        [Fact]
        public async Task SecondCopyWhileCopyingIsRefused()
        {
            var uploader = Uploader(new FileZip(Write("busy.zip", 1000000)));
            Task<bool> second = null;
            // The second CopyAsync starts while the first is in progress. It must return false,
            // and the first must still succeed.
            WhenCopyStarts(uploader, () => second = uploader.CopyAsync(target));
            Assert.True(await uploader.CopyAsync(target));
            Assert.False(await second);
        }

        [Fact]
        public async Task ManagerCancelsOneOrAll()
        {
            var manager = new FileUploadManager();
            var first = Uploader(new FileZip(Write("one.zip", 4000000)));
            var second = Uploader(new FileZip(Write("two.zip", 4000000)));
            manager.Items.Add(first);
            manager.Items.Add(second);

            // Cancelling through the manager by file must stop only the first uploader, while the
            // second completes.
            WhenCopyStarts(first, () => manager.CancelUpload(first.File));
            await Task.WhenAll(first.CopyAsync(target), second.CopyAsync(target));
            Assert.True(first.IsCanceled);
            Assert.True(second.IsCopied);

            Task<bool> secondCopy = null;
            // The earlier handler has already removed itself, so these are fresh hooks. Starting
            // first launches a new copy on second, and second's start triggers CancelAll, which
            // must cancel both.
            WhenCopyStarts(first, () => secondCopy = second.CopyAsync(target));
            WhenCopyStarts(second, manager.CancelAll);
            await first.CopyAsync(target);
            await secondCopy;
            Assert.True(first.IsCanceled);
            Assert.True(second.IsCanceled);
        }
    }
}
