/*
 * Generic page of results: the returned items plus the overall total and the skip and take used.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21.Base
{
    public class GetAllResultMDto<T>
    {
        public T [] Results { get; set; }

        public int Total { get; set; }

        public int Take { get; set; }

        public int Skip { get; set; }
    }
}
