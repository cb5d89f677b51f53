/*
 * Plain result holder for a file generation run; Files starts null, and nothing here keeps
 * NumberOfFiles in line with its count.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Big
{
	public class FileGenerationResults
	{
		public bool FilesGenerated { get; set; }
		public List<string> Files { get; set; }
		public string Vendor { get; set; }
		public string FileName { get; set; }
		public int NumberOfFiles { get; set; }
		public DateTime FromReportDate { get; set; }
		public DateTime ToReportDate { get; set; }
	}
}
