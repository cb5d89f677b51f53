/*
 * Grid row for a theme, keeping only Id, Code and Descrip.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class IxmezoAppThemeListDto
    {
        public int? Id { get; set; }

        public string Code { get; set; }

        public string Descrip { get; set; }


    }
}
