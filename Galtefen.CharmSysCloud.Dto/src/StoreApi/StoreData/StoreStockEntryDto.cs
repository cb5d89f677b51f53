/*
 * Stock-level messages for products. Update requests give each product's available, reserved and
 * on-order counts with a visibility flag. Per-product results report success or failure through
 * chained builder calls. History entries record a product's stock on a report date.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.StoreApi.StoreData
{

    public class StockEntryResponse : ResultsDto
    {
        public List<StockEntryResponseDetail> Items { get; set; }

        /// <summary>
        /// Items starts empty, so callers can add detail rows without creating the list first.
        /// </summary>
        public StockEntryResponse()
        {
            Items = new List<StockEntryResponseDetail>();
        }
    }

    public class StockEntryResponseDetail
    {
        public Guid ProductGid { get; set; }
        public int QtyAvailable { get; set; }
        public int QtyReserved { get; set; }
        public int QtyOnOrder { get; set; }
        public bool AppVisible { get; set; }
    }

    public class StockEntryUpdateRequest
    {
        public Guid ProductGid { get; set; }
        public int QtyAvailable { get; set; }
        public int QtyReserved { get; set; }
        public int QtyOnOrder { get; set; }
        public bool AppVisible { get; set; }
        public DateTime? ModifiedDateTime { get; set; }
        public bool WasMismatch { get; set; }
        public bool Delete { get; set; }
    }

    public class StockEntryUpdateRequestResult : ResultsDto
    {
        public Guid ProductGid { get; set; }
        /// <summary>
        /// Used as ForProduct(gid).WithError(msg) or ForProduct(gid).WithSuccess(). The builder
        /// methods change this instance and return it, so the chain yields one object.
        /// </summary>
        public static StockEntryUpdateRequestResult ForProduct(Guid gid)
        {
            return new StockEntryUpdateRequestResult { ProductGid = gid};
        }


        /// <summary>
        /// The text goes into Message rather than an ErrorMessage field, along with the Errored
        /// flag, both set on the inherited ResultsDto members.
        /// </summary>
        public StockEntryUpdateRequestResult WithError(string errorMessage)
        {
            Errored = true;
            Message = errorMessage;
            return this;
        }
        public StockEntryUpdateRequestResult WithSuccess()
        {
            // Clears any earlier text, so calling WithSuccess after WithError leaves no stale
            // message.
            Errored = false;
            Message = null;
            return this;
        }


    }

    public class StoreStockHistoryEntryUpdateRequest
    {
        public Guid ProductGid { get; set; }
        public DateTime ReportDate { get; set; }
        public string StyleNumber { get; set; }
        public string Ean { get; set; }
        public int Qty { get; set; }
        public int QtyOnOrder { get; set; }
        public decimal Cost { get; set; }
        public decimal Price { get; set; }
        public DateTime? LastReceived { get; set; }
    }

    /// <summary>
    /// Reports back only the product, report date and the two quantities, without cost or price.
    /// </summary>
    public class StoreStockHistoryEntryStatus
    {
        public Guid ProductGid { get; set; }
        public DateTime ReportDate { get; set; }
        public int Qty { get; set; }
        public int QtyOnOrder { get; set; }

    }


}
