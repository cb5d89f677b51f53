/*
 * Pairs a CharmSettingId with its string Value for one store.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class StoreCharmSettingDto: DataObjectDto
    {
        public int CharmSettingId { get; set; }
        public string Value { get; set; }
    }
}
