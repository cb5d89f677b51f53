/*
 * A registration request identifies a machine by Guid with a store key and a server flag, and the
 * result carries an error flag and message alongside a salt id and secret.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.StoreApi.License
{
    public class ComputerRegistrationDto
    {
        public Guid MachineGid { get; set; }
        public string Descrip { get; set; }
        public string StoreApiKey { get; set; }
        public bool IsServer { get; set; }
    }

    public class ComputerRegistrationResultDto
    {
        public bool Errored { get; set; }
        public string ErrorMessage { get; set; }
        public string SaltId { get; set; }
        public string Secret { get; set; }
    }
}
