/*
 * Persists a currency with a code and a description and turns it into a StoreCurrencyDto for
 * replication. The id goes to MasterId and the description goes to Value.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.DTO.Lookups;

namespace Galtefen.JSMS.Business.Model.MultiCurrency
{
    public class Currency : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreCurrencyDto>
    {
        public Currency(Session sess) : base(sess) { }

        private String _code;
        public String Code
        {
            get { return _code; }
            set { SetPropertyValue("Code", ref _code, value); }
        }

        private String _descrip;
        public String Descrip
        {
            get { return _descrip; }
            set { SetPropertyValue("Descrip", ref _descrip, value); }
        }
        public StoreCurrencyDto AsCharmObject()
        {
            return new StoreCurrencyDto()
            {
                MasterId = this.id,
                Code = this.Code,
                Value = this.Descrip,
            };
        }

        /// <summary>
        /// The explicit interface member hands the same DTO, typed as object, to callers that hold
        /// only the non-generic interface.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return this.AsCharmObject();
        }
    }
}
