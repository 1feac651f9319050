using System.Collections.Generic;
using System.IO;
using System.Linq;
using daltebex.Helpers.Data;

namespace alviVia.FileProcessing
{
    /// <summary>
    /// Copies the item into TargetFolder: a zip by itself, a header with every same-name file
    /// beside it whose extension is a Mail.dat one. The copy goes in chunks, raising CopiedBytes as
    /// it goes, and stops through CancellationSource between chunks.
    /// </summary>
    public class FileUploader : FileUploaderBase
    {
        private const int ChunkSize = 81920;

        protected override bool OnCopy()
        {
            long copied = 0;
            var buffer = new byte[ChunkSize];
            foreach (var source in GetSourceFiles())
            {
                using (var input = new FileStream(source, FileMode.Open, FileAccess.Read))
                using (var output = new FileStream(Path.Combine(TargetFolder, Path.GetFileName(source)), FileMode.Create, FileAccess.Write))
                {
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        CancellationSource.Token.ThrowIfCancellationRequested();
                        output.Write(buffer, 0, read);
                        copied += read;
                        CopiedBytes = copied;
                    }
                }
            }
            return true;
        }

        private IEnumerable<string> GetSourceFiles()
        {
            if (File is FileZip)
            {
                return new[] { File.Path };
            }

            return Directory.GetFiles(Path.GetDirectoryName(File.Path), Path.GetFileNameWithoutExtension(File.Path) + ".*")
                .Where(p => CoreConstants.MailDatFileExtensions.Extentions.Contains(Path.GetExtension(p).ToLowerInvariant()));
        }
    }
}
