/*
 * Exchanges X12 EDI files with vendors over FTP. Receive pulls each EDI-enabled vendor's files,
 * turns 810 invoices into received orders and records 997 acknowledgments on the matching purchase
 * order. Transmit builds an 850 purchase order file and uploads it. Receive sets _uow, which
 * ProcessINTFiles, ConvertToRO and getPOLocation all use, so those only work after Receive.
 * Transmit fills _po, the date and time stamps and ediFileName before Generate850File writes a
 * temp file, which UploadFTPEdiFile then reads back by the same name. The 850's control numbers
 * are the purchase order id padded to nine digits, and 997 handling strips that padding to find
 * the order again.
 */
using DevExpress.Xpo;
using OopFactory.X12.Parsing;
using OopFactory.X12.Parsing.Model;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Model.Settings;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.EDI.Segments;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.IO;
using Galtefen.JSMS.Business.Model;


namespace Galtefen.JSMS.Business.Services.EDI
{
    /// <summary>
    /// Both paths share the _vendors list: Receive adds every EDI-enabled vendor, and Transmit adds
    /// the order's vendor, which Generate850File reads and UploadFTPEdiFile sends to.
    /// </summary>
    public class EDI : IPOInterface
    {
        /// <summary>
        /// Written into every generated segment as its element separator; PID descriptions have
        /// this character removed so they cannot split into extra elements.
        /// </summary>
        const string ELEMENTSEPERATOR = "*";
        List<ProductVendor> _vendors = new List<ProductVendor>();
        /// <summary>
        /// Replaced by SetFileName before any file is generated or uploaded.
        /// </summary>
        string ediFileName = "Ixmezo_850.edi";
        /// <summary>
        /// Filled by Receive from the system.locationId setting and compared with the second N1
        /// identification code of each incoming invoice.
        /// </summary>
        string identCode = "";

        public EDI()
        {
        }

        public void Receive(Galtefen.Framework.Business.AppSession was, bool isTest = false)
        {
            // The unit of work opened here is used by every query and commit on the receive path,
            // including ConvertToRO and getPOLocation.
            _uow = was.BeginUnitOfWork();
            identCode = was.settings.system["system.locationId"];
            // Only vendors flagged ediAvailable are queried; each one's FTP files are processed in
            // turn below.
            foreach (var vendor in _uow.Query<ProductVendor>().Where(v => v.ediAvailable == true).ToList()) _vendors.Add(vendor);

            foreach (var vendor in _vendors)
            {
                ProcessINTFiles(vendor, isTest);
            }

        }
        /// <summary>
        /// Each listed file is downloaded and dispatched on its transaction type, and changes are
        /// committed after each file. Afterwards, the system.deleteEDIFiles setting decides whether
        /// the vendor's files are removed from FTP.
        /// </summary>
        void ProcessINTFiles(ProductVendor vendor, bool isTest = false)
        {
            var ret = new List<string>();
            var vFTP = new VendorFTPService();
            ret = vFTP.GetFileList(vendor);
            // Collects 810 files addressed to another store so that the deletion step at the end
            // leaves them on the server.
            var otherStoreFiles = new List<string>();

            foreach (var filePath in ret)
            {
                var localFile = vFTP.Download(vendor, filePath);
                // Only the first transaction of the first functional group is read; First throws
                // if the file has no group or transaction.
                Transaction firstTrans = EDIParser.ParseEDIFile(localFile).FunctionGroups.First().Transactions.First();

                // Element 1 of the transaction is its ST01 set identifier, which selects the
                // handling below; other types are only committed and considered for deletion.
                var transactionType = firstTrans.GetElement(1);

                if (transactionType == "810")
                {
                    // The segment objects are filled while walking the transaction and then handed
                    // together to ConvertToRO.
                    var bigSeg = new BIGSegement();
                    var nteSeg = new NTESegement();
                    var name1Seg1 = new Name1Segement();
                    var name3Seg1 = new Name3Segement();
                    var name4Seg1 = new Name4Segement();
                    var name1Seg2 = new Name1Segement();
                    var name3Seg2 = new Name3Segement();
                    var name4Seg2 = new Name4Segement();
                    var itdSeg = new ITDSegement();
                    var tds = new TDSSegement();
                    var it1s = new List<IT1Segement>();
                    var pids = new List<PIDSegment>();
                    var ctt = new CTTSegment();
                    bool otherStore = false;
                    foreach (var segment in firstTrans.Segments)
                    {
                        if (segment.SegmentId == "BIG")
                        {
                            bigSeg.BIG01_Date = segment.GetElement(1);
                            bigSeg.BIG02_InvoiceNumber = segment.GetElement(2);
                            bigSeg.BIG03_SubmittedDate = segment.GetElement(3);
                            bigSeg.BIG04_PurchaseOrderNumber = segment.GetElement(4);
                        }
                        if (segment.SegmentId == "NTE")
                        {
                            // Both elements of every NTE segment are kept; ConvertToRO joins them
                            // into the order comment with no separator.
                            nteSeg.NTELines.Add(segment.GetElement(1));
                            nteSeg.NTELines.Add(segment.GetElement(2));
                        }
                        if (segment.SegmentId == "N1")
                        {
                            // The first N1 seen fills the first slot and any later N1 writes into
                            // the second, so a third N1 overwrites the second.
                            if (String.IsNullOrEmpty(name1Seg1.N102_Name))
                            {
                                name1Seg1.N102_Name = segment.GetElement(2);
                            }
                            else
                            {
                                name1Seg2.N102_Name = segment.GetElement(2);
                            }
                            if (String.IsNullOrEmpty(name1Seg1.N104_IdentificationCode))
                            {
                                name1Seg1.N104_IdentificationCode = segment.GetElement(4);
                            }
                            else
                            {
                                name1Seg2.N104_IdentificationCode = segment.GetElement(4);
                            }
                            // A code other than this store's stops reading this file's segments;
                            // no received order is made from it and it is not deleted. Later files
                            // are still processed.
                            if (name1Seg2.N104_IdentificationCode != null && name1Seg2.N104_IdentificationCode != identCode) { otherStore = true; break; }
                        }
                        // N3 and N4 use the same first-slot-then-second-slot rule as N1, each
                        // field checked on its own.
                        if (segment.SegmentId == "N3")
                        {
                            if (String.IsNullOrEmpty(name3Seg1.N301_Address1Information))
                            {
                                name3Seg1.N301_Address1Information = segment.GetElement(1);
                            }
                            else
                            {
                                name3Seg2.N301_Address1Information = segment.GetElement(1);
                            }
                        }
                        if (segment.SegmentId == "N4")
                        {
                            if (String.IsNullOrEmpty(name4Seg1.N401_CityName))
                            {
                                name4Seg1.N401_CityName = segment.GetElement(1);
                            }
                            else
                            {
                                name4Seg2.N401_CityName = segment.GetElement(1);
                            }
                            if (String.IsNullOrEmpty(name4Seg1.N402_State))
                            {
                                name4Seg1.N402_State = segment.GetElement(2);
                            }
                            else
                            {
                                name4Seg2.N402_State = segment.GetElement(2);
                            }
                            if (String.IsNullOrEmpty(name4Seg1.N403_Zip))
                            {
                                name4Seg1.N403_Zip = segment.GetElement(3);
                            }
                            else
                            {
                                name4Seg2.N403_Zip = segment.GetElement(3);
                            }
                        }
                        if (segment.SegmentId == "ITD")
                        {
                            itdSeg.ITD01 = segment.GetElement(1);
                            itdSeg.ITD02 = segment.GetElement(2);
                            itdSeg.ITD03 = segment.GetElement(3);
                            itdSeg.ITD04 = segment.GetElement(4);
                            itdSeg.ITD05 = segment.GetElement(5);
                            itdSeg.ITD06 = segment.GetElement(6);
                        }
                        // One IT1Segement per IT1 line; ConvertToRO uses only the SKU in element 7
                        // and the quantity in element 2, and only when no purchase order matches.
                        if (segment.SegmentId == "IT1")
                        {
                            var it1 = new IT1Segement();
                            it1.IT101 = segment.GetElement(1);
                            it1.IT102_QTY = segment.GetElement(2);
                            it1.IT103 = segment.GetElement(3);
                            it1.IT104_Price = segment.GetElement(4);
                            it1.IT105 = segment.GetElement(5);
                            it1.IT106 = segment.GetElement(6);
                            it1.IT107_SKU = segment.GetElement(7);
                            it1.IT108 = segment.GetElement(8);
                            it1.IT109 = segment.GetElement(9);
                            it1s.Add(it1);
                        }
                        if (segment.SegmentId == "PID")
                        {
                            var pid = new PIDSegment();
                            pid.PID01_ItemType = segment.GetElement(1);
                            pid.PID02 = segment.GetElement(2);
                            pid.PID03 = segment.GetElement(3);
                            pid.PID04 = segment.GetElement(4);
                            pid.PID05_Description = segment.GetElement(5);
                            pids.Add(pid);
                        }
                        if (segment.SegmentId == "TDS")
                        {
                            tds.TDS1 = segment.GetElement(1);
                        }
                        if (segment.SegmentId == "CTT")
                        {
                            ctt.CTT01_NumberOfLineItems = segment.GetElement(1);
                        }

                    }
                    // A file with another store's code is recorded so it survives deletion; every
                    // other 810 goes to ConvertToRO.
                    if (otherStore) otherStoreFiles.Add(filePath);
                    else ConvertToRO(bigSeg, nteSeg, name1Seg1, name3Seg1, name4Seg1, name1Seg2, name3Seg2, name4Seg2, itdSeg, it1s, pids, tds, ctt, vendor, localFile);
                }
                if (transactionType == "997")
                {
                    //make 997 processing to change the recieved ackTime
                    var ack = new ACKSegement();
                    foreach (var segment in firstTrans.Segments)
                    {
                        if (segment.SegmentId == "AK1")
                        {
                            ack.ACK1_01 = segment.GetElement(1);
                            ack.ACK1_02 = segment.GetElement(2);
                            // The 850 sent by Transmit uses the purchase order id padded to nine
                            // digits as its control number. An AK1 value of "000000042" trims to
                            // "42" and matches the order whose id is 42.
                            var poNumber = ack.ACK1_02.TrimStart(new char[] {'0'});
                            var po = _uow.Query<PurchaseOrder>().FirstOrDefault(p => p.id.ToString() == poNumber);
                            if (po != null)
                            {
                                // The acknowledgment time is set to now, and the raw 997 file is
                                // stored on the order as ackFile.
                                po.ackTime = DateTime.Now;
                                 //attach EDIFile
                                FileStream stream = System.IO.File.OpenRead(localFile);
                                Byte[] b = null;
                                try
                                {
                                    // The buffer is sized to the whole file, so the file is read
                                    // in one call; the finally block closes the stream even if
                                    // reading throws.
                                    Byte[] buffer = new Byte[stream.Length];
                                    stream.Read(buffer, 0, Convert.ToInt32(stream.Length));
                                    stream.Close();
                                    b = buffer;
                                    po.ackFile = b;
                                }
                                finally
                                {
                                    stream.Close();
                                }
                            }
                        }
                        if (segment.SegmentId == "AK9")
                        {
                            ack.ACK9_01 = segment.GetElement(1);
                            ack.ACK9_02 = segment.GetElement(2);
                            ack.ACK9_03 = segment.GetElement(3);
                            ack.ACK9_04 = segment.GetElement(4);
                        }
                    }
                }
                // Committing per file saves each acknowledgment's changes before the next file is
                // downloaded.
                _uow.CommitChanges();
            }
           
            //check settings to see if FTP files need to be deleted
            var setting = _uow.Query<SystemSetting>().FirstOrDefault(s => s.setting == "system.deleteEDIFiles");
            // Deletion needs the setting row. Its value must parse with Convert.ToBoolean, for
            // example "True" or "false", or this throws. Every listed file is deleted, including
            // types that were not handled, except an 810 addressed to another store.
            if (setting != null) { 
                bool shouldDelete = Convert.ToBoolean(setting.value); 
                if (shouldDelete){
                    // Files listed at the start but recorded as another store's 810 are skipped.
                    foreach(var filePath in ret.Except(otherStoreFiles))
                    {
                        vFTP.DeleteFileFromFTP(vendor, filePath);
                    }
                }

            }
        }

        /// <summary>
        /// Creates one received order from a parsed 810 unless an order with the same invoice
        /// number already exists, compared without regard to case; in that case it returns at once
        /// and adds nothing.
        /// </summary>
        void ConvertToRO(
            BIGSegement bigSeg, 
            NTESegement nteSeg,
            Name1Segement name1Seg1,
            Name3Segement name3Seg1,
            Name4Segement name4Seg1,
            Name1Segement name1Seg2,
            Name3Segement name3Seg2,
            Name4Segement name4Seg2,
            ITDSegement itdSeg,
            List<IT1Segement> it1s,
            List<PIDSegment> pids,
            TDSSegement tds,
            CTTSegment ctt,
            ProductVendor vendor,
            string filePath
            )
        {
            var ro = _uow.Query<ReceivedOrder>().FirstOrDefault(p => p.invoiceNumber.ToUpper() == bigSeg.BIG02_InvoiceNumber.ToUpper());
            if (ro == null) { ro = new ReceivedOrder(_uow); }
            else return;

            // The invoice's BIG04 value is matched against poNumber without regard to case; a
            // missing match sends the order down the SKU-based branch.
            var po = _uow.Query<PurchaseOrder>().FirstOrDefault(p => p.poNumber.ToUpper() == bigSeg.BIG04_PurchaseOrderNumber.ToUpper());
            //get File
            FileStream fileInfo = System.IO.File.OpenRead(filePath);
            Byte[] b = null;
            try
            {
                Byte[] buffer = new Byte[fileInfo.Length];
                fileInfo.Read(buffer, 0, Convert.ToInt32(fileInfo.Length));
                fileInfo.Close();
                b = buffer;
            }
            finally
            {
                fileInfo.Close();
            }
            if (po != null)
            {
                // With a matching purchase order, the order's details, location and vendor come
                // from that order and the IT1 lines are not used.
                ro.LinkToPurchaseOrder(po);
                ro.assignLocation(po.DefaultLocation.id);
                ro.assignVendor(po.vendor.id);
            }
            else
            {
                foreach (var it1 in it1s)
                {
                    // Each IT1 line becomes a detail from its SKU and quantity; Convert.ToInt32
                    // throws on a quantity such as "12.5" or an empty element.
                    ro.addNewDetail(it1.IT107_SKU, Convert.ToInt32(it1.IT102_QTY));
                }
                // Without a purchase order, the location comes from getPOLocation, which may
                // throw, and the vendor is the one whose FTP folder held the file.
                ro.assignLocation(getPOLocation().id);
                ro.assignVendor(vendor.id);
            }
            
            // Every detail is marked as fully received. For example, cost 4.50 and qtyordered 3
            // give total 13.50 and qtyreceived 3.
            foreach(var detail in ro.receivedOrderDetails)
            {
                detail.total = detail.cost * detail.qtyordered;
                detail.qtyreceived = detail.qtyordered;
            }
            ro.invoiceNumber = bigSeg.BIG02_InvoiceNumber;
            foreach(var line in nteSeg.NTELines)
            {
                ro.ediFileComment += line;
            }
            // Every occurrence of "ZZZ" is removed from the joined NTE text.
            ro.ediFileComment  =ro.ediFileComment.Replace("ZZZ", "");
            // BIG03 must be exactly eight digits in yyyyMMdd form, or ParseExact throws and no
            // order is saved.
            ro.billDate = DateTime.ParseExact(bigSeg.BIG03_SubmittedDate, "yyyyMMdd", CultureInfo.InvariantCulture);
            ro.type = ReceivedOrderType.Purchase;
            ro.isSubmitted = false;
            ro.ediFile = b;

            // The order is committed once before setRONumber and again after, so the number is
            // assigned to an order that is already saved.
            _uow.CommitChanges();

            ro.setRONumber();

            _uow.CommitChanges();
        }

        /// <summary>
        /// Looks up the location used for received orders that have no purchase order. It prefers
        /// the PurchaseOrderReceipt default, then a location described as "SAFE" in any case, and
        /// otherwise throws.
        /// </summary>
        public ProductLocation getPOLocation()
        {
            ProductLocation ret = null;
            var setting = _uow.Query<ProductLocationDefault>().Where(p => p.type == DefaultLocationType.PurchaseOrderReceipt).FirstOrDefault();
            if(setting != null)
            {
                ret = setting.location;
            }

            if (ret == null)
            {
                ret = _uow.Query<ProductLocation>().Where(l => l.description.ToUpper() == "SAFE").FirstOrDefault();
            }
            if(ret == null)
            {
                throw new Exception("A Product Location has not been set for Purchase Orders and a Safe Location has not been added to the system. Please handle these things before Using Purchase Orders.");
            }

            return ret;
        }

        private UnitOfWork _uow;

        /// <summary>
        /// Set by Transmit; SetFileName and Generate850File read the order and its session through
        /// it.
        /// </summary>
        private PurchaseOrder _po;

        FileStream stream;

        /// <summary>
        /// ediDate (yyMMdd) and editTime (HHmm) are stamped once per Transmit, so the ISA and GS
        /// headers carry the same date and time.
        /// </summary>
        string ediDate;
        string editTime;

        string fileTypeName;


        /// <summary>
        /// Order of steps: record the order and its vendor, name the file, stamp date and time,
        /// write the file, then upload it. A failure while generating is rethrown with a prefixed
        /// message, and the upload does not run.
        /// </summary>
        public void Transmit(PurchaseOrder po, EDIFileType type, bool isTest = false)
        {
            _po = po;
            _vendors.Add(po.vendor);
            SetFileName(type);
            ediDate = DateTime.Now.ToString("yyMMdd", CultureInfo.InvariantCulture);
            editTime = DateTime.Now.ToString("HHmm", CultureInfo.InvariantCulture);
            try
            {
                if (isTest)
                {
                    GenerateTestEDIFile(type);
                }
                else
                {
                    GenerateEDIFile(type);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Cannot Generate The EDI File, " + ex.Message);
            }

            UploadFTPEdiFile();
        }

        /// <summary>
        /// Both branches build the same name: poNumber, then the system.locationId value with
        /// spaces removed, then "_850.edi". For example, order "1001" at location "ST 12" gives
        /// "1001ST12_850.edi".
        /// </summary>
        void SetFileName(EDIFileType fileType)
        {
            switch (fileType)
            {
                case EDIFileType.Production:
                    ediFileName = _po.poNumber + _po.Session.Query<SystemSetting>().FirstOrDefault(s => s.setting == "system.locationId").value.ToString().Replace(" ", "") + "_850.edi";
                    break;
                default:
                    ediFileName = _po.poNumber + _po.Session.Query<SystemSetting>().FirstOrDefault(s => s.setting == "system.locationId").value.ToString().Replace(" ", "") + "_850.edi";
                    break;
            }
        }

        /// <summary>
        /// Reads the temp file that Generate850File wrote under ediFileName and sends it to each
        /// vendor in _vendors; the first failure is rethrown with a prefixed message, and later
        /// vendors are not tried.
        /// </summary>
        void UploadFTPEdiFile()
        {
            foreach (var vendor in _vendors)
            {
                try
                {
                    VendorFTPService vendorFTP = new VendorFTPService();
                    vendorFTP.SendToOutbox(vendor, ediFileName, new FileStream(System.IO.Path.GetTempPath() + ediFileName, FileMode.OpenOrCreate));
                }
                catch (Exception ex)
                {
                    throw new Exception("Cannot FTP file to Vendor Outbox, " + ex.Message);
                }
            }
        }

        /// <summary>
        /// The test path differs from GenerateEDIFile only in passing true, which marks the
        /// interchange with usage indicator "T" instead of "P".
        /// </summary>
        void GenerateTestEDIFile(EDIFileType fileType)
        {
            switch (fileType)
            {
                case EDIFileType.Production:
                    Generate850File(true);
                    break;
                default:
                    Generate850File(true);
                    break;
            }
        }

        void GenerateEDIFile(EDIFileType fileType)
        {
            switch (fileType)
            {
                case EDIFileType.Production:
                    Generate850File(false);
                    break;
                default:
                    Generate850File(false);
                    break;
            }
        }

        /// <summary>
        /// Builds the full 850 interchange for _po from the ISA, GS and ST headers, the BEG, DTM,
        /// N1, N3 and N4 segments, and a PO1 and PID pair for each detail. CTT and the SE, GE and
        /// IEA footers follow. The text is written as ASCII to the temp folder under ediFileName.
        /// </summary>
        private void Generate850File(bool isTest)
        {

            // Only the first vendor in _vendors supplies envelope overrides; FirstOrDefault
            // returning null would make the override checks below throw.
            var vendor = _vendors.FirstOrDefault();

            // These are the envelope defaults; each one is replaced below by the vendor's own
            // value when that value is not null or empty.
            var _ediISAAuthorizationQualifier = "00";
            var _ediISAAuthorizationInformation = "          ";
            var _ediISASecurityQualifier = "00";
            var _ediISASecurityInformation = "          ";
            var _ediISAReceiverQualifier = "12";
            var _ediISARegsiterName = "5550100001     ";
            var _ediGS9 = "PO";
            var _ediGSReceiverCode = "5550100001";
            var _ediGS07 = "X";
            var _ediGS08 = "004010";

            int _lineIncCheckInt = 0;

            var _isaStart = new ISAQualifier();
            var _gsHeader = new GSQualifier();
            var _stHeader = new STTransaction();
            var _begSegement = new BEGSegement();
            var _dtmSegement = new DTMSegment();
            var _name1Segement = new Name1Segement();
            var _nameAddressSeg = new Name3Segement();
            var _geographySeg = new Name4Segement();
            var _ctt = new CTTSegment();

            if (!string.IsNullOrEmpty(vendor.ediISAAuthorizationQualifier))
            {
                _ediISAAuthorizationQualifier = vendor.ediISAAuthorizationQualifier;
            }
            if (!string.IsNullOrEmpty(vendor.ediISAAuthorizationInformation))
            {
                _ediISAAuthorizationInformation = vendor.ediISAAuthorizationInformation;
            }
            if (!string.IsNullOrEmpty(vendor.ediISASecurityQualifier))
            {
                _ediISASecurityQualifier = vendor.ediISASecurityQualifier;
            }
            if (!string.IsNullOrEmpty(vendor.ediISASecurityInformation))
            {
                _ediISASecurityInformation = vendor.ediISASecurityInformation;
            }
            if (!string.IsNullOrEmpty(vendor.ediISAReceiverQualifier))
            {
                _ediISAReceiverQualifier = vendor.ediISAReceiverQualifier;
            }
            if (!string.IsNullOrEmpty(vendor.ediISAReceiverId))
            {
                _ediISARegsiterName = vendor.ediISAReceiverId;
            }
            if (!string.IsNullOrEmpty(vendor.ediGSIdentifierCode))
            {
                _ediGS9 = vendor.ediGSIdentifierCode;
            }
            if (!string.IsNullOrEmpty(vendor.ediGSReceiverCode))
            {
                _ediGSReceiverCode = vendor.ediGSReceiverCode;
            }
            if (!string.IsNullOrEmpty(vendor.ediGSAgencyCode))
            {
                _ediGS07 = vendor.ediGSAgencyCode;
            }
            if (!string.IsNullOrEmpty(vendor.ediGSVersionNumber))
            {
                _ediGS08 = vendor.ediGSVersionNumber;
            }

            // The purchase order id is padded to nine digits, e.g. 42 becomes "000000042". It is
            // used as the ISA, GS and ST control number and repeated in their matching footers.
            var _ediControlNumber = _po.id.ToString("D9");

            _isaStart.ISA01_AuthorizationQualifier = _ediISAAuthorizationQualifier;
            _isaStart.ISA02_AuthorizationInformation = _ediISAAuthorizationInformation;
            _isaStart.ISA03_SecurityQualifer = _ediISASecurityQualifier;
            _isaStart.ISA04_SecurityInformation = _ediISASecurityInformation;
            _isaStart.ISA05_IDQualifer = "12";
            _isaStart.ISA06_SenderId = "5550100000     ";
            _isaStart.ISA07_IDQualifer = _ediISAReceiverQualifier;
            _isaStart.ISA08_ReceiverId = _ediISARegsiterName;
            _isaStart.ISA09_Date = ediDate; //yymmdd
            _isaStart.ISA10_Time = editTime; //HHMM
            _isaStart.ISA11_ControlStandardsIdentifier = "U";
            _isaStart.ISA12_ControlVersionNumber = "00001";
            _isaStart.ISA13_ControlNumber = _ediControlNumber;
            _isaStart.ISA14_ACKNumber = "0";
            // isTest only changes the usage indicator; the rest of the file is built the same way.
            if (isTest)
            {
                _isaStart.ISA15_UsageIndication = "T";
            }
            else
            {
                _isaStart.ISA15_UsageIndication = "P";
            }
            _isaStart.ISA16_ElementSeperator = ELEMENTSEPERATOR;
            _isaStart.IEA01_FunctionalGroups = "1";
            _isaStart.IEA02_ControlNumber = _isaStart.ISA13_ControlNumber;

            _gsHeader.GS01_IndetifierCode = _ediGS9;
            _gsHeader.GS02_SenderCode = "5550100000";
            _gsHeader.GS03_ReceiverCode = _ediGSReceiverCode;
            _gsHeader.GS04_Date = ediDate;
            _gsHeader.GS05_Time = editTime;
            _gsHeader.GS06_GroupControlNumber = _ediControlNumber;
            _gsHeader.GS07_AgencyCode = _ediGS07;
            _gsHeader.GS08_Version = _ediGS08;
            _gsHeader.ElementSeperator = ELEMENTSEPERATOR;
            _gsHeader.GE01_TransactionSets = "1";
            _gsHeader.GE02_ControlNumber = _gsHeader.GS06_GroupControlNumber;

            _stHeader.ST01_IDNumber = "850";
            _stHeader.ST02_ControlNumber = _ediControlNumber;
            _stHeader.SE02_ControlNumber = _stHeader.ST02_ControlNumber;
            _stHeader.ElementSeperator = ELEMENTSEPERATOR;

            _begSegement.BEG01_TransSetPurposeCode = "00";
            _begSegement.BEG02_PurchaseOrderTypeCode = "SA";
            _begSegement.BEG03_PurchaseOrderNumber = _po.poNumber;
            _begSegement.BEG04_ReleaseNumber = "";
            _begSegement.BEG05_Date = DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            _begSegement.ElementSeperator = ELEMENTSEPERATOR;

            _dtmSegement.DTM01_DateTimeQualifier = "010";
            _dtmSegement.DTM02_DateTimeDate = DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            _dtmSegement.ElementSeperator = ELEMENTSEPERATOR;

            _name1Segement.N101_EntityIdentifierCode = "ST";
            _name1Segement.N102_Name = _po.Session.Query<SystemSetting>().FirstOrDefault(s => s.setting == SettingKeys.skSystemStoreName).value.ToString();
            _name1Segement.N103_IdentificationCodeQualifier = "92";
            _name1Segement.N104_IdentificationCode = _po.Session.Query<SystemSetting>().FirstOrDefault(s => s.setting == "system.locationId").value.ToString();
            _name1Segement.ElementSeperator = ELEMENTSEPERATOR;

            _nameAddressSeg.N301_Address1Information = _po.Session.Query<SystemSetting>().FirstOrDefault(s => s.setting == SettingKeys.skSystemStoreAddress1).value.ToString();
            _nameAddressSeg.N302_Address2Information = "";
            _nameAddressSeg.ElementSeperator = ELEMENTSEPERATOR;

            // The setting is expected in the form "City, st Zip". Splitting on ',' gives "City"
            // and " st Zip", and splitting the second part on ' ' gives "", "st" and "Zip", which
            // is why state and zip are at indexes 1 and 2. Without exactly one space after the
            // comma, the state and zip are read from the wrong pieces or the indexing throws.
            var cityStateZipArr = _po.Session.Query<SystemSetting>().FirstOrDefault(s => s.setting == SettingKeys.skSystemStoreCityStateZip).value.ToString().Split(',');
            var cityArr = cityStateZipArr[0];
            var stateZipArr = cityStateZipArr[1].Split(' ');
            var state = stateZipArr[1];
            var zip = stateZipArr[2];
             _geographySeg.N401_CityName =cityArr;
            _geographySeg.N402_State = state.ToUpper();
            _geographySeg.N403_Zip = zip;
            _geographySeg.N404_Country = "";
            _geographySeg.ElementSeperator = ELEMENTSEPERATOR;

            // Counts the segments from ST through N4: ST, BEG, DTM, N1, N3 and N4 make 6. This
            // running total becomes SE01.
            _lineIncCheckInt = _lineIncCheckInt + 6;
            var header = _isaStart.GenerateISAHeader() + Environment.NewLine + _gsHeader.GenerateGSHeader() + Environment.NewLine + _stHeader.GenerateSTHeader() + Environment.NewLine;
            var transHeader = _begSegement.GenerateBEGSegment() + Environment.NewLine + _dtmSegement.GenerateDTMSegment() + Environment.NewLine + _name1Segement.GenerateName1Segment() + Environment.NewLine + _nameAddressSeg.GenerateAddressSegement() + Environment.NewLine + _geographySeg.GenerateGeography() + Environment.NewLine;
            var details = "";
            var loopCount = 1;
            foreach (PurchaseOrderDetail detail in _po.purchaseOrderDetails)
            {
                var po1 = new PO1Segment();
                // Line numbers start at 1 and rise by one per detail in the order they are
                // enumerated.
                po1.PO101_AssignedIdentification = (loopCount++).ToString();
                po1.PO102_QuantityOrdered = detail.qtyordered.ToString();
                po1.PO103_UnitOfMeasureCode = "EA";
                // Price is the product's price rounded to two places and formatted with the
                // invariant culture.
                po1.PO104_UnitPrice = Math.Round(detail.product.price, 2).ToString(CultureInfo.InvariantCulture);
                po1.PO105_BasisOfUnitPriceCode = "";
                po1.PO106_VendorItemNumber = "VN";
                // The vendor SKU is sent when present; otherwise the style number is used, which
                // is always sent in PO109 as well.
                if (!string.IsNullOrEmpty(detail.product.vendorSku))
                {
                    po1.PO107_ProdServiceId = detail.product.vendorSku;
                }
                else
                {
                    po1.PO107_ProdServiceId = detail.product.styleNumber;
                }
                po1.PO108_ProdServiceIdQualifier = "IN";
                po1.PO109_ProductId = detail.product.styleNumber;
                po1.ElementSeperator = ELEMENTSEPERATOR;

                // Each detail adds two segments, the PO1 here and the PID at the end of the loop.
                _lineIncCheckInt = _lineIncCheckInt + 1;
                details = details + po1.GeneratePO1() + Environment.NewLine;

                var pid = new PIDSegment();
                pid.PID01_ItemType = "F";
                pid.PID02 = "";
                pid.PID03 = "";
                pid.PID04 = "";
                // Both "*" (the element separator) and "~" are removed from the title before it is
                // written.
                pid.PID05_Description = detail.product.title.Replace("*","");
                pid.PID05_Description = pid.PID05_Description.Replace("~", "");
                pid.ElementSeperator = ELEMENTSEPERATOR;

                details = details + pid.GeneratePID() + Environment.NewLine;

                _lineIncCheckInt = _lineIncCheckInt + 1;
            }

            // CTT01 is the number of detail lines and CTT02 the sum of their ordered quantities;
            // quantities 2 and 3 give "2" and "5".
            _ctt.CTT01_NumberOfLineItems = _po.purchaseOrderDetails.Count().ToString();
            _ctt.CTT02_HashTotal = _po.purchaseOrderDetails.Sum(d => d.qtyordered).ToString();
            _ctt.ElementSeperator = ELEMENTSEPERATOR;
            // Adds CTT and SE itself. With three details the total is 6 + 3×2 + 2 = 14, written to
            // SE01.
            _lineIncCheckInt = _lineIncCheckInt + 2;

            _stHeader.SE01_IncludedSegments = _lineIncCheckInt.ToString();
            var setTotal = _ctt.GenerateCTT() + Environment.NewLine;
            var transFooter = _stHeader.GenerateSTFooter() + Environment.NewLine + _gsHeader.GenerateGSFooter() + Environment.NewLine + _isaStart.GenerateISAFooter();


            // FileMode.Create replaces any earlier file of the same name. ASCII encoding turns any
            // character outside ASCII into '?'.
            stream = new FileStream(System.IO.Path.GetTempPath() + ediFileName, FileMode.Create);
            var content = header + transHeader + details + setTotal + transFooter;
            Byte[] info = null;
            info = Encoding.ASCII.GetBytes(content);
            stream.Write(info, 0, info.Length);
            stream.Close();
        }
    }
}
