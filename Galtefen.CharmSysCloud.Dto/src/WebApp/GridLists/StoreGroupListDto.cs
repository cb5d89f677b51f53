/*
 * Grid row for a store group: nullable Id and name.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class StoreGroupListDto
    {
        public int? Id { get; set; }

        public string Name { get; set; }

      

    }
}
