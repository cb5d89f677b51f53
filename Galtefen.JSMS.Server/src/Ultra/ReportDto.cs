/*
 * Holds a name paired with a decimal amount, with no behavior.
 */
namespace Galtefen.JSMS.Server.Controllers.Ultra
{
    public class ReportDto
    {
        public string Name { get; set; }
        public decimal Valor { get; set; }
    }
}
