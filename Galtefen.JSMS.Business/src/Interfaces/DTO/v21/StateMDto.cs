/*
 * Replicated mobile record for a state: Id, Gid, name, code and a Deleted flag.
 */
using Galtefen.JSMS.Business.Annotations;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class StateMDto : IReplicatedMobileDto
    {
        public int Id { get; set; }

        public string Gid { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public bool Deleted { get; set; }
    }
}
