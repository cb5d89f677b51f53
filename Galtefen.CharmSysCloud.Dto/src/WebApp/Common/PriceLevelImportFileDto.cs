/*
 * Names a price level import file, its input file name, and whether to show it.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.Common
{
    public class PriceLevelImportFileDto
    {
        public string FileName { get; set; }
        public bool ShowFile { get; set; }
        public string InputFileName { get; set; }
    }
}
