/*
 * Tests wbMuPDFHelper.PdfToPng against tiny PDFs that are built by hand, so no sample files are
 * needed. xUnit creates a new instance for each test, so every test gets its own temp folder: the
 * constructor creates it and Dispose deletes it recursively. WritePdf always writes to the same
 * "doc.pdf", so the name of each PNG (doc-N.png) is predictable and a later call overwrites the
 * earlier document.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using daltebex.Helpers.Misc;
using Xunit;

namespace daltebex.Tests
{
    public class PdfToPngTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "pdf" + Guid.NewGuid().ToString("N"));

        public PdfToPngTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A PDF with the given number of blank pages.
        /// </summary>
        string WritePdf(int pages)
        {
            // The catalog is object 1 and the page tree is object 2, so pages are numbered from 3.
            // For example, pages = 2 gives Kids [3 0 R 4 0 R], /Count 2 and four objects in all.
            var objects = new[] { "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(3, pages).Select(i => i + " 0 R")) + "] /Count " + pages + " >>" }
                .Concat(Enumerable.Repeat("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 72 72] >>", pages)).ToArray();
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new int[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                // The offset is taken before the object is appended because the xref table needs
                // the byte position of each "N 0 obj" line. The length in chars equals the length
                // in bytes only because all the text is ASCII and is written as ASCII.
                offsets[i] = pdf.Length;
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            // The subsection starts at object 0, so the count is objects + 1, and the first entry
            // is the free head with generation 65535.
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            // Each entry is a 10-digit offset, a 5-digit generation and "n" followed by space and
            // newline, which is the fixed 20-byte entry width.
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            // /Size counts object 0 as well, and startxref points to the "xref" keyword whose
            // offset was captured before it was written.
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            string path = Path.Combine(folder, "doc.pdf");
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
            return path;
        }

        [Fact]
        public void ConvertsEveryPageInOrder()
        {
            string output = Path.Combine(folder, "png");
            Directory.CreateDirectory(output);
            string[] pngFiles;
            string message;

            Assert.True(wbMuPDFHelper.PdfToPng(WritePdf(2), output, out pngFiles, out message), message);
            Assert.Equal(new[] { Path.Combine(output, "doc-1.png"), Path.Combine(output, "doc-2.png") }, pngFiles);
            foreach (string png in pngFiles)
            {
                // These are the first four bytes of the PNG signature.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(png).Take(4));
            }

            // With a null output folder the expected PNG lands beside the PDF.
            Assert.True(wbMuPDFHelper.PdfToPng(WritePdf(1), null, out pngFiles, out message), message);
            Assert.Equal(new[] { Path.Combine(folder, "doc-1.png") }, pngFiles);
        }

        [Fact]
        public void ChecksAndToolFailures()
        {
            string[] pngFiles;
            string message;
            Assert.False(wbMuPDFHelper.PdfToPng(Path.Combine(folder, "none.pdf"), folder, out pngFiles, out message));
            // The expected message must match exactly, spelling included.
            Assert.Equal("Specifed PDF file does not exist", message);
            Assert.False(wbMuPDFHelper.PdfToPng(WritePdf(1), Path.Combine(folder, "none"), out pngFiles, out message));
            Assert.Equal("Specifed folder does not exist", message);

            string notPdf = Path.Combine(folder, "bad.pdf");
            File.WriteAllText(notPdf, "not a pdf");
            // This file exists, so it passes the existence checks; only the tool fails, and the
            // test checks just that its message names the file.
            Assert.False(wbMuPDFHelper.PdfToPng(notPdf, folder, out pngFiles, out message));
            Assert.Contains("bad.pdf", message);
        }
    }
}
