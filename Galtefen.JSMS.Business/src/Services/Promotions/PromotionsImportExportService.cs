/*
 * Imports and exports store promotions as JSON, matching them by Code. Import deserializes a
 * promotion definition, updates the existing promotion with that code or creates a new one, and
 * commits. Export serializes the promotion found by code.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Newtonsoft.Json;
using Galtefen.Charm.Objects.DTO.Promotions;

namespace Galtefen.JSMS.Business.Services.Promotions
{
    public class PromotionsImportExportService : IPromotionsImportExportService
    {
        private Framework.Services.Security.IAppSession _appSession;

        public PromotionsImportExportService(Framework.Services.Security.IAppSession session)
        {
            _appSession = session;
        }

        public void ImportPromotionFromJson(string json)
        {

            StorePromotionDefinitionDto promoObject = JsonConvert.DeserializeObject<StorePromotionDefinitionDto>(json);

            // Code is the lookup key, so a blank or whitespace-only code is rejected before any
            // database work.
            if (string.IsNullOrWhiteSpace(promoObject.Code))
            {
                throw new Exception("Code is empty");

            }

            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {

                var promo = uow.Query<Model.Store.Promotions.Promotion>().FirstOrDefault(p => p.Code == promoObject.Code);

                if (promo == null)
                {
                    promo = new Model.Store.Promotions.Promotion(uow);
                    promo.Code = promoObject.Code;
                }


                // New and existing promotions go through the same update path, so a new one has
                // only its Code set before this call.
                promo.UpdateFromPromotionDefinitionObject(promoObject, false);

                uow.CommitChanges();

            }

        }


        public string ExportPromotionWithCode(string code)
        {

            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                var promo = uow.Query<Model.Store.Promotions.Promotion>().FirstOrDefault(p => p.Code == code);

                if (promo == null)
                {
                    // When no promotion has this code, the method returns null instead of throwing
                    // an exception.
                    return null;
                }

                return promo.AsJsonString();
            }
        }
    }
}
