/*
 * Returns the spooler settings as one PanamaPrinterSettings object.
 */
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.DataAccess.Repositories
{
    public interface ISpoolerFiscalRepository
    {
        PanamaPrinterSettings GetSpoolerSettings();
    }
}
