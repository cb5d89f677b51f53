/*
 * Describes one cash drawer: oid, name, ip and whether it can be controlled.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    public class CashDrawerDTO
    {
        public int oid { get; set; }
        public string name { get; set; }
        public string ip { get; set; }
        public bool isControllable { get; set; }
    }
}
