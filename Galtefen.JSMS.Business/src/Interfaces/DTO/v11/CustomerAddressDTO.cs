/*
 * One customer address: a numeric type, three address lines, city, state and zip, phone and
 * receipt name, and primary and international flags. cityIntName, provinceName and countryName are
 * separate fields alongside these. gid identifies the address and, unlike Group and User, gets no
 * default value.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    public class CustomerAddressDTO : BaseDTO
    {
        public int addressType { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string address3 { get; set; }
        public string cityName { get; set; }
        public string stateName { get; set; }
        public string stateCode { get; set; }
        public string zipCode { get; set; }
        public string receiptName { get; set; }
        public string phoneNumber { get; set; }
        public string addressDescription { get; set; }
        public bool primary { get; set; }
        public bool international { get; set; }
        public string cityIntName { get; set; }
        public string provinceName { get; set; }
        public string countryName { get; set; }
        public Guid gid { get; set; }
    }
}
