/*
 * Persists a sales tax rate through XPO and exposes it in three ways: through ITaxRateTable for
 * tax calculation, as a percentage string for display, and as a StoreTaxTableDto for replication.
 * The interface members read and write the same persisted properties, so the session tracks a
 * change made through either path.
 */
using System;
using DevExpress.Xpo;
using Galtefen.Charm.Common.TaxCalculation;
using Galtefen.Charm.Objects.Dto.Management;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Store
{
    /// <summary>
    /// A sales tax rate (table TaxTable): the rate as a fraction (0.07 for 7 %), an optional
    /// secondary rate, the state it applies to, and whether it is the default rate used when an
    /// invoice's addresses pick none. Replicated to the cloud as StoreTaxTableDto.
    /// </summary>
    [Persistent("TaxTable")]
    public class TaxTable : BaseBO, IRepV3RootEntityReplicatedToSlave<StoreTaxTableDto>, ITaxRateTable
    {
        public TaxTable(Session session) : base(session) { }

        /// <summary>
        /// Each new object starts with its own Guid, which replication copies into the DTO's Gid.
        /// </summary>
        private Guid _gid = Guid.NewGuid();
        private State _state;
        private decimal _rate;
        private decimal _secondaryTaxRate;
        private bool _defaultRate;
        /// <summary>
        /// New rates start active.
        /// </summary>
        private bool _active = true;
        private string _description;

        [Persistent("gid")]
        public Guid Gid
        {
            get { return _gid; }
            set { SetPropertyValue("Gid", ref _gid, value); }
        }

        public State state
        {
            get { return _state; }
            set { SetPropertyValue("state", ref _state, value); }
        }

        public decimal rate
        {
            get { return _rate; }
            set { SetPropertyValue("rate", ref _rate, value); }
        }

        public decimal SecondaryTaxRate
        {
            get { return _secondaryTaxRate; }
            set { SetPropertyValue("SecondaryTaxRate", ref _secondaryTaxRate, value); }
        }

        public bool defaultRate
        {
            get { return _defaultRate; }
            set { SetPropertyValue("defaultRate", ref _defaultRate, value); }
        }

        public bool Active
        {
            get { return _active; }
            set { SetPropertyValue("Active", ref _active, value); }
        }

        [Size(120)]
        public string Description
        {
            get { return _description; }
            set { SetPropertyValue("Description", ref _description, value); }
        }

        /// <summary>
        /// Tax calculation sees rate as TaxRate1 and SecondaryTaxRate as TaxRate2. Setting either
        /// through the interface goes through SetPropertyValue, the same as a direct set.
        /// </summary>
        decimal ITaxRateTable.TaxRate1
        {
            get { return rate; }
            set { rate = value; }
        }

        decimal ITaxRateTable.TaxRate2
        {
            get { return SecondaryTaxRate; }
            set { SecondaryTaxRate = value; }
        }

        /// <summary>The rate as a percentage, as the invoice screens show it (7.5 %).</summary>
        [NonPersistent]
        public string AsString
        {
            // The fraction is scaled by 100 and printed with at most four decimals and no trailing
            // zeros: 0.075 gives "7.5 %" and 0.07 gives "7 %". The current culture picks the
            // decimal separator.
            get { return (rate * 100m).ToString("0.####") + " %"; }
        }

        public override string ToString()
        {
            // An empty or null description falls back to the percentage, so a rate of 0.07 with no
            // description shows as "7 %".
            return string.IsNullOrEmpty(Description) ? AsString : Description;
        }

        object IRepV3EntityReplicatedToSlave.AsCharmObject() => AsCharmObject();

        public StoreTaxTableDto AsCharmObject()
        {
            // A null state gives a null StateMasterId, and every other value is copied as it
            // stands.
            return new StoreTaxTableDto
            {
                MasterId = id,
                Gid = Gid,
                StateMasterId = state?.id,
                Rate = rate,
                IsDefaultRate = defaultRate,
                IsActive = Active,
                Descrip = Description,
                SecondaryTaxRate = SecondaryTaxRate,
                ModifiedByMasterId = modifiedBy?.id,
                CreatedByMasterId = createdBy?.id,
                ModifiedTime = modifiedTime,
                CreatedTime = createdTime,
                Comments = comments
            };
        }
    }
}
