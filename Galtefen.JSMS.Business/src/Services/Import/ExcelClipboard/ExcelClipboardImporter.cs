/*
 * Fills Items from tab-separated clipboard text of style number and quantity. ProcessData then
 * resolves each row to an inventory product and an integer quantity, and otherwise marks the row
 * errored with a note. ImportData must run first, since ProcessData walks Items, which stays null
 * until ImportData assigns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Xpo;
using System.Windows.Forms;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Model;
using ProductType = Galtefen.JSMS.Business.Model.ProductType;

namespace Galtefen.JSMS.Business.Services.Import.ExcelClipboard {
public class ExcelClipboardImporter : IExcelClipboardImporter {

    public IList<LineItem> Items { get; set; }

    public void ImportData() {

        Items = new List<LineItem>();
        // Clipboard access through Windows Forms needs an STA thread.
        var iData = Clipboard.GetDataObject();

        if (iData == null)
            return;

        var text = iData.GetData(DataFormats.Text)?.ToString();

        if (string.IsNullOrEmpty(text))
            return;
        
        // Both CR and LF split rows and empty entries are dropped, so CRLF endings and blank rows
        // yield no items.
        var lines = text.Split(new[] {'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries);

        foreach (var line in lines) {
            var parts = line.Split(new[] {'\t'});
            
            // Rows need at least two cells; any cells past the second are ignored.
            if(parts.Length <2)
                continue;
            
            Items.Add(new LineItem(){
                
                
                xlStyleNumber = parts[0],                
                xlQty = parts[1]
            
            });
            
        }
        
        
    }
    
    public async Task ProcessData(UnitOfWork uow) {        
        
        foreach (var line in Items) {
            // Set first so that each early continue leaves the row errored.
            line.Errored = true;
            
            try {
                
                // The match ignores case and trims the pasted value; if several products share the
                // style number, the first one returned wins.
                var products = await uow.Query<Product>().Where(p=>p.styleNumber.ToLower() == line.xlStyleNumber.Trim().ToLower()).AsyncEnumerate();
                
                line.Product = products.FirstOrDefault();
                
                if (line.Product == null) {
                    line.Notes = string.Format("Unable to find product with stylenumber");
                    continue;
                }
                
                if (line.Product.productType != ProductType.Inventory) {
                    line.Notes = string.Format("Item is not allowed to have inventory");
                    continue;
                }
                
                

                // Integer parse only, so text such as 3.0 or 1,000 fails.
                if (!int.TryParse(line.xlQty, out var qty)) {
                    line.Notes = "Invalid QTY";
                    continue;
                }
                
                line.Qty = qty;
                line.Notes = "";
                line.Errored = false;
                
            }
            catch (Exception e) {
                // One bad row is recorded, and the loop carries on with the next row.
                line.Errored = true;
                line.Notes = "Unexpected Error " + e.ToString();
            }
            
            
        }
        
        
        
        
    }
    
}
}
