/*
 * Stores a report layout as serialized bytes, together with a name, description, type, gid and
 * read-only flag, and turns the layout into a DevExpress XtraReport. GetReport loads the saved
 * bytes when there are any. Otherwise it returns a built-in layout for PaymentReceipt templates
 * and an empty report for every other type. CreateCopy, ExportToFile and ImportFromFile move the
 * same four values (description, name, type and layout bytes) between templates or through an XML
 * file shaped by ReportTemplateXML. usedBy and isAssignedTo scan the ReceiptReportTemplate links
 * in the session to find which receipt kinds use this template.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

using System.IO;
using DevExpress.XtraReports.UI;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Summary description for ReportTemplate.
    /// </summary>
    public class ReportTemplate : Model.Base.BaseBO
    {
        public ReportTemplate(DevExpress.Xpo.Session session) : base(session)
        {
        }

        #region Persistent Properties

        /// <summary>
        /// Serialized report layout. Null means nothing has been saved, and GetReport answers that
        /// case with a default report.
        /// </summary>
        private byte[] _report;
        public byte[] report
        {
            get
            {
                return _report;
            }
            set
            {
                SetPropertyValue("report", ref _report, value);
            }
        }

        private String _name;
        public String name
        {
            get
            {
                return _name;
            }
            set
            {
                SetPropertyValue("name", ref _name, value);
            }
        }


        private System.Guid _gid;

        /// <summary>
        /// No method here assigns gid, and both CreateCopy and the XML export leave it out.
        /// </summary>
        public System.Guid gid
        {
            get
            {
                return _gid;
            }
            set
            {
                SetPropertyValue("gid", ref _gid, value);
            }
        }

        private bool _readOnly;
        /// <summary>
        /// readOnly is only stored: no method in this class consults it, and CreateCopy does not
        /// carry it over.
        /// </summary>
        public bool readOnly
        {
            get { return _readOnly; }
            set { SetPropertyValue<bool>("readOnly", ref _readOnly, value); }
        }

        private String _description;
        public String description
        {
            get
            {
                return _description;
            }
            set
            {
                SetPropertyValue("description", ref _description, value);
            }
        }

        private ReportTemplateType _type;
        public ReportTemplateType type
        {
            get { return _type; }
            set { SetPropertyValue<ReportTemplateType>("type", ref _type, value); }
        }

        #endregion


        public DevExpress.XtraReports.UI.XtraReport GetReport()
        {

            // Only the empty-layout, non-PaymentReceipt path and the stored-bytes path reach the
            // final return. The PaymentReceipt default returns early.
            DevExpress.XtraReports.UI.XtraReport res = null;

            if (report != null)
            {
                // return saved report from the database
                res = XtraReport.FromStream(new MemoryStream(report), true);

            }
            else
            {
                // special-case the payment receipt to have a default report
                // which is suitable for as a nice receipt-sized printout
                if (type is ReportTemplateType.PaymentReceipt)
                    return new Reports.DefaultReceipts.PaymentReceipt();

                else
                {
                    // otherwise just return an empty one
                    res = new XtraReport();
                }
            }

            return res;
        }

        // Duplicate this template into another copy
        public ReportTemplate CreateCopy()
        {
            // The copy shares this object's session and is not saved here. gid and readOnly are
            // not carried over, and the name gets a prefix, e.g. "Receipt" becomes "New Receipt".
            // report is the same array instance, so both templates point at one array until either
            // is replaced.
            var template = new ReportTemplate(this.Session)
            {
                description = this.description,
                name = "New " + this.name,
                report = this.report,
                type = this.type
            };
            return template;
        }

        public void ExportToFile(string filename)
        {
            // Only description, name, type and the layout bytes are written, and XmlSerializer
            // writes the byte array as base64 text.
            var xmlRT = new ReportTemplateXML
            {
                Description = _description,
                Name = _name,
                Type = _type,
                ReportData = _report
            };

            var xmla = new XmlSerializer(xmlRT.GetType());
            // A null encoding makes XmlTextWriter write UTF-8 with no encoding declaration. The
            // file is created, or overwritten if it exists.
            var writer = new System.Xml.XmlTextWriter(filename, null);
            xmla.Serialize(writer, xmlRT);

            writer.Close();
        }

        public void ImportFromFile(string filename)
        {
            // The four values are overwritten only when the file deserializes to a
            // ReportTemplateXML. The stream is closed in finally even when deserialization throws,
            // and nothing is saved here.
            var xmla = new XmlSerializer(typeof(ReportTemplateXML));
            var r = File.OpenRead(filename);
            try
            {
                var rt = xmla.Deserialize(r) as ReportTemplateXML;
                if (rt != null)
                {
                    description = rt.Description;
                    name = rt.Name;
                    type = rt.Type;
                    report = rt.ReportData;
                }
            }
            finally
            {
                r.Close();
            }
        }

        [DevExpress.Xpo.NonPersistent()]
        public int typeAsInt => (int)type;

        [DevExpress.Xpo.NonPersistent()]
        public String usedBy
        {
            get
            {
                // Loads every ReceiptReportTemplate in the session, with InTransaction so
                // uncommitted ones count, and then filters in memory. A template used for sale and
                // gift receipts yields "Sale Receipt,Gift Receipt", and an unused one yields an
                // empty string.
                var tl = Session.Query<Model.ReceiptReportTemplate>().InTransaction().ToList().Where(rrt => rrt.rpt.id == id).Select(r => r.receiptReportTypeAsString);
                return String.Join(",", tl);
            }
        }
        public bool isAssignedTo(ReceiptReportType receiptReportType)
        {
            // Returns true only when some link has both the given receipt kind and this template's
            // id. It loads all links the same way usedBy does.
            return Session.Query<Model.ReceiptReportTemplate>().InTransaction().ToList().Any(rrt => rrt.receiptType == receiptReportType && rrt.rpt.id == id);
        }
    }

    // XML Serialization Details
    public class ReportTemplateXML
    {
        /// <summary>
        /// XmlSerializer needs public settable properties and a parameterless constructor. The
        /// property names become the XML element names, so renaming one stops files written before
        /// the rename from importing that value.
        /// </summary>
        public string Name {get;set;}
        public string Description {get;set;}
        public ReportTemplateType Type {get;set;}
        public Byte[] ReportData {get;set;}
    }
}
