/*
 * A release lookup row: the inherited Id plus a code, a description, a name and a year kept as a
 * string.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.System
{
    public class ReleaseDto : DataObjectDto
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public string Name { get; set; }

        public string Year { get; set; }
    }
}
