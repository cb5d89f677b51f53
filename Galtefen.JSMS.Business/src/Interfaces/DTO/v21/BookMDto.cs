/*
 * A book with its SheetMDto array; Sheets has no initializer, so it is null until set, unlike the
 * snapshot's arrays.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class BookMDto : IReplicatedMobileDto
    {
        public int Id { get; set; }
        
        public string Code { get; set; }

        public string Descrip { get; set; }

        public SheetMDto[] Sheets { get; set; }

        public bool Deleted { get; set; }
    }
}
