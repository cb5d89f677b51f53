/*
 * Describes one phone number of a customer; CustomerDTO keeps a list of these in its phones
 * collection.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    public class CustomerPhoneDTO : BaseDTO {
        public Guid gid { get; set; }
        public string number { get; set; }
        public int phoneType { get; set; }  //See PhoneType.cs
        public string ext { get; set; }
    }
    
}
