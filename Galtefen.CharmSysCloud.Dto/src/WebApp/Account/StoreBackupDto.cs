/*
 * Carries a store's backup settings; the four BackupMain strings fail data annotation validation
 * above 500 characters and match the same-named properties on StoreEditDto.
 */
using System.ComponentModel.DataAnnotations;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class StoreBackupDto
    {
        public int? Id { get; set; }
        public string Code { get; set; }
        public string Descrip { get; set; }
        [MaxLength(500)]
        public string BackupMainUrl { get; set; }
        [MaxLength(500)]
        public string BackupMainId { get; set; }
        [MaxLength(500)]
        public string BackupMainSecret { get; set; }
        [MaxLength(500)]
        public string BackupMainPassword { get; set; }
    }
}
