using System.IO;
using System.Threading.Tasks;
using Galtefen.JSMS.Business.Services.Promotions;

namespace Galtefen.JSMS.Business.Services.S3Sharing
{
    /// <summary>
    /// Brings in a promotion shared through the sharing bucket (charmc download promotion): the
    /// JSON under promotions/&lt;code&gt;.promo.json, imported as the promotion import/export does.
    /// </summary>
    public class PromotionS3SharingService
    {
        private readonly S3SharingService _sharingService;
        private readonly IPromotionsImportExportService _importExportService;

        public PromotionS3SharingService(S3SharingService sharingService, IPromotionsImportExportService importExportService)
        {
            _sharingService = sharingService;
            _importExportService = importExportService;
        }

        public async Task DownloadPromotionWithCode(string code)
        {
            using (var stream = await _sharingService.DownloadFile(S3SharingService.PathPromotions + code + ".promo.json"))
            using (var reader = new StreamReader(stream))
            {
                _importExportService.ImportPromotionFromJson(await reader.ReadToEndAsync());
            }
        }
    }
}
