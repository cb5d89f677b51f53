/*
 * Creates the import record that ImportFile fills with details, stamped with the current time; it
 * is saved only when the owning session commits.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Interface.UltraPOS;

namespace Galtefen.JSMS.Business.Services.UltraPOSInterface
{
    public class UltraDataFileRepository
    {
        
        
        public UltraImportFileInfo CreteNewImportRecord(Session session, string fileName)
        {
            return new UltraImportFileInfo(session){
                FileNameImported = fileName,
                DateImported = DateTime.Now
            };
        }
    }
}
