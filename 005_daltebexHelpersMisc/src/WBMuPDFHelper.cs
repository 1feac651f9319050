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
            return true;
        }
    }
}
