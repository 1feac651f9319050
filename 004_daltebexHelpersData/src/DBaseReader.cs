/*
 * Reads a DBF table file fully into memory and turns it into parsed field descriptors and
 * per-record lists of text values. It then exports those values as CSV, TSV or XML text, or
 * analyses which fields hold data. OpenDBaseDBF must run before anything else. It loads the file
 * bytes and reads the record count and the header and record lengths. It slices the 48-byte field
 * descriptors that start at byte 68 into fieldSortedList, then cuts the bytes after the header
 * into fixed-length records and keeps those whose first byte is 32 in recordsArray. Both raw
 * buffers are then dropped, so later calls use only the parsed lists and counts, with 1-based
 * field numbers and 0-based record indexes; errors go to LogError, which throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace daltebex.Helpers.Data
{
    /// <summary>
    /// Holds the state of one opened file; calling OpenDBaseDBF again replaces the path, name,
    /// field list, records, longest-value table and counts with those of the new file.
    /// </summary>
    public class DBaseReader
    {
        
        #region data structures

        /// <summary>
        /// Byte offsets into the file header; GetDbfFileInfo passes each to ReadInt16, which reads
        /// two bytes starting at that position.
        /// </summary>
        static int versionNumberOffset = 0;
        static int yearLastUpdatedOffset = 1;
        static int encryptionFlagOffset = 15;

        /// <summary>
        /// The record count is read as a 32-bit value. Header length and record length are each
        /// read as unsigned 16-bit values, so each is at most 65535.
        /// </summary>
        static int numberOfRecordsOffset = 4;
        /// <summary>
        /// Both lengths are in bytes; the header length is also where the first record starts, and
        /// the record length includes the one-byte marker that precedes the field values.
        /// </summary>
        static int lengthOfHeaderStructureOffSet = 8;
        static int lengthOfRecordOffset = 10;

        /// <summary>
        /// Field descriptors start at byte 68 and each takes 48 bytes; inside one, bytes 0 to 31
        /// hold the name, byte 32 the type code and byte 33 the field length.
        /// </summary>
        static int fieldDescriptorArrayOffSet = 68;
        static int fieldDescriptorElementLength = 48;
        static int fieldDesc_FieldNameEndOffSet = 31;
        static int fieldDesc_FieldTypeOffSet = 32;
        static int fieldDesc_FieldLengthOffSet = 33;

        /// <summary>
        /// Compared with the first byte of each record in SeparateOutRecords: 32 gives marker 0,
        /// which OpenDBaseDBF keeps, 42 gives marker 1, and any other byte gives -1.
        /// </summary>
        static int recordDeleted = 42;
        static int recordValid = 32;

        /// <summary>
        /// Values of the two-byte flag at encryptionFlagOffset; a flag equal to neither leaves
        /// isEncrypted as it was.
        /// </summary>
        static int dataNotEncrypted = 0;
        static int dataEncrypted = 1;

        /// <summary>
        /// One parsed field descriptor, stored in fieldSortedList under its fieldNumber, which
        /// counts from 1 in the order the descriptors appear.
        /// </summary>
        private struct FieldInfo
        {
            public int fieldNumber;
            /// <summary>
            /// Taken from a single byte, so it ranges from 0 to 255; it is how many bytes the field
            /// takes in every record.
            /// </summary>
            public int fieldLength;
            public char fieldTypeCode;
            public string fieldName;
            /// <summary>
            /// Gives the descriptive name from GetDataType, such as Character for code C or Number
            /// for code N, and discards the .NET type name that GetDataType also produces.
            /// </summary>
            public string fieldType()
            {
                string dataType;
                return GetDataType(fieldTypeCode, out dataType);
            }
        }

        // Header variables
        string path;                    // path of the DBF File
        /// <summary>
        /// Holds only the name part after SplitFileNameAndPath, then the path exactly as passed to
        /// OpenDBaseDBF, which ReadDbfFile opens and ExportData takes the base name from.
        /// </summary>
        string fileName;                // path of the DBf File

        /// <summary>
        /// Taken from a 32-bit header field. It is compared with the parsed record count, but never
        /// used to limit parsing.
        /// </summary>
        int numberOfRecords;            // as read from the Header
        /// <summary>
        /// Read as unsigned 16 bits; it decides both the number of fields and the offset at which
        /// records begin.
        /// </summary>
        int lengthOfHeaderStructure;
        int lengthOfRecord;             // as specified in the Header

        // Calculated variables
        int dataOffset;                 // calculated value 
        /// <summary>
        /// Derived by arithmetic from the header length rather than counted from parsed
        /// descriptors; SeparateOutFieldDescriptors compares the two.
        /// </summary>
        int numberOfFields;

        /// <summary>
        /// Number of lists in recordsArray; every loop over records uses it as its bound, while
        /// numberOfRecords is only the value stated in the header.
        /// </summary>
        int numberOfValidRecords;

        bool isEncrypted;

        // byte[]'s to store the data
        byte[] fileBuffer;              // contains the file contents
        /// <summary>
        /// Holds header bytes 68 through lengthOfHeaderStructure between GetFileDescriptorData and
        /// SeparateOutFieldDescriptors, after which it is set to null.
        /// </summary>
        byte[] fieldDescriptorBuffer;

        // Field Descriptors taken into a SortedList <int fieldNumber, FieldInfo <structure> <int count, byte length, char type, string name>
        SortedList<int, FieldInfo> fieldSortedList;
        // Records array lists
        ArrayList recordsArray;
        /// <summary>
        /// Maps each 1-based field number to the longest value, measured after trimming, across the
        /// kept records; it is rebuilt each time records are parsed.
        /// </summary>
        SortedList<int, int> maxFieldSize;

        /// <summary>
        /// Parses in a fixed order because each step reads state the previous one set: the header
        /// lengths locate descriptors and records, and the descriptors decide how each record is
        /// sliced. Returns true when every step reports success; because the steps log through
        /// LogError, which throws, a failure reaches the caller as an exception rather than as
        /// false.
        /// </summary>
        public bool OpenDBaseDBF(string dbfFile)
        {
            try
            {
                // Splits at the last backslash or forward slash. A bare file name is taken from
                // the current folder.
                SplitFileNameAndPath(dbfFile);
                CreateErrorLogFile();

                // Replaces the name-only value set by SplitFileNameAndPath with the path as given,
                // so ReadDbfFile opens exactly what the caller passed.
                fileName = dbfFile;
                bool returnStatus;
                if (ReadDbfFile())
                {
                    returnStatus = true;

                    // Step results are combined rather than stopping early, so a step that returns
                    // false still lets the later steps run on whatever state it left.
                    if (!GetDbfFileInfo()) returnStatus = false;
                    if (!GetFileDescriptorData()) returnStatus = false;
                    if (!SeparateOutFieldDescriptors()) returnStatus = false;
                    // The descriptor bytes are no longer needed once fieldSortedList has been
                    // built.
                    ClearFieldDescriptorBuffer();
                    if (!SeparateOutRecords(true)) returnStatus = false;
                    // From here on the raw file bytes are gone; parsing the file again takes
                    // another OpenDBaseDBF call.
                    ClearFileBuffer();

                    if (returnStatus)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                // LogError throws, so the error raised inside a step is wrapped once more in a
                // message that names OpenDBaseDBF.
                LogError("OpenDBaseDBF", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes every kept record in the chosen format to outputFolder and returns the written
        /// path. The file is named after the opened file with the enum member as extension, so
        /// opening data/people.dbf and exporting TSV to a folder named out gives out/people.TSV.
        /// </summary>
        public string ExportData(ExportType exportType, string outputFolder)
        {

            string pathOfExportedFile = Path.Combine(outputFolder, Path.GetFileNameWithoutExtension(fileName) + "." + exportType.ToString());

            try
            {
                switch (exportType)
                {
                    case ExportType.CSV:
                        File.WriteAllLines(pathOfExportedFile, GetRecords().ToArray());
                        break;
                    case ExportType.TSV:
                        File.WriteAllLines(pathOfExportedFile, GetRecordsForTSV().ToArray());
                        break;
                    case ExportType.XML:
                        File.WriteAllLines(pathOfExportedFile, GetRecordsForXML().ToArray());
                        break;
                    // A value outside the three members writes no file, yet the path is still
                    // returned.
                    default:
                        break;
                }
                return pathOfExportedFile;
            }
            catch (System.ArgumentException argexc)
            {
                // Each handler hands the error to LogError, which throws, so an export failure
                // reaches the caller as an exception labelled with ExportDataToText and the
                // exception kind.
                LogError("ExportDataToText - Argument Exception", argexc.Message);
            }
            catch (System.IO.FileNotFoundException fnf)
            {
                LogError("ExportDataToText - File Not Found Exception", fnf.Message);
            }
            catch (System.IO.DirectoryNotFoundException dirnf)
            {
                LogError("ExportDataToText - Directory Not Found Exception", dirnf.Message);
            }
            catch (System.IO.IOException ioexc)
            {
                LogError("ExportDataToText - IO Exception", ioexc.Message);
            }
            catch (System.Exception e)
            {
                LogError("ExportDataToText", e.Message);
            }

            return string.Empty;
        }
        /// <summary>
        /// Member names are used verbatim, upper case included, as the extension of the file
        /// ExportData writes.
        /// </summary>
        public enum ExportType
        {
            CSV,
            TSV,
            XML
        }
        /// <summary>
        /// The count as read from the header, independent of parsing; if 10 records are cut and 2
        /// of them are not marked 32, this stays 10 while NumberOfValidRecords gives 8.
        /// </summary>
        public int NumberOfRecords()
        {
            return numberOfRecords;
        }
        public int NumberOfValidRecords()
        {
            return numberOfValidRecords;
        }
        public int NumberOfFields()
        {
            return numberOfFields;
        }
        /// <summary>
        /// Names joined by commas in field-number order and not quoted, for example ID,NAME,CITY;
        /// with no fields the result is empty.
        /// </summary>
        public string GetFieldNames()
        {
            return GetCommaDelimitedFieldNames();
        }
        public bool GetIsEncrypted()
        {
            return isEncrypted;
        }

        /// <summary>
        /// Get Fields Information
        /// </summary>
        /// <returns>IList<string> of Fields  Info </returns>
        /// 
        /// <remarks>
        /// This method returns a list of the Field information 
        /// items contained within each one of the Fields. The 
        /// format being CSV to make this easier to be exported 
        /// to a CSV file.
        /// </remarks>

        public List<string> GetFieldsInfo()
        {

            List<string> returnValue = new List<string>();

            // One line per field, keyed 1 to numberOfFields, in the form number,name,type
            // name,length, for example 2,NAME,Character,30.
            for (int fieldOn = 1; fieldOn <= numberOfFields; fieldOn++)
            {
                returnValue.Add(GetCommaDelimitedFieldInfo(fieldOn));
            }
            return returnValue;
        }
        /// <summary>
        /// Same as GetFieldsInfo with the longest trimmed value appended. maxFieldSize has entries
        /// only if at least one record was loaded, so with no records the length is 0.
        /// </summary>
        public List<string> GetFieldsInfoExtended()
        {

            List<string> returnValue = new List<string>();

            for (int fieldOn = 1; fieldOn <= numberOfFields; fieldOn++)
            {

                string strFieldInfo = GetCommaDelimitedFieldInfo(fieldOn);
                int maxSize;
                maxFieldSize.TryGetValue(fieldOn, out maxSize);
                // The longest trimmed length is appended as a fifth value, so the example line
                // becomes 2,NAME,Character,30,17 when the longest trimmed name holds 17
                // characters.
                strFieldInfo = strFieldInfo + ","  + maxSize.ToString();


                returnValue.Add(strFieldInfo);
            }
            return returnValue;
        }
        /// <summary>
        /// Get Records 
        /// </summary>
        /// <returns>IList<string> of Records Info </returns>
        /// 
        /// <remarks>
        /// This method returns a list of the records 
        /// items contained within each one of the Fields. The 
        /// format being CSV to make this easier to be exported 
        /// to a CSV file.
        /// </remarks>
        public List<string> GetRecords()
        {
            try
            {
                List<string> returnValue = new List<string>();

                // The header row is unquoted, while data values are each wrapped in double quotes.
                // A double quote inside a value is doubled.
                returnValue.Add(GetFieldNames());

                // Each row comes from GetCommaDelimitedRecord, so the output holds
                // numberOfValidRecords plus one lines; with no kept records it is the header row
                // alone.
                for (int recordsOn = 0; recordsOn < numberOfValidRecords; recordsOn++)
                {
                    returnValue.Add(GetCommaDelimitedRecord(recordsOn));
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                LogError("GetRecords", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Tab-separated counterpart of GetRecords: the header names are joined by tabs and left
        /// unquoted, while each value is quoted as in the CSV output, so a tab inside a value stays
        /// within its quotes.
        /// </summary>
        public List<string> GetRecordsForTSV()
        {
            try
            {
                List<string> returnValue = new List<string>();

                returnValue.Add(GetTabDelimitedFieldNames());

                for (int recordsOn = 0; recordsOn < numberOfValidRecords; recordsOn++)
                {
                    returnValue.Add(GetTabDelimitedRecord(recordsOn));
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                LogError("GetRecordsForTSV", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Each field name becomes an element name and the file name, encoded as an XML name,
        /// becomes the root element.
        /// Values are escaped as XML text.
        /// </summary>
        private List<string> GetRecordsForXML()
        {
            // EncodeLocalName escapes characters that may not appear in an XML name, so a file
            // named 9lives.dbf gives the root element _x0039_lives.
            string rootWrapper = System.Xml.XmlConvert.EncodeLocalName(Path.GetFileNameWithoutExtension(fileName));
            
            try
            {
                List<string> returnValue = new List<string>();

                returnValue.Add(string.Format("<{0}>", rootWrapper));

                for (int i = 0; i < numberOfValidRecords; i++)
                {
                    // Each record becomes one record element with one child element per field, and
                    // every opening tag, closing tag and field element is a separate output line.
                    returnValue.Add("<record>");

                    List<string> recordList = GetRecord(i);
                    for (int ctr = 0; ctr < recordList.Count; ctr++)
                    {
                        string recordData = recordList[ctr];
                        // Values are 0-based in the record list while fieldSortedList keys start
                        // at 1, hence ctr + 1.
                        string fieldName = this.fieldSortedList[ctr+1].fieldName;
                        // SecurityElement.Escape replaces the less-than, greater-than, ampersand,
                        // double quote and apostrophe characters in the value with their XML
                        // entities.
                        returnValue.Add(string.Format("<{0}>{1}</{2}>", fieldName.ToString(), System.Security.SecurityElement.Escape(recordData), fieldName.ToString()));
                    }
                    returnValue.Add("</record>");
                }
                returnValue.Add(string.Format("</{0}>", rootWrapper));
                
                return returnValue;
            }
            catch (Exception ex)
            {
                LogError("GetRecordsForXML", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Builds CSV for chosen columns: fieldList holds 1-based field numbers in the wanted
        /// order, and each row starts with the quoted 1-based record number. For fields A, B, C and
        /// fieldList 3, 1 the header is Record No. ,C,A and the first row starts with the quoted 1
        /// followed by the quoted values of C and A.
        /// </summary>
        public List<string> GetRecords(List<int> fieldList)
        {
            try
            {
                List<string> returnValue = new List<string>();

                // Names are recovered by splitting the comma-joined list, so index listNo - 1
                // holds the name of field number listNo.
                string[] fieldNames = GetFieldNames().Split(',');
                string fields = "";
                foreach (int listNo in fieldList)
                {
                    if (string.IsNullOrEmpty(fields))
                    {
                        fields = fieldNames[listNo - 1];
                    }
                    else
                    {
                        fields = fields + "," + fieldNames[listNo - 1];
                    }
                }
                returnValue.Add("Record No. ," + fields);

                for (int i = 0; i < numberOfValidRecords; i++)
                {
                    List<string> s = (List<string>)recordsArray[i];

                    string lineData = "";
                    foreach (int listNo in fieldList)
                    {
                        if (string.IsNullOrEmpty(lineData))
                        {
                            // The record number is written only together with the first chosen
                            // field, so an empty fieldList gives the header Record No. , followed
                            // by one empty line per record.
                            lineData = "\"" + (i + 1).ToString() + "\"," + QuotedValue(s[listNo - 1]);
                        }
                        else
                        {
                            lineData = lineData + "," + QuotedValue(s[listNo - 1]);
                        }
                    }
                    returnValue.Add(lineData);
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                LogError("GetRecords fieldList", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Lists the names of fields whose value is blank after trimming in every kept record; with
        /// no kept records every field is listed, since each count is 0.
        /// </summary>
        public List<string> GetUnusedFields()
        {
            try
            {
                List<string> returnValue = new List<string>();
                // dataCount is keyed by 0-based field index, so index i belongs to field number i
                // + 1, which is what GetFieldName expects.
                SortedList dataCount = AnalyseRecords_FieldCount();
                // Empty only when numberOfFields is 0, and then the result is an empty list.
                if (dataCount.Count > 0)
                {
                    for (int i = 0; i < numberOfFields; i++)
                    {
                        if ((int)dataCount[i] == 0)
                        {
                            returnValue.Add(GetFieldName(i + 1));
                        }
                    }
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                LogError("GetUnsedFields", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Complement of GetUnusedFields: the names, in field order, of fields holding a non-blank
        /// value in at least one kept record.
        /// </summary>
        public List<string> GetUsedFields()
        {
            try
            {
                List<string> returnValue = new List<string>();
                SortedList dataCount = AnalyseRecords_FieldCount();
                if (dataCount.Count > 0)
                {
                    for (int i = 0; i < numberOfFields; i++)
                    {
                        if ((int)dataCount[i] > 0)
                        {
                            returnValue.Add(GetFieldName(i + 1));
                        }
                    }
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                LogError("GetUsedFields", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Turns the used field names back into field numbers and passes them to GetRecords with
        /// the number list, giving CSV of only the columns that hold data.
        /// </summary>
        public List<string> GetUsedFieldData()
        {
            try
            {
                List<string> usedFields = GetUsedFields();
                List<int> fieldsOfInterest = new List<int>();
                foreach (string fieldName in usedFields)
                {
                    // Matching is by name, so when two fields share a name, both their numbers are
                    // added for each time that name appears in usedFields.
                    foreach (KeyValuePair<int, FieldInfo> pair in fieldSortedList)
                    {
                        FieldInfo fieldInfo = pair.Value;
                        if (fieldName == fieldInfo.fieldName)
                        {
                            fieldsOfInterest.Add(fieldInfo.fieldNumber);
                        }
                    }
                }
                return GetRecords(fieldsOfInterest);
            }
            catch (Exception ex)
            {
                LogError("GetUsedFieldData", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Writes the output of GetUsedFieldData to UsedFields.csv in the folder of the opened
        /// file, which is the current folder when a bare file name was opened.
        /// </summary>
        public bool ExportUsedFieldsData()
        {
            try
            {
                File.WriteAllLines(path + "\\UsedFields.csv", GetUsedFieldData().ToArray());
                return true;
            }
            catch (System.ArgumentException ex1)
            {
                LogError("ExportUsedFields - Argument Exception", ex1.Message);
                return false;
            }
            catch (System.IO.FileNotFoundException ex2)
            {
                LogError("ExportUsedFields - File Not Found Exception", ex2.Message);
                return false;
            }
            catch (System.IO.DirectoryNotFoundException ex3)
            {
                LogError("ExportUsedFields - Directory Not Found Exception", ex3.Message);
                return false;
            }
            catch (System.IO.IOException ex4)
            {
                LogError("ExportUsedFields - IO Exception", ex4.Message);
                return false;
            }
            catch (Exception ex)
            {
                LogError("ExportUsedFields", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes one line per unused field to UnusedFields.csv beside the opened file, in the form
        /// name,field number,type name,length, for example NOTES,4,Memo,10; the number comes second
        /// here but first in GetFieldsInfo.
        /// </summary>
        public bool ExportUnusedFields()
        {
            try
            {
                string str = "";

                List<string> fieldList = GetUnusedFields();

                List<string> fieldPlusDetail = new List<string>();

                for (int i = 0; i < fieldList.Count; i++)
                {
                    str = fieldList[i];
                    // The first field with the matching name supplies the number, type and length,
                    // and the search stops there.
                    foreach (KeyValuePair<int, FieldInfo> pair in fieldSortedList)
                    {
                        FieldInfo fieldInfo = pair.Value;
                        if (fieldInfo.fieldName == fieldList[i])
                        {
                            str = str + "," + pair.Key.ToString() + "," + fieldInfo.fieldType() + "," + fieldInfo.fieldLength.ToString();
                            break;
                        }
                    }
                    fieldPlusDetail.Add(str);

                }
                File.WriteAllLines(path + "\\UnusedFields.csv", fieldPlusDetail.ToArray());
                return true;
            }
            catch (System.ArgumentException ex1)
            {
                LogError("ExportUnusedFields - Argument Exception", ex1.Message);
                return false;
            }
            catch (System.IO.FileNotFoundException ex2)
            {
                LogError("ExportUnusedFields - File Not Found Exception", ex2.Message);
                return false;
            }
            catch (System.IO.DirectoryNotFoundException ex3)
            {
                LogError("ExportUnusedFields - Directory Not Found Exception", ex3.Message);
                return false;
            }
            catch (System.IO.IOException ex4)
            {
                LogError("ExportUnusedFields - IO Exception", ex4.Message);
                return false;
            }
            catch (Exception ex)
            {
                LogError("ExportUnusedFields", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes GetFieldsInfo to FieldData.csv and GetFieldsInfoExtended to FieldDataExt.csv
        /// beside the opened file; the second file is written only if the first write succeeds.
        /// </summary>
        public bool ExportFieldData()
        {
            try
            {
                File.WriteAllLines(path + "\\FieldData.csv", GetFieldsInfo().ToArray());
                File.WriteAllLines(path + "\\FieldDataExt.csv", GetFieldsInfoExtended().ToArray());

                return true;
            }
            catch (System.ArgumentException ex1)
            {
                LogError("ExportFieldData - Argument Exception", ex1.Message);
                return false;
            }
            catch (System.IO.FileNotFoundException ex2)
            {
                LogError("ExportFieldData - File Not Found Exception", ex2.Message);
                return false;
            }
            catch (System.IO.DirectoryNotFoundException ex3)
            {
                LogError("ExportFieldData - Directory Not Found Exception", ex3.Message);
                return false;
            }
            catch (System.IO.IOException ex4)
            {
                LogError("ExportFieldData - IO Exception", ex4.Message);
                return false;
            }
            catch (Exception ex)
            {
                LogError("ExportFieldData", ex.Message);
                return false;
            }
        }
        #endregion
        /// <summary>
        /// GetDataAsCorrectType
        /// </summary>
        public object GetDataAsCorrectType(int field, int record)
        {
            // record is a 0-based index among the kept records and field a 1-based field number,
            // so arguments 1 and 0 read the first field of the first kept record.
            string rawData = ((List<string>)recordsArray[record])[field - 1];

            FieldInfo fieldInfo = fieldSortedList[field];

            object returnValue = null;

            // Get .NET Data type
            string dataType = "";
            // The .NET type name picks the conversion; the checks below match distinct names, so
            // at most one assigns returnValue, and types named NOT SUPPORTED or Unknown return
            // null.
            GetDataType(fieldInfo.fieldTypeCode, out dataType);

            if (dataType == "string")
            {
                returnValue = (string)rawData;
            }
            // Integer, autoincrement, double and currency values are binary, not text.
            if (IsBinaryType(dataType))
            {
                returnValue = BinaryToValue(fieldInfo.fieldTypeCode, rawData);
            }
            // Covers codes N and F, whose stored text is parsed under the invariant culture.
            if (dataType == "float")
            {
                returnValue = StringToFloat(rawData);
            }
            if (dataType == "bool")
            {
                returnValue = StringToBool(rawData);
            }
            // Codes D, T and @ all map to DateTime, and all three are parsed as eight-character
            // year, month, day text.
            if (dataType == "DateTime")
            {
                returnValue = StringToDateTime(rawData, DateTimeType.DbaseDate);
            }
            return returnValue;
        }
        /// <summary>
        /// GetDataType
        /// </summary>
        static string GetDataType(char fieldType, out string dotNetType)
        {
            // Returns a descriptive name for the type code and sets dotNetType to the .NET type
            // name that GetDataAsCorrectType, IsBinaryType and SeparateOutRecords act on; codes
            // are case-sensitive, so a lowercase c yields Unknown for both.
            string ret = null;
            dotNetType = null;
            switch (fieldType)
            {
                case 'C':
                    ret = "Character";
                    dotNetType = "string";
                    break;
                case 'N':
                    ret = "Number";
                    dotNetType = "float"; // should really be int or float depending on the other elements of the definition
                    break;
                case 'L':
                    ret = "Logical";
                    dotNetType = "bool";
                    break;
                case 'D':
                    ret = "Date";
                    dotNetType = "DateTime";
                    break;
                case 'M':
                    ret = "Memo";
                    dotNetType = "string";
                    break;
                case 'F':
                    ret = "Floating Point";
                    dotNetType = "float";
                    break;
                case 'B':
                    ret = "Binary";
                    dotNetType = "NOT SUPPORTED";
                    break;
                case 'G':
                    ret = "General";
                    dotNetType = "NOT SUPPORTED";
                    break;
                case 'P':
                    ret = "Picture";
                    dotNetType = "NOT SUPPORTED";
                    break;
                case 'Y':
                    ret = "Currency";
                    dotNetType = "double";
                    break;
                case 'T':
                    ret = "DateTime";
                    dotNetType = "DateTime";
                    break;
                case 'I':
                    ret = "Integer";
                    dotNetType = "int";
                    break;
                case 'V':
                    ret = "VaniField";
                    dotNetType = "NOT SUPPORTED";
                    break;
                case 'X':
                    ret = "Variant";
                    dotNetType = "NOT SUPPORTED";
                    break;
                case '@':
                    ret = "TimeStamp";
                    dotNetType = "DateTime";
                    break;
                case 'O':
                    ret = "Double";
                    dotNetType = "double";
                    break;
                case '+':
                    ret = "AutoIncrement (Long)";
                    dotNetType = "long";
                    break;
                default:
                    ret = "Unknown";
                    dotNetType = "Unknown";
                    break;
            }
            return ret;
        }

        #region Read and load Methods

        /// <summary>
        /// Loads the whole file into fileBuffer, sized to the stream length, so memory use matches
        /// the file size until ClearFileBuffer runs.
        /// </summary>
        private bool ReadDbfFile()
        {
            try
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    fileBuffer = new byte[fileStream.Length];
                    fileStream.Read(fileBuffer, 0, (int)fileStream.Length);
                }
                return true;
            }
            catch (System.ArgumentException ex1)
            {
                // fileBuffer is set to null before LogError throws, and the exception then passes
                // to the catch in OpenDBaseDBF, which wraps it again.
                fileBuffer = null;
                LogError("ReadDbfFile - Argument Exception", ex1.Message);
                return false;
            }
            catch (System.IO.FileNotFoundException ex2)
            {
                fileBuffer = null;
                LogError("ReadDbfFile - File Not Found Exception", ex2.Message);
                return false;
            }
            catch (System.IO.DirectoryNotFoundException ex3)
            {
                fileBuffer = null;
                LogError("ReadDbfFile - Direcotry Not Found Exception", ex3.Message);
                return false;
            }
            catch (System.IO.IOException ex4)
            {
                fileBuffer = null;
                LogError("ReadDbfFile - IO Exception", ex4.Message);
                return false;
            }
            catch (Exception ex)
            {
                fileBuffer = null;
                LogError("ReadDbfFile - General Exception", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads the header values that every later step depends on; any failure resets the three
        /// counts to 0 before LogError throws.
        /// </summary>
        private bool GetDbfFileInfo()
        {
            try
            {
                // A 32-bit value read in the machine's byte order straight from offset 4.
                numberOfRecords = BitConverter.ToInt32(fileBuffer, numberOfRecordsOffset);
                lengthOfHeaderStructure = ReadInt16(lengthOfHeaderStructureOffSet, fileBuffer);
                lengthOfRecord = ReadInt16(lengthOfRecordOffset, fileBuffer);

                int versionNumber = ReadInt16(versionNumberOffset, fileBuffer);

                int yearLastUpdated = ReadInt16(yearLastUpdatedOffset, fileBuffer);

                // An encrypted flag calls LogError, which throws; the catch below then resets the
                // counts and throws again, so opening an encrypted file makes OpenDBaseDBF end in
                // an exception.
                if (ReadInt16(encryptionFlagOffset, fileBuffer) == dataEncrypted)
                {
                    isEncrypted = true;
                    LogError("GetDbfFileInfo", "DBF is encrypted");
                }
                else if (ReadInt16(encryptionFlagOffset, fileBuffer) == dataNotEncrypted)
                {
                    isEncrypted = false;
                }

                // Records begin directly after the header, so the header length doubles as the
                // byte offset of the first record.
                dataOffset = lengthOfHeaderStructure;

                return true;
            }
            catch (Exception ex)
            {
                numberOfRecords = 0;
                lengthOfHeaderStructure = 0;
                lengthOfRecord = 0;

                LogError("GetDbfFileInfo", ex.Message);
                return false;
            }
        }
        private bool GetFileDescriptorData()
        {
            try
            {
                // One byte past the descriptors is allowed for before dividing: a 213-byte header
                // gives (213 - 69) / 48 = 3 fields, and integer division gives 3 for every length
                // from 213 to 260.
                numberOfFields = (lengthOfHeaderStructure - (fieldDescriptorArrayOffSet + 1)) / fieldDescriptorElementLength;

                // Copies bytes 68 through lengthOfHeaderStructure inclusive, so a header length of
                // 213 yields 146 bytes: three full 48-byte descriptors and 2 bytes after them.
                fieldDescriptorBuffer = new byte[(lengthOfHeaderStructure - fieldDescriptorArrayOffSet) + 1];
                for (int i = fieldDescriptorArrayOffSet; i <= lengthOfHeaderStructure; i++)
                {
                    fieldDescriptorBuffer[i - fieldDescriptorArrayOffSet] = fileBuffer[i];
                }
                return true;
            }
            catch (Exception ex)
            {
                numberOfFields = 0;
                fieldDescriptorBuffer = null;

                LogError("GetFileDescriptorData", ex.Message);
                return false;
            }
        }
        private bool SeparateOutFieldDescriptors()
        {
            try
            {
                fieldSortedList = new SortedList<int, FieldInfo>();

                // Walks the descriptor bytes one at a time, with arrayOffset as the position
                // inside the current 48-byte descriptor and ctr as the number the next stored
                // field gets.
                IEnumerator fdBE = fieldDescriptorBuffer.GetEnumerator();

                string fieldName = null;
                char typeOfField = ' ';
                int lengthOfField = 0;

                int arrayOffset = 0;
                int ctr = 1;
                while (fdBE.MoveNext())
                {
                    // Positions 0 to 46 are read; when arrayOffset reaches 47 the descriptor is
                    // stored and the state reset, and that byte's value is not used. Trailing
                    // bytes that do not complete a descriptor add no field.
                    if (arrayOffset < (fieldDescriptorElementLength - 1))
                    {
                        if (arrayOffset <= fieldDesc_FieldNameEndOffSet)
                        {
                            // Control characters, zero padding among them, are dropped, so a name
                            // stored as NAME followed by zero bytes becomes NAME.
                            if (!Char.IsControl((char)((byte)(fdBE.Current))))
                            {
                                fieldName += ((char)((byte)(fdBE.Current))).ToString();
                            }
                        }
                        else if (arrayOffset == fieldDesc_FieldTypeOffSet)
                        {
                            typeOfField = (char)((byte)(fdBE.Current));
                        }
                        else if (arrayOffset == fieldDesc_FieldLengthOffSet)
                        {
                            lengthOfField = (int)((byte)(fdBE.Current));
                        }
                        arrayOffset++;
                    }
                    else
                    {
                        FieldInfo fieldInfo;
                        fieldInfo.fieldNumber = ctr;
                        fieldInfo.fieldName = fieldName;
                        fieldInfo.fieldTypeCode = typeOfField;
                        fieldInfo.fieldLength = lengthOfField;

                        fieldSortedList.Add(ctr, fieldInfo);

                        ctr = ctr + 1;
                        arrayOffset = 0;

                        fieldName = "";
                        typeOfField = ' ';
                        lengthOfField = 0;
                    }
                }
                // A count that differs from the one derived from the header length goes to
                // LogError, which throws; this method's catch then throws again under its own
                // label.
                if (fieldSortedList.Count != numberOfFields)
                {
                    LogError("SeparateOutFieldDescriptors", "Error - Field Number mis-match");
                }
                return true;
            }
            catch (Exception ex)
            {
                LogError("SeparateOutFieldDescriptors", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Turns the raw records into lists of strings in field order, keeping only the records
        /// checkValid accepts, and records each field's longest trimmed value in maxFieldSize.
        /// </summary>
        private bool SeparateOutRecords(bool validRecordsOnly)
        {
            try
            {
                recordsArray = new ArrayList();
                List<byte[]> recordAsByteArray = SeparateOutRecordsFromFile();

                List<string> tempCollection = new List<string>();

                maxFieldSize = new SortedList<int, int>();

                foreach (byte[] dataRecord in recordAsByteArray)
                {
                    int fieldNumber = 0;
                    int offset = 1;
                    int recordMarker = 0;         // This is the Marker Valid or Invalid or ...

                    // The first byte of each record is its marker: 32 maps to 0, 42 to 1 and every
                    // other value to -1.
                    if (dataRecord[0] == recordValid)
                        recordMarker = 0;
                    else if (dataRecord[0] == recordDeleted)
                        recordMarker = 1;
                    else
                        recordMarker = -1;

                    if (checkValid(validRecordsOnly, recordMarker) ==  true )
                    {
                        // Assign the data read to the collection, line by line
                        // This kind of works if not reading invalid files

                        foreach (KeyValuePair<int, FieldInfo> pair in fieldSortedList)
                        {
                            string fieldData = null;

                            int charLegth = 0;
                            int actualLegth = 0;

                            FieldInfo fieldInfo = pair.Value;
                            // Fields are sliced back to back from offset 1 in ascending field
                            // number, each taking fieldLength bytes; offset carries over between
                            // fields, so with lengths 5 and 3 the second field occupies record
                            // bytes 6 to 8.
                            for (; charLegth < fieldInfo.fieldLength; charLegth++)
                            {
                                // Each byte becomes the char with the same code, so the string
                                // holds exactly one char per byte, which BinaryToValue relies on
                                // to get the stored bytes back.
                                fieldData += ((char)(byte)(dataRecord[offset])).ToString();
                                offset++;
                            }

                            // Values are stored trimmed, so leading and trailing spaces are lost.
                            // Binary values (integer, autoincrement, double, currency) keep every
                            // byte.
                            string dotNetType;
                            GetDataType(fieldInfo.fieldTypeCode, out dotNetType);
                            tempCollection.Add(IsBinaryType(dotNetType) ? fieldData : fieldData.Trim());

                            // Measured after trimming for every type. Keys 1 to n are added in
                            // order while the first kept record is parsed, so from then on the
                            // count equals the field count and each later record takes the update
                            // branch; trimmed lengths 3 and then 7 leave 7.
                            actualLegth = fieldData.Trim().Length;
                            // Get Max Length
                            if (maxFieldSize.Count >= fieldInfo.fieldNumber)
                            {
                                int x = maxFieldSize[fieldInfo.fieldNumber];

                                if (maxFieldSize[fieldInfo.fieldNumber] < actualLegth)
                                    maxFieldSize[fieldInfo.fieldNumber] = actualLegth;
                            }
                            else
                            {
                                maxFieldSize.Add(fieldInfo.fieldNumber, actualLegth);
                            }

                            fieldNumber++;
                        }
                        // if for some reason we don;t have enough 
                        if (fieldNumber != numberOfFields)
                        {
                            LogError("SeparateOutRecords", "Error - Number of fields mis-match");
                        }
                        // Save record to our array of array lists
                        recordsArray.Add(tempCollection);
                    }
                    // start a new collection for the next record
                    tempCollection = new List<string>();

                }

                // With validRecordsOnly set, as OpenDBaseDBF passes it, this is the number of
                // records whose marker byte is 32.
                numberOfValidRecords = recordsArray.Count;

                if (recordsArray.Count != numberOfRecords)
                {
                    if (validRecordsOnly == true)
                    {
                        if (recordsArray.Count != numberOfValidRecords)
                        { 
                            LogError("SeparateOutRecords", "Info - Number of records mis-match (possible due to invalid record flag)");
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // LogError throws here, so the exception carries this method's name and the
                // original message.
                LogError("SeparateOutRecords", ex.Message);
                LogError("SeparateOutRecords", recordsArray.Count.ToString());
                return false;
            }
        }

        /// <summary>
        /// With checkValid false every record is accepted whatever its marker; with it true only
        /// marker 0 is accepted, so deleted and unknown markers are skipped.
        /// </summary>
        private bool checkValid(bool checkValid, int recordMarker)
        {
            if (checkValid == false)
            {
                return true;
            }
            if (recordMarker == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Cuts the bytes after the header into arrays of lengthOfRecord bytes in file order; a
        /// final run shorter than a full record is dropped, so 213 header bytes plus 45 bytes with
        /// 20-byte records give 2 records and leave 5 bytes unused.
        /// </summary>
        private List<byte[]> SeparateOutRecordsFromFile()
        {
            IEnumerator fileBE = fileBuffer.GetEnumerator();

            int offset = 0;
            int ctr = 0;
            byte[] buffer = new byte[lengthOfRecord];

            // This sub splits the data up into string elements
            List<byte[]> tempBuffer = new List<byte[]>();
            while (fileBE.MoveNext())
            {
                // ctr counts only the skipped header bytes and stops growing at dataOffset, after
                // which every byte goes into a record.
                if (ctr >= dataOffset)
                {
                    if (offset < lengthOfRecord - 1)
                    {
                        buffer[offset] = (byte)(fileBE.Current);
                        offset++;
                    }
                    else
                    {
                        // The last byte completes the record, and a fresh array is allocated so
                        // the one just added to tempBuffer is not overwritten.
                        buffer[offset] = (byte)(fileBE.Current);
                        tempBuffer.Add(buffer);
                        offset = 0;
                        buffer = new byte[lengthOfRecord];
                    }
                }
                else
                {
                    ctr++;
                }
            }
            return tempBuffer;
        }
        #endregion

        #region Get Data Methods
        /// <summary>
        /// Returns the stored list itself, not a copy, so changing the result changes the loaded
        /// data.
        /// </summary>
        private List<string> GetRecord(int recordNo)
        {
            try
            {
                return ((List<string>)recordsArray[recordNo]);
            }
            catch (Exception ex)
            {
                LogError("GetRecord", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// fieldNo is a 0-based index into the record's values, one less than the field's key in
        /// fieldSortedList.
        /// </summary>
        private string GetField(int recordNo, int fieldNo)
        {
            try
            {
                return GetRecord(recordNo)[fieldNo];
            }
            catch (Exception ex)
            {
                LogError("GetField", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Quotes every value and puts a comma between values but not after the last, so values 12
        /// and ab give "12","ab"; with no fields the result is empty.
        /// </summary>
        private string GetCommaDelimitedRecord(int recordNo)
        {
            try
            {
                List<string> returnRecord = GetRecord(recordNo);

                string recData = "";
                for (int i = 0; i < numberOfFields; i++)
                {
                    if (i != numberOfFields - 1)
                    {
                        recData = recData + QuotedValue(returnRecord[i]) + ",";
                    }
                    else
                    {
                        recData = recData + QuotedValue(returnRecord[i]);
                    }
                }
                return recData;
            }
            catch (Exception ex)
            {
                LogError("GetCommaDelimitedRecord", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// A CSV or TSV value: wrapped in double quotes, with each double quote inside it doubled.
        /// </summary>
        private static string QuotedValue(string value)
        {
            // A value a"b becomes "a""b", the inner quote doubled and the whole wrapped in quotes.
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
        /// <summary>
        /// Same as GetCommaDelimitedRecord with a tab between values; values stay quoted.
        /// </summary>
        private string GetTabDelimitedRecord(int recordNo)
        {
            try
            {
                List<string> returnRecord = GetRecord(recordNo);

                string recData = "";
                for (int i = 0; i < numberOfFields; i++)
                {
                    if (i != numberOfFields - 1)
                    {
                        recData = recData + QuotedValue(returnRecord[i]) + "\t";
                    }
                    else
                    {
                        recData = recData + QuotedValue(returnRecord[i]);
                    }
                }
                return recData;
            }
            catch (Exception ex)
            {
                LogError("GetCommaDelimitedRecord", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Builds number,name,type name,length for a 1-based field number, the line format of
        /// GetFieldsInfo.
        /// </summary>
        private string GetCommaDelimitedFieldInfo(int fieldNo)
        {
            try
            {
                FieldInfo fieldInfo = fieldSortedList[fieldNo];
                return fieldNo.ToString() + "," + fieldInfo.fieldName + "," + fieldInfo.fieldType() + "," + fieldInfo.fieldLength.ToString();
            }
            catch (Exception ex)
            {
                LogError("GetCommaDelimitedFieldInfo", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Walks keys 1 to numberOfFields and puts a comma after every name except the last.
        /// </summary>
        private string GetCommaDelimitedFieldNames()
        {
            try
            {
                string fieldList = "";

                for (int i = 1; i <=numberOfFields ; i++)
                {
                    FieldInfo fieldInfo = fieldSortedList[i];
                    if (i != numberOfFields)
                    {
                        fieldList = fieldList + fieldInfo.fieldName + ",";
                    }
                    else
                    {
                        fieldList += fieldInfo.fieldName;
                    }
                }
                return fieldList;
            }
            catch (Exception ex)
            {
                LogError("GetCommaDelimitedFieldNames", ex.Message);
                return null;
            }
        }
        private string GetTabDelimitedFieldNames()
        {
            try
            {
                string fieldList = "";

                for (int i = 1; i <= numberOfFields; i++)
                {
                    FieldInfo fieldInfo = fieldSortedList[i];
                    if (i != numberOfFields)
                    {
                        fieldList = fieldList + fieldInfo.fieldName + "\t";
                    }
                    else
                    {
                        fieldList += fieldInfo.fieldName;
                    }
                }
                return fieldList;
            }
            catch (Exception ex)
            {
                LogError("GetCommaDelimitedFieldNames", ex.Message);
                return null;
            }
        }
        #endregion

        #region Path and Filename related methods
        /// <summary>
        /// For data/people.dbf, path becomes data and fileName people.dbf; path then decides where
        /// the exports with fixed file names are written.
        /// </summary>
        private bool SplitFileNameAndPath(string fileNameToSplit)
        {
            try
            {
                int lastBackSlashPos = fileNameToSplit.LastIndexOfAny(new[] { '\\', '/' });
                path = lastBackSlashPos < 0 ? "." : fileNameToSplit.Substring(0, lastBackSlashPos);
                fileName = fileNameToSplit.Substring(lastBackSlashPos + 1);
                return true;
            }
            catch (Exception ex)
            {
                LogError("SplitFileNameAndPath", ex.Message);
                return false;
            }
        }
        #endregion

        #region Analyse Fields
        /// <summary>
        /// Counts kept records whose value at 0-based index fieldNo is non-blank after trimming;
        /// values were already trimmed when loaded, except binary ones.
        /// </summary>
        private int AnalyseFields_DataCount(int fieldNo)
        {
            try
            {
                int dataCount = 0;
                foreach (List<string> stringList in recordsArray)
                {
                    string fieldData = stringList[fieldNo];
                    // IsNullOrWhiteSpace also covers the empty case, so a value counts whenever
                    // anything other than whitespace remains.
                    if (!(string.IsNullOrEmpty(fieldData.Trim()) || string.IsNullOrWhiteSpace(fieldData.Trim())))
                    {
                        dataCount++;
                    }
                }
                return dataCount;
            }
            catch (Exception ex)
            {
                LogError("AnalyseFieldData", ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Maps each 0-based field index to its count of non-blank values; the SortedList is keyed
        /// by int, so dataCount[i] looks up key i.
        /// </summary>
        private SortedList AnalyseRecords_FieldCount()
        {
            try
            {
                SortedList returnValue = new SortedList();
                for (int i = 0; i < numberOfFields; i++)
                {
                    returnValue.Add(i, AnalyseFields_DataCount(i));
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                LogError("AnalyseRecordsData", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// fieldNo is the 1-based key used in fieldSortedList.
        /// </summary>
        private string GetFieldName(int fieldNo)
        {
            try
            {
                return fieldSortedList[fieldNo].fieldName;
            }
            catch (Exception ex)
            {
                LogError("GetFieldName", ex.Message);
                return null;
            }
        }
        #endregion
        #region memory management methods
        /// <summary>
        /// Releases the raw file bytes once records are parsed; no method used after OpenDBaseDBF
        /// reads them.
        /// </summary>
        private void ClearFileBuffer()
        {
            fileBuffer = null;
        }
        private void ClearFieldDescriptorBuffer()
        {
            fieldDescriptorBuffer = null;
        }
        #endregion
        #region Conversion Methods
        /// <summary>
        /// Builds the date by adding offsets to the first day of year 1: year Y adds Y - 1 years,
        /// month M adds M - 1 months and day D adds D - 1 days, so year 2, month 3, day 4 adds 1
        /// year, 2 months and 3 days.
        /// </summary>
        private DateTime StringToDateTime(string stringToParse, DateTimeType dateTimeType)
        {
            DateTime dateTimeReturn = new DateTime(0);
            switch (dateTimeType)
            {
                case DateTimeType.DbaseDate:
                    // Only eight-character text is parsed; an empty value, which a blank date
                    // becomes after trimming on load, reaches LogError and throws.
                    if (stringToParse.Length == 8)
                    {
                        int year = 0;
                        if (int.TryParse(stringToParse.Substring(0, 4), out year))
                        {
                            // AddYears rejects results outside the DateTime range, so a year of 0
                            // throws.
                            dateTimeReturn = dateTimeReturn.AddYears(year - 1);
                        }
                        else
                        {
                            LogError("StringToDateTime", "Unable to parse (Year) to DateTime the (DbaseDate) string: " + stringToParse);
                        }
                        if (int.TryParse(stringToParse.Substring(4, 2), out year))
                        {
                            dateTimeReturn = dateTimeReturn.AddMonths(year - 1);
                        }
                        else
                        {
                            LogError("StringToDateTime", "Unable to parse (Month) to DateTime the (DbaseDate) string: " + stringToParse);
                        }
                        // AddDays simply adds, so a day beyond the end of the month carries into
                        // the following month.
                        if (int.TryParse(stringToParse.Substring(6, 2), out year))
                        {
                            dateTimeReturn = dateTimeReturn.AddDays(year - 1);
                        }
                        else
                        {
                            LogError("StringToDateTime", "Unable to parse (Day) to DateTime the (DbaseDate) string: " + stringToParse);
                        }
                    }
                    else
                    {
                        LogError("StringToDateTime", "Unable to parse to DateTime the (DbaseDate) string: " + stringToParse);
                    }
                    break;

                case DateTimeType.DbaseDateTime:
                    LogError("StringToDateTime", "Unable to parse to DateTime the (DbaseDateTime) string: " + stringToParse);
                    break;

                case DateTimeType.DBaseTimeStamp:
                    long date = 0;
                    long time = 0;
                    if (long.TryParse(stringToParse.Substring(0, 4), out date))
                    {
                        if (long.TryParse(stringToParse.Substring(4, 4), out time))
                        {
                            LogError("StringToDateTime", "To Be Implemented: " + stringToParse);
                        }
                        else
                        {
                            LogError("StringToDateTime", "Unable to parse (Time)to DateTime the (DBaseTimeStamp) string: " + stringToParse);
                        }                        
                    }
                    else
                        {
                            LogError("StringToDateTime", "Unable to parse (Date)to DateTime the (DBaseTimeStamp) string: " + stringToParse);
                        }
                    LogError("StringToDateTime", "Unable to parse to DateTime the (DBaseTimeStamp) string: " + stringToParse);
                    break;
            }
            return dateTimeReturn;
        }
        enum DateTimeType
        {
            DbaseDate = 01,
            DbaseDateTime = 02,
            DBaseTimeStamp = 03
        }
        #endregion
        #region Other Data Methods
        /// <summary>
        /// Reads two bytes as an unsigned 16-bit value in the machine's byte order, giving 0 to
        /// 65535; an offset too close to the end of the buffer throws and reaches LogError.
        /// </summary>
        private int ReadInt16(int offset, byte[] mBuffer)
        {
            try
            {
                return BitConverter.ToUInt16(mBuffer, offset);
            }
            catch (Exception ex)
            {
                LogError("ReadInt16", ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// The .NET types of GetDataType that the format stores as binary: integer, autoincrement,
        /// double and currency.
        /// </summary>
        private static bool IsBinaryType(string dotNetType)
        {
            return dotNetType == "int" || dotNetType == "long" || dotNetType == "double";
        }
        /// <summary>
        /// rawData holds one char per byte. Integer, autoincrement and double values are stored
        /// big-endian with the sign bit set for values from zero up, and a negative double has
        /// every bit inverted. Currency is a little-endian count of ten-thousandths.
        /// </summary>
        private static object BinaryToValue(char fieldTypeCode, string rawData)
        {
            // Each char came from one byte in SeparateOutRecords, so the cast restores the stored
            // bytes exactly.
            byte[] bytes = Array.ConvertAll(rawData.ToCharArray(), c => (byte)c);
            // Currency reads 8 bytes in machine order as a count of ten-thousandths, so a stored
            // 50000 gives 5.0.
            if (fieldTypeCode == 'Y')
                return BitConverter.ToInt64(bytes, 0) / 10000.0;
            // The other binary types are stored big-endian, so on a little-endian machine the
            // bytes are reversed before BitConverter reads them.
            if (BitConverter.IsLittleEndian)
                Array.Reverse(bytes);
            if (fieldTypeCode == 'O')
            {
                long bits = BitConverter.ToInt64(bytes, 0);
                // A stored value with the sign bit set only needs that bit cleared; otherwise
                // every bit was inverted. Stored 0xBFF0000000000000 gives 0x3FF0000000000000,
                // which is 1.0, and stored 0x400FFFFFFFFFFFFF inverts to 0xBFF0000000000000, which
                // is -1.0.
                return BitConverter.Int64BitsToDouble(bits < 0 ? bits ^ long.MinValue : ~bits);
            }
            // Flipping the sign bit undoes the stored form: 0x80000005 gives 5 and 0x7FFFFFFB
            // gives -5; autoincrement values are returned boxed as long.
            int value = BitConverter.ToInt32(bytes, 0) ^ int.MinValue;
            return fieldTypeCode == '+' ? (object)(long)value : value;
        }
        private int StringToInt(string stringToParse)
        {
            int returnVar = 0;
            if (int.TryParse(stringToParse, out returnVar))
            {
                return returnVar;
            }
            else
            {
                LogError("StringToInt", "Unable to parse to int the string: " + stringToParse);
                return 0;
            }
        }
        private long StringToLong(string stringToParse)
        {
            long returnVar = 0;
            if (long.TryParse(stringToParse, out returnVar))
                return returnVar;
            else
            {
                LogError("StringToLong", "Unable to parse to long the string: " + stringToParse);
                return 0;
            }
        }
        private double StringToDouble(string stringToParse)
        {
            double returnVar = 0;
            if (double.TryParse(stringToParse, out returnVar))
                return returnVar;
            else
            {
                LogError("StringToDouble", "Unable to parse to double the string: " + stringToParse);
                return 0;
            }
        }
        private float StringToFloat(string stringToParse)
        {
            float returnVar = 0;
            // Thousands separators are allowed under the invariant culture, so 1,234.5 parses as
            // 1234.5; an empty value fails and LogError throws.
            if (float.TryParse(stringToParse, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out returnVar))
                return returnVar;
            else
            {
                LogError("StringToFloat", "Unable to parse to float the string: " + stringToParse);
                return 0;
            }
        }
        private bool? StringToBool(string stringToParse)
        {
            bool? returnValue = true;

            // y, t, n and f, in either case, are recognised. A blank or "?" value is an
            // uninitialised logical and gives null; anything else reaches LogError, which throws.
            string lowerCase = stringToParse.ToLower();
            switch (lowerCase)
            {
                case "":
                case "?":
                    returnValue = null;
                    break;
                case "y":
                case "t":
                    returnValue = true;
                    break;
                case "n":
                case "f":
                    returnValue = false;
                    break;
                default:
                    LogError("StringToBool", "Unable to parse to bool the string" + stringToParse);
                    break;
            }
            return returnValue;
        }
        #endregion
        #region Logging Methods
        private bool CreateErrorLogFile()
        {
            try
            {
                return true;
            }
            catch (System.IO.IOException ex21)
            {
                string a = ex21.Message;
                return false;
            }
            catch (System.UnauthorizedAccessException ex22)
            {
                string a = ex22.Message;
                return false;
            }
            catch (Exception ex2)
            {
                string a = ex2.Message;
                return false;
            }
        }
        /// <summary>
        /// Every call throws an Exception whose message joins the label and the text, as Method:
        /// GetRecords Exception message: followed by the text; a catch block that calls it ends in
        /// that exception, and each enclosing catch that also calls it wraps the message again.
        /// </summary>
        private void LogError(string method, string exceptionMessage)
        {
            throw new Exception(string.Format("Method: {0} Exception message: {1}", method, exceptionMessage));
        }
        private void CloseLog()
        {
        }
        #endregion
    }
}
