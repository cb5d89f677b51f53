/*
 * Replicated mobile record for a municipality, identified by Id and Gid, with a name, a fiscal
 * code and a Deleted flag.
 */
using Galtefen.JSMS.Business.Annotations;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class MunicipalityMDto : IReplicatedMobileDto
    {
        public int Id { get; set; }

        public string Gid { get; set; }

        public string Name { get; set; }

        public string FiscalCode { get; set; }

        public bool Deleted { get; set; }
    }
}
