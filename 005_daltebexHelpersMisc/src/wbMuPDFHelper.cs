using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace daltebex.Helpers.Misc
{
    public class wbMuPDFHelper
    {
        /// <summary>
        /// Export a PDF file to PNG format
        /// </summary>
        /// <param name="pdfFile">Full path to PDF file</param>
        /// <param name="outputFolder">Output folder (must exist)</param>
        /// <param name="pngFiles">Full paths to PNG files</param>
        /// <param name="message">Returned message</param>
        /// <returns>True if successful, False if not (see message)</returns>
        [System.Security.SecuritySafeCritical]
        public static bool PdfToPng(string pdfFile, string outputFolder, out string[] pngFiles, out string message)
        {
            pngFiles = new string[1];
            message = string.Empty;
            // The first failed check sets message and returns false. On success message stays
            // empty.
            if (!File.Exists(pdfFile))
            {
                message = "Specifed PDF file does not exist";
                return false;
            }
            // A null outputFolder passes this check. Only a non-null path that does not exist
            // fails it.
            if (outputFolder != null && !Directory.Exists(outputFolder))
            {
                message = "Specifed folder does not exist";
                return false;
            }
            // Each page is rendered by MuPDF's own command-line tool into name-1.png, name-2.png
            // and so on, beside the PDF when no folder is given.
            string folder = outputFolder ?? Path.GetDirectoryName(Path.GetFullPath(pdfFile));
            string baseName = Path.Combine(folder, Path.GetFileNameWithoutExtension(pdfFile) + "-");
            try
            {
                var startInfo = new ProcessStartInfo("mutool", "draw -o \"" + baseName + "%d.png\" \"" + pdfFile + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                using (Process process = Process.Start(startInfo))
                {
                    string output = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        message = output.Trim();
                        return false;
                    }
                }
            }
            catch (Win32Exception ex)
            {
                message = ex.Message;
                return false;
            }
            var files = new List<string>();
            for (int page = 1; File.Exists(baseName + page + ".png"); page++)
            {
                files.Add(baseName + page + ".png");
            }
            pngFiles = files.ToArray();
            return true;
        }
    }
}
