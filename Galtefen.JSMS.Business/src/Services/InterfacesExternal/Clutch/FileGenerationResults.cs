using System;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Clutch
{
    /*
     FileGenerationResults
    Fields
        FileType String; file type: "user" or "transaction"
        FileGenerated Boolean; determines whether or not a file was generated
        FileName  String; full path of the generated file
        NumberOfRecords int; the number of records in the file, excluding the header
        FromReportDate; start date of the report range
        ToReportDate;  end date of the report range
    */

    public class FileGenerationResults
    {
        /// <summary>
        /// Summary returned to the caller after a file is written.
        /// </summary>
        public string FileType { get; set; }
        public bool FileGenerated { get; set; }
        public string FileName { get; set; }
        public int NumberOfRecords { get; set; }

        /// <summary>
        /// Report dates are whole days after clamping; an end year before 1990 reads as 1 Jan 1900.
        /// </summary>
        public DateTime FromReportDate { get; set; }
        public DateTime ToReportDate { get; set; }

    }
}
