/*
 * A book identified by id and code, with a description and its sheets. The constructor creates an
 * empty sheets list, so a new instance never has a null list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    [DataContract]
    public class BookDTO : BaseDTO
    {
        [DataMember]
        public int id { get; set; }
        [DataMember]
        public string code { get; set; }
        [DataMember]
        public string description { get; set; }
        [DataMember]
        public List<SheetDTO> sheets { get; set; }

        public BookDTO()
        {
            sheets = new List<SheetDTO>();
        }
    }
}
