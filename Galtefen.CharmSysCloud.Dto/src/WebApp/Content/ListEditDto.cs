/*
 * Holds an editable list and its entries; the constructor creates an empty Items list, so Items is
 * never null right after construction.
 */
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Content
{
    public class ListEditDto
    {
        public int? Id { get; set; }

        public string Code { get; set; }

        public string Descrip { get; set; }

        public List<ListEditItemDto> Items { get; set; }

        public bool HasError { get; set; }

        public ListEditDto()
        {
            Items = new List<ListEditItemDto>();
        }
    }
}
