/*
 * Adds gift receipt settings to PanamaPrinterSettings. Three string columns of size 500 hold the
 * header, details and footer, and two of size 100 hold the request and response file name formats.
 */
using System;
using Migrator.Framework;
using System.Data;
using DevExpress.Utils.Extensions;

namespace Galtefen.JSMS.Business.Database.Changes._2015_12 {
    [Migration(2015, 12, 3,9,20)]
    public class PanamaGiftReceiptChanges : Migration {
        public override void Up() {
            Database.AddColumn("PanamaPrinterSettings", "giftHeader", DbType.String, 500);
            Database.AddColumn("PanamaPrinterSettings", "giftDetails", DbType.String, 500);
            Database.AddColumn("PanamaPrinterSettings", "giftFooter", DbType.String, 500);
            Database.AddColumn("PanamaPrinterSettings", "giftFileNameFormat", DbType.String, 100);
            Database.AddColumn("PanamaPrinterSettings", "giftResponseFileNameFormat", DbType.String, 100);
        }

        public override void Down() {
        }
    }
}
