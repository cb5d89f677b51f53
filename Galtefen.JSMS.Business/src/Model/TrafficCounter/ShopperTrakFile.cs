/*
 * Persists one downloaded traffic-counter file: its name, its whole content as a string, and when
 * it was downloaded and imported.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model.TrafficCounter
{
    public class ShopperTrakFile : BaseDO
    {
        public ShopperTrakFile(Session sess) : base(sess) { }

        private DateTime _dateDownloaded;
        public DateTime DateDownloaded
        {
            get { return _dateDownloaded; }
            set { SetPropertyValue("DateDownloaded", ref _dateDownloaded, value); }
        }
        /// <summary>
        /// Nullable, and it stays null until something sets the import time, unlike the required
        /// download time.
        /// </summary>
        private DateTime? _dateImported;
        public DateTime? DateImported
        {
            get { return _dateImported; }
            set { SetPropertyValue("DateImported", ref _dateImported, value); }
        }
        private string _fileName;
        public string FileName
        {
            get { return _fileName; }
            set { SetPropertyValue("FileName", ref _fileName, value); }
        }
        /// <summary>
        /// The full file text is kept in the record itself rather than as a path, so the record
        /// alone is enough to import it.
        /// </summary>
        private string _fileData;
        public string FileData
        {
            get { return _fileData; }
            set { SetPropertyValue("FileData", ref _fileData, value); }
        }
    }
}
