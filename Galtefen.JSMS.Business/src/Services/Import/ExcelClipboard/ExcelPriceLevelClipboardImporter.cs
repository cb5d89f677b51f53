/*
 * Imports pasted rows of style number, sales price and suggested retail price into Items.
 * ProcessData then resolves the product and parses both prices for each row. A row comes out of
 * ProcessData unerrored only when its product is found and both prices parse. Otherwise Notes
 * names the first step that failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Xpo;
using System.Windows.Forms;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.Import.ExcelClipboard {
public class ExcelPriceLevelClipboardImporter : IExcelClipboardImporter {

    public IList<PriceLevelLineItem> Items { get; set; }

    public void ImportData() {

        Items = new List<PriceLevelLineItem>();
        var iData = Clipboard.GetDataObject();

        if (iData == null)
            return;

        var text = iData.GetData(DataFormats.Text)?.ToString();

        if (string.IsNullOrEmpty(text))
            return;
        
        var lines = text.Split(new[] {'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries);

        foreach (var line in lines) {
            var parts = line.Split(new[] {'\t'});
            
            // A row ending in a tab still has three cells with an empty last one, so it is kept
            // here and later fails the retail price parse.
            if(parts.Length <3)
                continue;
            
            Items.Add(new PriceLevelLineItem(){
                
                
                xlStyleNumber = parts[0],                
                xlsalesPrice = parts[1],
                xlsuggestedRetailPrice = parts[2]
            
            });
            
        }
        
        
    }
    
    public async Task ProcessData(UnitOfWork uow) {        
        
        foreach (var line in Items) {
            line.Errored = true;
            
            try {
                
                // Trimmed, case-insensitive match; the first product returned is taken.
                var products = await uow.Query<Product>().Where(p=>p.styleNumber.ToLower() == line.xlStyleNumber.Trim().ToLower()).AsyncEnumerate();
                
                line.Product = products.FirstOrDefault();
                
                if (line.Product == null) {
                    line.Notes = string.Format("Unable to find product with stylenumber");
                    continue;
                }
                
                decimal salesPrice;
                // Parses with the current culture's number format, so the decimal separator
                // follows that culture.
                if (!decimal.TryParse(line.xlsalesPrice, out salesPrice)) {
                    line.Notes = "Invalid SalesPrice";
                    continue;
                }
                
                // Stored before the retail price is checked, so a row that fails at the retail
                // price keeps its parsed sales price while still marked errored.
                line.salesPrice = salesPrice;
                
                decimal srp;
                if (!decimal.TryParse(line.xlsuggestedRetailPrice, out srp)) {
                    line.Notes = "Invalid SuggestedRetail";
                    continue;
                }
                
                line.suggestedRetailPrice = srp;

                // Both checks passed, so the note is cleared and the row is marked good.
                line.Notes = "";
                line.Errored = false;
                
            }
            catch (Exception e) {
                // A failure here records the exception text and moves on to the next row.
                line.Errored = true;
                line.Notes = "Unexpected Error " + e.ToString();
            }
            
            
        }
        
        
        
        
    }
    
}
}
