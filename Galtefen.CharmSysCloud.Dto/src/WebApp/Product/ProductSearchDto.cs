/*
 * One product search result row. Unlike in the editing DTOs, Cost and Price are non-nullable and
 * default to zero.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Product
{
    public class ProductSearchDto : DataObjectDto
    {
        public Guid Gid { get; set; }

        public string StyleNumber { get; set; }

        public string EAN { get; set; }

        public string Release { get; set; }

        public string Title { get; set; }

        public decimal Cost { get; set; }

        public decimal Price { get; set; }
    }
}
