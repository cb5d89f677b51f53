/*
 * Tracks one request being processed; the constructor gives each instance a new random Gid and a
 * fresh status object, and leaves Errored false and ErrorMessage null.
 */
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using System;

namespace Galtefen.JSMS.Business.Interfaces.Common
{
    public class ProcessRequest
    {
        public Guid Gid { get; set; }
        public RequestStatusDTO Status { get; set; }
        public bool Errored { get; set; }
        public string ErrorMessage { get; set; }

        public ProcessRequest()
        {
            Gid = Guid.NewGuid();
            Status = new RequestStatusDTO();
        }
    }
}
