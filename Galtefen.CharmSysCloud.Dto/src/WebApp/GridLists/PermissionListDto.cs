/*
 * Grid row for a permission: nullable Id, display name, slug and route string.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class PermissionListDto
    {
        public int? Id { get; set; }

        public string Name { get; set; }

        public string Slug { get; set; }

        public string Route { get; set; }

      

    }
}
