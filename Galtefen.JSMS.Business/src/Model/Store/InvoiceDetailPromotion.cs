/*
 * Records one promotion discount applied to an invoice detail line and turns it into the flat
 * transfer object that replication sends on. Each row is tied to its InvoiceDetail through the
 * InvoiceDetailPromotion association, so it is reached from the line it discounts. AsCharmObject
 * copies the stored fields one for one. The explicit interface member returns that same DTO as an
 * object, so replication code working through the interface gets it without knowing the concrete
 * type.
 */
using System;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;

using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.Dto.Transactions;
using Galtefen.JSMS.Business.Helpers;

namespace Galtefen.JSMS.Business.Model.Store
{
    public class InvoiceDetailPromotion : Galtefen.JSMS.Business.Model.Base.BaseDO
        , Galtefen.JSMS.Business.Model.Base.IRepV3EntityReplicatedToSlave
    {
        public InvoiceDetailPromotion(Session sess) : base(sess) { }

        /// <summary>
        /// Each new instance gets a fresh random Gid when it is constructed, and the setter lets a
        /// stored or incoming value replace it.
        /// </summary>
        Guid _gid = Guid.NewGuid();
        public Guid Gid
        {
            get { return _gid; }
            set { SetPropertyValue<Guid>("Gid", ref _gid, value); }
        }

        InvoiceDetail _invoiceDetail;
        [Persistent("invoiceDetailId")]
        [Association("InvoiceDetailPromotion")]
        public InvoiceDetail InvoiceDetail
        {
            get { return _invoiceDetail; }
            set { SetPropertyValue<InvoiceDetail>("InvoiceDetail", ref _invoiceDetail, value); }
        }

        int _stackOrder;
        public int StackOrder
        {
            get { return _stackOrder; }
            set { SetPropertyValue<int>("StackOrder", ref _stackOrder, value); }
        }

        string _code;
        public string Code
        {
            get { return _code; }
            set { SetPropertyValue<string>("Code", ref _code, value); }
        }

        int _sequence;
        public int Sequence
        {
            get { return _sequence; }
            set { SetPropertyValue<int>("Sequence", ref _sequence, value); }
        }

        decimal _discountAmount;
        public decimal DiscountAmount
        {
            get { return _discountAmount; }
            set { SetPropertyValue<decimal>("DiscountAmount", ref _discountAmount, value); }
        }

        Guid _promotionGid;
        public Guid PromotionGid
        {
            get { return _promotionGid; }
            set { SetPropertyValue<Guid>("PromotionGid", ref _promotionGid, value); }
        }



        #region IRepV3EntityReplicatedToSlave Members

        /// <summary>
        /// Carries no reference to the owning InvoiceDetail: only the row's own id goes across as
        /// MasterId, and Sequence is renamed PromotionSequence in the DTO.
        /// </summary>
        public StoreTransactionDetailPromotionDto AsCharmObject()
        {
            return new Charm.Objects.Dto.Transactions.StoreTransactionDetailPromotionDto()
            {
                Gid = this.Gid,
                StackOrder = this.StackOrder,
                Code = this.Code,
                DiscountAmount = this.DiscountAmount,
                PromotionGid = this.PromotionGid,
                MasterId = this.id,

                PromotionSequence = this.Sequence
            };
        }

        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return this.AsCharmObject();
        }

        #endregion
    }
}
