using System;
using System.IO;
using daltebex.Helpers.Data;
using daltebex.Helpers.Misc;
using daltebex.Helpers.Misc.Unit;

namespace DbfExport
{
    /// <summary>
    /// An example caller of the libraries: exports a dBase file to CSV and formats a weight in
    /// pounds and ounces. Usage: DbfExport dir\file.dbf outputFolder "2 kg 300 g"
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("Usage: DbfExport <folder\\file.dbf> <output folder> <weight, such as \"2 kg 300 g\">");
                return 1;
            }

            var reader = new DBaseReader();
            bool opened;
            try
            {
                // DBaseReader reports a file it cannot read by throwing.
                opened = reader.OpenDBaseDBF(args[0]);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Cannot read " + args[0] + ": " + ex.Message);
                return 1;
            }
            if (!opened)
            {
                Console.Error.WriteLine("Cannot read " + args[0]);
                return 1;
            }
            Console.WriteLine("Records: " + reader.NumberOfValidRecords() + " of " + reader.NumberOfRecords() + ", fields: " + reader.NumberOfFields());

            Directory.CreateDirectory(args[1]);
            Console.WriteLine("CSV: " + reader.ExportData(DBaseReader.ExportType.CSV, args[1]));

            Console.WriteLine("Weight: " + UnitConverter.Format(args[2], Weights.LbOz));
            return 0;
        }
    }
}
