/*
 * Imports products from an XML product-export file into the database. When the form loads, a
 * BackgroundWorker streams the file to read its header options and to list every ProductExportDTO
 * as a grid row, each marked for import. The import button starts a reader thread that parses
 * product elements into a shared ConcurrentQueue. Four worker threads take elements from that
 * queue, map each one onto a Product in a unit of work and commit it. Links to products that don't
 * exist yet are kept in shared map collections, so a product processed later can complete them.
 * Grid, progress and status updates are marshalled to the UI thread with Invoke or BeginInvoke.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.ExportImport;
using Galtefen.JSMS.Business.ExportImport.Model;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace Galtefen.JSMS.Application.Import
{
    using Product = Galtefen.JSMS.Business.Model.Product;
    public partial class ProductXmlImportForm : BaseForm
    {
        /// <summary>
        /// Session used for the security checks in the constructor and for opening each worker's
        /// unit of work.
        /// </summary>
        private AppSession _appSession;
        /// <summary>
        /// One row per ProductExportDTO found in the file, bound to the grid. Worker threads search
        /// it by gid and update a row's result flags on the UI thread.
        /// </summary>
        List<ProductClassImport> products;
        /// <summary>
        /// Hand-off from the reader thread to the worker threads. The reader pauses while more than
        /// four elements are waiting, which keeps only a few parsed elements in memory.
        /// </summary>
        ConcurrentQueue<XElement> productXml;
        /// <summary>
        /// Pending suggested and related links whose target product was not in the database when
        /// the source product was imported. Each map holds the source product's Gid and the missing
        /// linked Gid.
        /// </summary>
        SynchronizedCollection<ProductMap> _suggestedMaps;
        SynchronizedCollection<ProductMap> _relatedMaps;

        /// <summary>
        /// Set from the file header by the load pass, then overwritten by each worker thread from
        /// the checkboxes before importing.
        /// </summary>
        bool includeImages, includeCost, includeDescription, includeTitle, includePrice;
        string fileDescription;
        DateTime fileCreatedDate;

        /// <summary>
        /// Checked only by the reader thread's loops; worker threads end through _readerDone and an
        /// empty queue instead.
        /// </summary>
        CancellationToken _cancelToken;
        CancellationTokenSource _cancelSource;

        DateTime _startTime;

        /// <summary>
        /// Set to true by the reader thread once both passes are finished or cancelled. Workers
        /// keep running until this is true and the queue is empty.
        /// </summary>
        public bool _readerDone;
        Thread threadReader;

        /// <summary>
        /// Path of the XML file. It must be set before the form loads, because OnLoad starts
        /// reading it at once.
        /// </summary>
        public string FileName { get; set; }

        public ProductXmlImportForm(AppSession currentSession)
        {
            _appSession = currentSession;
            InitializeComponent();
            // The cost option is shown only when the session holds both cost-and-profit rights;
            // otherwise it is hidden.
            if (_appSession.secCheck(SecDefs.SYSTEM_COSTANDPROFIT) && _appSession.secCheck(SecDefs.SYSTEM_COSTANDPROFIT_PRODUCTXMPIMPORT))
            {
                TurnOffCostAndProfit(false);
            }
            else
            {
                TurnOffCostAndProfit(true);
            }
        }

        /// <summary>
        /// Shows or hides the cost checkbox together with its layout item, so no empty slot stays
        /// in the options row.
        /// </summary>
        private void TurnOffCostAndProfit(bool hide)
        {
            if (hide)
            {
                this.layoutControlItem7.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.ckIncludeCost.Visible = false;

            }
            else
            {
                this.layoutControlItem7.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInRuntime;
                this.ckIncludeCost.Visible = true;
            }
        }

        /// <summary>
        /// Binds the product rows to the grid. It is called only after the load pass has finished
        /// filling the list.
        /// </summary>
        void InitializeControls()
        {
            this.gcLabelExportGrid.DataSource = products;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.lcgLoadFile.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // Shows the loading group and starts the streaming pass that fills the product list
            // and the header options.
            this.bwFileReader.RunWorkerAsync();
        }

        /// <summary>
        /// Resets the shared queue, the done flag and the link maps for a new run, then starts the
        /// reader thread. The import button stays disabled until readerThread enables it again at
        /// the end of the run.
        /// </summary>
        private void bbiExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.lcgProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.productXml = new ConcurrentQueue<XElement>();
            _readerDone = false;
            _relatedMaps = new SynchronizedCollection<ProductMap>();
            _suggestedMaps = new SynchronizedCollection<ProductMap>();
            threadReader = new Thread(readerThread);
            threadReader.Start();
            _cancelSource = new CancellationTokenSource();
            _cancelToken = _cancelSource.Token;

            this.bbiImport.Enabled = false;
        }

        void MapSuggestedRelatedProducts(ProductExportDTO prdDTO, List<SuggestedRelatedImportClass> srProducts)
        {
            var tmp = new SuggestedRelatedImportClass();
            tmp.productGid = prdDTO.gid;
            foreach (Guid g in prdDTO.suggestedProducts)
            {
                tmp.suggestedProducts.Add(g);
            }
            foreach (Guid g in prdDTO.relatedProducts)
            {
                tmp.relatedProducts.Add(g);
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread. It walks the file once with a forward-only
        /// XmlReader, so large files are never loaded whole.
        /// </summary>
        private void bwFileReader_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.products = new List<ProductClassImport>();
            var ls = new LoadState();
            using (var reader = XmlReader.Create(this.FileName))
            while (reader.Read())
            {
                if (reader.IsStartElement())
                {
                    switch (reader.Name)
                    {
                        case "ProductExport":
                            // Only the exact text "True" turns an option on; a missing attribute
                            // or any other value leaves it off.
                            includeImages = reader.GetAttribute("IncludeImages") == "True";
                            includeCost = reader.GetAttribute("IncludeCost") == "True";
                            includePrice = reader.GetAttribute("IncludePrice") == "True";
                            includeDescription = reader.GetAttribute("IncludeDescription") == "True";
                            includeTitle = reader.GetAttribute("IncludeTitle") == "True";
                            fileDescription = reader.GetAttribute("Description");
                            // The date is parsed with the invariant culture. A missing or
                            // unparsable CreatedDate throws and ends the read.
                            fileCreatedDate = DateTime.Parse(reader.GetAttribute("CreatedDate"), System.Globalization.CultureInfo.InvariantCulture);
                            // The controls belong to the UI thread. Each checkbox is both ticked
                            // and enabled only when the file carries that data, so the user can
                            // untick an option but cannot turn on one the file lacks.
                            this.Invoke(new Action(() =>
                            {
                                this.ckIncludeImages.Checked = includeImages;
                                this.ckIncludeImages.Enabled = includeImages;
                                this.ckIncludeCost.Checked = includeCost;
                                this.ckIncludeCost.Enabled = includeCost;
                                this.ckImportPrice.Checked = includePrice;
                                this.ckImportPrice.Enabled = includePrice;
                                this.ckImportDescription.Checked = includeDescription;
                                this.ckImportDescription.Enabled = includeDescription;
                                this.ckImportTitle.Checked = includeTitle;
                                this.ckImportTitle.Enabled = includeTitle;

                                this.txtFileDescription.Text = fileDescription;
                                this.txtCreated.Text = fileCreatedDate.ToString("g");
                                this.lcgImportDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            }));
                            break;
                        case "ProductExportDTO":
                            // ReadOuterXml consumes a whole element and leaves the reader on the
                            // next node. This inner loop therefore reads consecutive
                            // ProductExportDTO siblings until some other node is reached.
                            while (reader.IsStartElement() && reader.Name == "ProductExportDTO")
                            {
                                var str = reader.ReadOuterXml();
                                var xml = XDocument.Parse(str);
                                var prdDTO = ProductExportDTO.FromXElement(xml.Document.Root);

                                var tmp = new ProductClassImport();
                                // Every row starts out selected for import; the user can clear the
                                // import check in the grid before starting.
                                tmp.import = true;
                                tmp.gid = prdDTO.gid;
                                tmp.styleNumber = prdDTO.styleNumber;
                                tmp.title = prdDTO.title;
                                tmp.hasErrored = false;
                                tmp.productType = prdDTO.productType;

                                ls.ProductsFound++;
                                this.products.Add(tmp);
                                // The same LoadState object is passed with every report, so the
                                // handler reads the count as it stands when the handler runs.
                                this.bwFileReader.ReportProgress(products.Count, ls);
                            }
                            break;
                    }
                }
            }
        }

        private void bwFileReader_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            var ls = e.UserState as LoadState;
            // The label changes only at multiples of ten. For example, with 37 products the last
            // text shown is "30 Products Found".
            if (ls.ProductsFound % 10 == 0) {
                this.txtLoadingStatus.Text = string.Format("{0} Products Found", ls.ProductsFound);
            }
        }

        /// <summary>
        /// Swaps the loading group for the product grid and enables the import button once the
        /// whole file has been scanned.
        /// </summary>
        private void bwFileReader_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.lcgLoadFile.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lcgProductList.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.InitializeControls();
            this.bbiImport.Enabled = true;
        }

        private void bwReaderAndMapper_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            
        }

        /// <summary>
        /// Runs on its own thread and feeds the queue in two passes over the file. The first pass
        /// queues productType "2" elements until it meets the first element of another type. After
        /// the queue drains, a second pass from the start queues every ProductExportDTO.
        /// </summary>
        void readerThread()
        {
            var reader = XmlReader.Create(this.FileName);
            // This is a deferred query, so each Count() call re-evaluates it against the current
            // import flags.
            var toImport = this.products.Where(pr => pr.import).Select(pr=> pr.gid);
            this.Invoke(new Action(() =>
            {
                this.lcgProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // The progress maximum is the number of rows marked for import.
                this.progressBarControl1.Properties.Maximum = toImport.Count();
                this.progressBarControl1.Properties.Step = 1;
                this.sbStop.Enabled = true;
                this.sbStop.Text = "Stop";                
            }));

            // The four workers start before any element is queued; until then they poll the empty
            // queue every 50 ms.
            List<Thread> workThreads = new List<Thread>();
            for (int i=0; i < 4; i++)
            {
                var wkT = new Thread(workThread);
                workThreads.Add(wkT);
                wkT.Start();
            } 

            _startTime = DateTime.Now;
            bool suggested = false;

            suggested = false;
            // The first pass ends on cancellation, at end of file, or once an element that is not
            // type "2" has been read.
            while (!_cancelToken.IsCancellationRequested && !reader.EOF && !suggested)
            {
                if (reader.IsStartElement())
                {
                    switch (reader.Name)
                    {
                        case "ProductExportDTO":
                            var str = reader.ReadOuterXml();
                            var xml = XDocument.Parse(str);
                            // For example, an element whose productType is "2" is queued now. The
                            // first element of another type is consumed here but not queued, and
                            // is picked up again by the second pass.
                            if (xml.Root.Element("productType").Value == "2")
                            {
                                this.productXml.Enqueue(xml.Document.Root);
                            }
                            else
                            {
                                suggested = true;
                            }
                            break;
                        default:
                            // Moves past any other start element. ReadOuterXml has already
                            // advanced the reader, so the ProductExportDTO case needs no extra
                            // Read.
                            reader.Read();
                            break;
                    }
                }
                else
                {
                    reader.Read();
                }
                
                // Back-pressure: the reader waits while more than four elements are queued.
                while (this.productXml.Count > 4)
                {
                    System.Threading.Thread.Sleep(50);
                }
            }

            // Waits until the workers have dequeued every first-pass element before the second
            // pass starts, or until cancellation.
            while(!_cancelToken.IsCancellationRequested && this.productXml.Count > 0)
            {
                System.Threading.Thread.Sleep(100);
            }

            reader.Close();
            // Reopens the file because XmlReader cannot rewind.
            reader = XmlReader.Create(this.FileName);

            while (!_cancelToken.IsCancellationRequested && !reader.EOF)
            {
                if (reader.IsStartElement())
                {
                    switch (reader.Name)
                    {
                        case "ProductExportDTO":
                            var str = reader.ReadOuterXml();
                            var xml = XDocument.Parse(str);
                            // The second pass queues every ProductExportDTO, including the type
                            // "2" elements that were already queued in the first pass.
                            this.productXml.Enqueue(xml.Document.Root);
                            break;
                        default:
                            reader.Read();
                            break;
                    }
                }
                else
                {
                    reader.Read();
                }

                while (this.productXml.Count > 4)
                {
                    System.Threading.Thread.Sleep(50);
                }
            }
            reader.Close();
            // Tells the workers that no more elements will arrive, so they leave their loops once
            // the queue is empty.
            _readerDone = true;

            // Joining every worker keeps this thread alive until all imports end, which is what
            // the FormClosing check depends on.
            foreach(Thread wt in workThreads)
            {
                wt.Join();
            }

            // Hides the progress group and re-enables the import button so a new run can start.
            this.Invoke(new Action(() =>
            {
                this.lcgProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.progressBarControl1.Properties.Maximum = toImport.Count();
                this.progressBarControl1.Properties.Step = 1;                
                this.bbiImport.Enabled = true;
            }));
        }

        /// <summary>
        /// Each of the four worker threads runs this loop. It takes an element from the queue,
        /// imports it if its row is still marked, and steps the progress bar.
        /// </summary>
        void workThread()
        {
            // Reloads the option flags from the checkboxes, so options the user unticked after
            // loading take effect. Every worker writes the same values.
            this.includeImages = this.ckIncludeImages.Checked;
            this.includeCost = this.ckIncludeCost.Checked;
            this.includeDescription = this.ckImportDescription.Checked;
            this.includeTitle = this.ckImportTitle.Checked;
            this.includePrice = this.ckImportPrice.Checked;
            var suggested = this.ckSuggested.Checked;
            // One unit of work per worker is used for all of its queries and commits; it is
            // disposed when the loop ends.
            var uow = _appSession.BeginUnitOfWork();
            // Keeps going after _readerDone is set until the queue is empty, so elements queued
            // just before the end are still handled.
            while (!_readerDone || this.productXml.Any())
            {
                XElement pr;
                if (this.productXml.TryDequeue(out pr))
                {
                    using (var curUow = _appSession.BeginUnitOfWork())
                    {
                        ProductExportDTO prdDTO = ProductExportDTO.FromXElement(pr);
                        // Elements with no matching row, or whose row was unticked, are dequeued
                        // and skipped, but they still step the progress bar.
                        var impPrd = this.products.FirstOrDefault(p => p.gid == prdDTO.gid);
                        if (impPrd != null && impPrd.import)
                        {
                            try
                            {
                                Product product;
                                // Matching order is Gid, then styleNumber, then a new Product. For
                                // example, a DTO with an unknown Gid whose styleNumber "S" already
                                // exists updates that existing product instead of creating a new
                                // one.
                                product = uow.Query<Product>().FirstOrDefault(p => p.Gid == prdDTO.gid);
                                if (product == null)
                                {
                                    product = uow.Query<Product>().FirstOrDefault(p => p.styleNumber == prdDTO.styleNumber);
                                    if (product == null)
                                    {
                                        product = new Product(uow);
                                    }
                                }

                                // Copies only the parts whose flags are on into the product.
                                prdDTO.MapToProduct(product, uow, includeTitle, includeDescription, includePrice, includeCost, includeImages);

                                // Link handling runs only when the suggested checkbox was ticked
                                // at the time the worker started.
                                if (suggested)
                                {
                                    // ToArray takes a snapshot because matched GUIDs are removed
                                    // from the same list inside the loop. After both loops, the
                                    // DTO lists hold only the links whose targets were not found.
                                    foreach (Guid g in prdDTO.suggestedProducts.ToArray())
                                    {
                                        var suggestedProduct = uow.Query<Product>().FirstOrDefault(p => p.Gid == g);
                                        if(suggestedProduct != null)
                                        {
                                            product.suggestedProducts.Add(suggestedProduct);
                                            prdDTO.suggestedProducts.Remove(g);
                                        }
                                    }
                                    foreach (Guid g in prdDTO.relatedProducts.ToArray())
                                    {
                                        var relatedProduct = uow.Query<Product>().FirstOrDefault(p => p.Gid == g);
                                        if (relatedProduct != null)
                                        {
                                            product.relatedProducts.Add(relatedProduct);
                                            prdDTO.relatedProducts.Remove(g);
                                        }
                                    }
                                    // Unresolved links are recorded with this product as the
                                    // source, so the linked product can complete them when it is
                                    // imported later.
                                    prdDTO.suggestedProducts.ForEach(g => this._suggestedMaps.Add(new ProductMap() { sourceProductGid = product.Gid, linkedProductGid=g }));
                                    prdDTO.relatedProducts.ForEach(g => this._relatedMaps.Add(new ProductMap() { sourceProductGid = product.Gid, linkedProductGid = g }));

                                    ProductMap[] suggestedMaps;
                                    // The lock on SyncRoot keeps the collection from being changed
                                    // by another worker while it is filtered. For example, if A
                                    // suggests B and B was missing when A was imported, the map
                                    // (A, B) is found here when B is imported. A is then added to
                                    // B's productsSuggesting and the map is removed.
                                    lock (this._suggestedMaps.SyncRoot)
                                        suggestedMaps = this._suggestedMaps.Where(map => map.linkedProductGid == product.Gid).ToArray();
                                    foreach(var suggestingMap in suggestedMaps)
                                    {
                                        var suggestingProduct = uow.Query<Product>().FirstOrDefault(p => p.Gid == suggestingMap.sourceProductGid);
                                        if (suggestingProduct != null)
                                        {
                                            product.productsSuggesting.Add(suggestingProduct);
                                            this._suggestedMaps.Remove(suggestingMap);
                                        }
                                    }
                                    ProductMap[] relatedMaps;
                                    lock (this._relatedMaps.SyncRoot)
                                        relatedMaps = this._relatedMaps.Where(map => map.linkedProductGid == product.Gid).ToArray();
                                    foreach (var relatingMap in relatedMaps)
                                    {
                                        var relatingProduct = uow.Query<Product>().FirstOrDefault(p => p.Gid == relatingMap.sourceProductGid);
                                        if (relatingProduct != null)
                                        {
                                            product.productsRelated.Add(relatingProduct);
                                            this._relatedMaps.Remove(relatingMap);
                                        }
                                    }
                                }
                                // Commits this product, its links and any new entity created
                                // through uow in one step.
                                uow.CommitChanges();
                                // The DTO's images are disposed once they have been committed, so
                                // each processed element releases its image resources.
                                if (prdDTO.mainImage != null)
                                    prdDTO.mainImage.Dispose();
                                if (prdDTO.smallImage != null)
                                    prdDTO.smallImage.Dispose();
                                if (prdDTO.largeImage != null)
                                    prdDTO.largeImage.Dispose();
                                // Invoke blocks this worker until the UI thread has marked the row
                                // Imported and scrolled to and selected it.
                                this.Invoke(new Action(() =>
                                {
                                    var tmp = this.products.FirstOrDefault(p => p.gid == prdDTO.gid);
                                    tmp.hasErrored = false;
                                    tmp.result = "Imported";
                                    tmp.imported = true;
                                    int rowHand = this.gvLabelExportGrid.GetRowHandle(this.products.IndexOf(tmp));
                                    this.gvLabelExportGrid.MakeRowVisible(rowHand);
                                    this.gvLabelExportGrid.SelectRow(rowHand);
                                    this.gvLabelExportGrid.RefreshRow(rowHand);
                                }));
                                
                               
                            }
                            catch (Exception ex)
                            {
                                // uow is reused for the next product on this worker, so its
                                // uncommitted changes are rolled back first.
                                uow.RollbackTransaction();
                                // Marks the row as failed with the exception message. The grid's
                                // format condition shades rows whose hasErrored is true.
                                this.BeginInvoke(new Action(() =>
                                {
                                    var tmp = this.products.FirstOrDefault(p => p.gid == prdDTO.gid);
                                    tmp.hasErrored = true;
                                    tmp.result = ex.Message;
                                    int rowHand = this.gvLabelExportGrid.GetRowHandle(this.products.IndexOf(tmp));                                    
                                    this.gvLabelExportGrid.MakeRowVisible(rowHand, true);
                                }));
                            }
                        }
                    }
                }
                else
                {
                    System.Threading.Thread.Sleep(50);
                }
                // pr is null only when TryDequeue found nothing, so the bar steps once for each
                // dequeued element, whether it was imported, skipped or failed.
                if (pr != null)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        this.progressBarControl1.PerformStep();
                    }));
                }
            }
            uow.Dispose();
        }

        /// <summary>
        /// readerThread joins every worker before it returns, so checking the reader thread alone
        /// also covers workers that are still importing.
        /// </summary>
        private void ProductXmlImportForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing is refused while the reader thread is still running.
            if (threadReader != null && threadReader.IsAlive)
            {
                e.Cancel = true;
                XtraMessageBox.Show("Cancel Import Before Closing Form");
            }
        }

        private void sbStop_Click(object sender, EventArgs e)
        {
            // This stops only the reader's loops. The workers then finish the elements already
            // queued, and the reader resets the UI once all of them have joined.
            this._cancelSource.Cancel();
            this.sbStop.Enabled = false;
            this.sbStop.Text = "Stopping";
        }

        /// <summary>
        /// Recomputes the estimate each time a worker steps the bar.
        /// </summary>
        private void progressBarControl1_EditValueChanged(object sender, EventArgs e)
        {
            var elapsed = DateTime.Now - _startTime;
            // The estimate is whole elapsed seconds divided by the number of steps done,
            // multiplied by the rows still to import (marked, not imported, not failed). For
            // example, 30 s after 10 steps with 40 rows left gives 3 × 40 = 120 s, shown as
            // 0:02:00.
            int togo = (int)(((decimal)(int)elapsed.TotalSeconds / decimal.Parse(this.progressBarControl1.EditValue.ToString())) * (decimal)this.products.Count(p => p.import && !p.imported && !p.hasErrored));
            var t = new TimeSpan(0, 0, togo);
            txtStatus.Text = string.Format("{0} Products Imported, {1}:{2:D2}:{3:D2} left", this.progressBarControl1.EditValue, t.Hours, t.Minutes, t.Seconds);
        }

        private void ckIncludeCost_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
