/*
 * Reads tab-separated pairs of style number and external item number from the clipboard into
 * Items. ProcessData then matches each style number to a product. Only the product lookup is
 * checked, and the external item number text is kept exactly as pasted. ProcessData expects
 * ImportData to have set Items first.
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
public class ExcelExternalItemNumbersImporter {

    public IList<ExternalItemNumberItem> Items { get; set; }

    public void ImportData() {

        // Replaced on every call, so an empty or non-text clipboard leaves an empty list.
        Items = new List<ExternalItemNumberItem>();
        var iData = Clipboard.GetDataObject();

        if (iData == null)
            return;

        var text = iData.GetData(DataFormats.Text)?.ToString();

        if (string.IsNullOrEmpty(text))
            return;
        
        var lines = text.Split(new[] {'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries);

        foreach (var line in lines) {
            var parts = line.Split(new[] {'\t'});
            
            // Both cells are required; any third column is ignored.
            if(parts.Length <2)
                continue;
            
            Items.Add(new ExternalItemNumberItem(){
                
                
                StyleNumber = parts[0],                
                ExternalItemNumber = parts[1]
            
            });
            
        }
        
        
    }
    
    public async Task ProcessData(UnitOfWork uow) {        
        
        foreach (var line in Items) {
            line.Errored = true;
            
            try {
                
                // Trimmed, case-insensitive style match; the first product returned is used.
                var products = await uow.Query<Product>().Where(p=>p.styleNumber.ToLower() == line.StyleNumber.Trim().ToLower()).AsyncEnumerate();
                
                line.Product = products.FirstOrDefault();
                
                if (line.Product == null) {
                    line.Notes = string.Format("Unable to find product with stylenumber");
                    continue;
                }
                
                // Clears the Not Processed default, so a matched row shows no note.
                line.Notes = "";
                line.Errored = false;
                
            }
            catch (Exception e) {
                // The exception text, stack trace included, goes into Notes, and the loop moves
                // on.
                line.Errored = true;
                line.Notes = "Unexpected Error " + e.ToString();
            }
            
            
        }
        
        
        
        
    }
    
}
}
