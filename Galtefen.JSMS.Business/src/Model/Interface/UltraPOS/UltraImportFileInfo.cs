/*
 * Represents one imported file as a persisted header: the file name, when it was imported, when it
 * was processed, and its line rows through the "Details" association. AddImportedDetail is the
 * shown path for creating those rows in the same session.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model.Interface.UltraPOS
{
    public class UltraImportFileInfo : BaseDO
    {
        public UltraImportFileInfo(Session sess) : base(sess)
        {
        }

        string _fileNameImported;
        public string FileNameImported
        {
            get => _fileNameImported;
            set => SetPropertyValue(nameof(FileNameImported), ref _fileNameImported, value);
        }

        /// <summary>
        /// Both dates are nullable; null means the step has not been recorded.
        /// </summary>
        DateTime? _dateImported;
        public DateTime? DateImported
        {
            get => _dateImported;
            set => SetPropertyValue(nameof(DateImported), ref _dateImported, value);
        }

        DateTime? _dateProcessed;
        public DateTime? DateProcessed
        {
            get => _dateProcessed;
            set => SetPropertyValue(nameof(DateProcessed), ref _dateProcessed, value);
        }

        [Association("Details")]
        public XPCollection<UltraImportFileDetail> Details => GetCollection<UltraImportFileDetail>(nameof(Details));

        /// <summary>
        /// Creates the row in this object's session with Errored false. It links the row both by
        /// setting FileInfo and by adding it to Details, and returns it so the caller can set
        /// Comments or CharmQuantity. Nothing is saved until the session commits.
        /// </summary>
        public UltraImportFileDetail AddImportedDetail(string ultraNumber, string ixmezoNumber, int qty,decimal price)
        {
            var d = new UltraImportFileDetail(Session)
            {
                Errored = false,
                FileInfo = this,
                UltraItemNumber = ultraNumber,
                IxmezoStyleNumber = ixmezoNumber,
                UltraQuantity = qty,
                UltraPrice = price,
            };
            this.Details.Add(d);
            return d;
        }
    }
}
