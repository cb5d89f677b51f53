/*
 * A classification and its selectable options. ValueId holds the chosen option's Id, or null when
 * no option is selected.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Product
{
    public class ProductClassificationEditDto
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public Nullable<int> ValueId { get; set; }

        public IEnumerable<ProductClassificationOptionsDto> Options { get; set; }
    }

    public class ProductClassificationOptionsDto
    {
        public int Id { get; set; }

        public Guid Gid { get; set; }

        public string Name { get; set; }
    }
}
