namespace Galtefen.JSMS.Business.Model {
    /// <summary>
    /// Informacion que guarda los productos que tienen diferencia entre el QtyOnHand y el real
    /// </summary>
    public class InventoryAuditDiscrepancy {


        /// <summary>
        /// Id del producto
        /// </summary>
        public int ProductId { get; set; }


        /// <summary>
        ///  La cantidad que exista de registro es negativo es un agregar a lo que ya is anadio en el qty
        /// </summary>
        public int Qty { get; set; }


        /// <summary>
        /// Este es el campo de costo del producto
        /// </summary>
        public decimal Cost { get; set; }

        /// <summary>
        /// Este es el campo de Style Number
        /// </summary>
        public string StyleNumber { get; set; }


        /// <summary>
        /// Costo total del producto
        /// </summary>
        public decimal TotalValue => Qty * Cost;


        /// <summary>
        /// Titulo de la descripcion del producto
        /// </summary>
        public string Title { get; set; }

    }
}
