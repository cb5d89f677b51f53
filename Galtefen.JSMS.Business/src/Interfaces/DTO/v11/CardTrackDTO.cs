/*
 * Holds up to three card tracks and picks the one to hand to the processor.
 */
using System.Runtime.Serialization;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    [DataContract]
    public class CardTrackDTO
    {
        [DataMember]
        public string Track1 { get; set; }
        [DataMember]
        public string Track2 { get; set; }
        [DataMember]
        public string Track3 { get; set; }

        public string ProcessorTrackData()
        {
            // Track2 is used when it is non-empty. Otherwise Track1 is returned as is, even if it
            // is also null or empty; Track3 is never read here.
            return !string.IsNullOrEmpty(Track2) ? Track2 : Track1;
        }
    }
}
