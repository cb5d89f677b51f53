using System.Threading.Tasks;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Services.Import.ExcelClipboard {
/// <summary>
/// Reads rows copied from Excel off the clipboard (ImportData), then applies them in a unit of
/// work (ProcessData).
/// </summary>
public interface IExcelClipboardImporter {
    void ImportData();
    Task ProcessData(UnitOfWork uow);
}
}
