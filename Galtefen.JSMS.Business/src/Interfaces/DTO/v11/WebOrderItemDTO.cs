/*
 * Describes one order line; unlike the other v11 DTOs here, it does not extend BaseDTO.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    public class WebOrderItemDTO
    {
        public Guid Gid { get; set; }
        public Guid WebOrderGid { get; set; }
        public Guid productGid { get; set; }
        public int quantity { get; set; }
        public System.DateTime dateAdded { get; set; }
        /// <summary>
        /// No line total is derived here; price and quantity are stored separately and combined
        /// only by a caller.
        /// </summary>
        public decimal price { get; set; }
        public string title { get; set; }
        public bool posted { get; set; }
        public bool discounted { get; set; }
    }

}
