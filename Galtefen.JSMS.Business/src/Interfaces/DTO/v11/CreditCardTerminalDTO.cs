/*
 * Describes one card terminal by code and host name, with its status text and an idle flag.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    public class CreditCardTerminalDTO
    {
        public string code { get; set; }
        public string hostName { get; set; }
        public string status { get; set; }
        public bool idle { get; set; }
    }

}
