/*
 * Pairs a printer code and description with a Windows printer name.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {

  public class PrinterDTO {

    public string code { get; set; }

    public string descrip { get; set; }

    public string windowsPrinterName { get;  set; }
  }


}
