/*
 * Holds one line of an imported file as a persisted row. It carries the link to its parent file,
 * an item number, a style number, price, quantity, an error flag, free-text comments and
 * CharmQuantity. The parent link is one end of the "Details" association and is stored in the
 * ultraFileInfoId column. Every setter goes through SetPropertyValue so the session tracks
 * changes.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Interface.UltraPOS
{
    public class UltraImportFileDetail : BaseDO
    {
        public UltraImportFileDetail(Session sess) : base(sess)
        {
        }

        /// <summary>
        /// This reference and UltraImportFileInfo.Details must keep the same association name
        /// "Details"; renaming one side breaks the pairing.
        /// </summary>
        UltraImportFileInfo _fileInfo;
        [Persistent("ultraFileInfoId")]
        [Association("Details")]
        public UltraImportFileInfo FileInfo
        {
            get => _fileInfo;
            set => SetPropertyValue<UltraImportFileInfo>(nameof(FileInfo), ref _fileInfo, value);
        }

        string _ixmezoStyleNumber;
        public string IxmezoStyleNumber
        {
            get => _ixmezoStyleNumber;
            set => SetPropertyValue(nameof(IxmezoStyleNumber), ref _ixmezoStyleNumber, value);
        }
        
        string _ultraItemNumber;
        public string UltraItemNumber
        {
            get => _ultraItemNumber;
            set => SetPropertyValue(nameof(UltraItemNumber), ref _ultraItemNumber, value);
        }

        decimal _ultraPrice;
        public decimal UltraPrice
        {
            get => _ultraPrice;
            set => SetPropertyValue(nameof(UltraPrice), ref _ultraPrice, value);
        }

        /// <summary>
        /// UltraQuantity holds the quantity read from the file; CharmQuantity is a separate field,
        /// so the two can differ.
        /// </summary>
        int _ultraQuantity;
        public int UltraQuantity
        {
            get => _ultraQuantity;
            set => SetPropertyValue(nameof(UltraQuantity), ref _ultraQuantity, value);
        }

        bool _errored;
        public bool Errored
        {
            get => _errored;
            set => SetPropertyValue(nameof(Errored), ref _errored, value);
        }

        private string _comments;
        
        public string Comments
        {
            get => _comments;
            set => SetPropertyValue(nameof(Comments), ref _comments, value);
        }

        /// <summary>
        /// AddImportedDetail does not set this, so it stays 0 until assigned afterwards.
        /// </summary>
        private int _charmQuantity;
        public int CharmQuantity
        {
            get => _charmQuantity;
            set => SetPropertyValue(nameof(CharmQuantity), ref _charmQuantity, value);
        }
        
        
    }
}
