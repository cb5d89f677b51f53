/*
 * Grid row for a store report group: nullable Id and name.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class StoreReportGroupListDto
    {
        public int? Id { get; set; }

        public string Name { get; set; }

      

    }
}
