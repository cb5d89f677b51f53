/*
 * One attribute identified by its Gid, with its name and whether it is checked.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Product
{
    public class ProductAttributeDto
    {
        public Guid Gid { get; set; }

        public string Name { get; set; }

        public bool Checked { get; set; }
    }
}
