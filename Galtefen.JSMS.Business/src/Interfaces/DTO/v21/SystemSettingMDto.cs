/*
 * Replicated mobile record for one system setting, held as a name and string value pair, with a
 * Deleted flag.
 */
using Galtefen.JSMS.Business.Annotations;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class SystemSettingMDto : IReplicatedMobileDto
    {
        public int Id { get; set; }

        public string Setting { get; set; }

        public string Value { get; set; }

        public bool Deleted { get; set; }
    }
}
