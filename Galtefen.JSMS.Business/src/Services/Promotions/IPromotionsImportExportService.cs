using System;
using System.Linq;
using DevExpress.Xpo;
using Newtonsoft.Json;
using Galtefen.Charm.Objects.DTO.Promotions;

namespace Galtefen.JSMS.Business.Services.Promotions
{
    /// <summary>
    /// Exports promotions to a file and imports them back.
    /// </summary>
    public interface IPromotionsImportExportService
    {
        void ImportPromotionFromJson(string json);
        string ExportPromotionWithCode(string code);
    }
}
