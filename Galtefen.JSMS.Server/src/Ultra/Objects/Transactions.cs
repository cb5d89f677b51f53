using System.Collections.Generic;

namespace Galtefen.JSMS.Server.Controllers.Ultra.Objects
{
    public class Transactions
    {
        public List<Transaction> transactions { get; set; }
    }

    public class Transaction
    {
        public string IdTransaccion { get; set; }
        public string IdTienda { get; set; }
        public string IdCaja { get; set; }
        public string Folio { get; set; }
        public string IdOrigen { get; set; }
        public string IdOriCiu { get; set; }
        public string IdTipoCte { get; set; }
        public decimal TotalTransaccion { get; set; }
        public List<TransactionDetail> Details { get; set; }

        public List<TransactionPayment> Payments { get; set; }

    }

    public class TransactionDetail
    {
        public string IdTransaccion { get; set; }
        public string IdTienda { get; set; }
        public string IdCaja { get; set; }
        public string Folio { get; set; }
        public int Partida { get; set; }
        public string FecOpe { get; set; }
        public string Hora { get; set; }
        public string IdMaterial { get; set; }
        public decimal TipoCambio { get; set; }
        public string IdVendedor { get; set; }
        public int Piezas { get; set; }
        public decimal PrecioUnitarioOriginalSinIVA { get; set; }
        public decimal PrecioUnitarioOriginalConIVA { get; set; }
        public decimal ImporteOriginalSinIVA { get; set; }
        public decimal ImporteOriginalConIVA { get; set; }
        public decimal PorcentajeDescuentoProducto { get; set; }
        public decimal DescuentoProducto { get; set; }
        public decimal ImporteConDescuentoSinIVA { get; set; }
        public decimal PorcentajeImpuestos { get; set; }
        public decimal ImporteIVA { get; set; }
        public decimal ImporteACobrarSinIVA { get; set; }
        public decimal ImporteACobrarConIVA { get; set; }

        public string TiendaRefe { get; set; }
        public string CajaRefe { get; set; }
        public string FolioRefe { get; set; }
        public string PartidaRefe { get; set; }



    }
    public class TransactionPayment
    {
        public string IdTransaccion { get; set; }
        public string IdTienda { get; set; }
        public string IdCaja { get; set; }
        public string Folio { get; set; }
        public int Partida { get; set; }
        public string IdFormaPago { get; set; }
        public string Hora { get; set; } //donde solo debe de ser la hora el dato
        public string FechaTransaccion { get; set; } //donde solo debe de ser la fecha el dato
        public string FechaOperacion { get; set; } //donde solo debe de ser la fecha el dato
        public string IdMoneda { get; set; }
        public decimal ImportePagoMC { get; set; }  //donde se guardará el pago en la moneda original
        public decimal ImporteCobradoMC { get; set; } //cuando se pago por un importe mayor como al cambio se pasa en la moneda original
        public decimal ImportePago { get; set; } //donde se guardará el pago
        public decimal ImporteCobrado { get; set; } // parte de unos pagos de ejemplo se pasa
        public int NumeroPagos { get; set; }
        public decimal TipoCambio { get; set; }

        public string Usuario { get; set; }//invoice user pero en caso que lo llamen por nombre, se mapea
    }
}
