/*
 * Outcome flag and message; the defaults report no error and an empty message.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21.Base
{
    public class ResultMDto
    {
        public bool Errored = false;
        public string Message = "";
    }
}
