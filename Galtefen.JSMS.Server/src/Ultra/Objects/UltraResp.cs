/*
 * Wraps a BI endpoint's result: an error flag plus the data, or the exception message when error
 * is true.
 */
namespace Galtefen.JSMS.Server.Controllers.Ultra.Objects
{
    public class UltraResp
    {
        public bool error { get; set; }
        public object response { get; set; }
    }

}
