/*
 * Builds a settings window with a tree of categories on the left and the page for the chosen tree
 * node on the right. The nested ConfigNode list in _nodes gives each node its label, the page type
 * to show and any child nodes. The constructor runs InitializeComponent first, which creates the
 * tree and hooks its focus event, and then loads _nodes into the tree through the recursive
 * AddNodes, storing each ConfigNode as its node's tag. When focus is about to move,
 * treeList1_BeforeFocusNode reads that tag and asks the current page whether it may close. If it
 * may, the handler disposes the old page, resolves a new one by type through ServiceLocator and
 * docks it in the right panel. _propertyPage is the state shared across these calls and tracks the
 * page that is currently open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Argentina.FiscalPrinter;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Chile.AlreVan;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Colombia.RUA;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Ecuador.Azur;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Guatemala.BriviNex;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Mexico.UltraGenesis;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Peru.Facele;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Uruguay.Sicfe;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Interfaces;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Invoices;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.MallInterfaces;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers.ReceiptTemplates;
using Galtefen.JSMS.Business;

namespace Galtefen.JSMS.Application.Admin.SystemSettings
{
    /// <summary>
    /// A window whose left panel lists settings categories and whose right panel hosts at most one
    /// page at a time, chosen by the focused tree node.
    /// </summary>
    public class SystemSettingsForm : Controls.BaseForms.BaseForm
    {
        /// <summary>
        /// The page shown in the right panel, or null. It is null before any page is opened, after
        /// a page agrees to close, and when the resolved view does not implement IPropertyPage.
        /// While it is null the next focus change switches pages without asking CanClose.
        /// </summary>
        private IPropertyPage _propertyPage;
        private IContainer components;
        private SplitContainerControl splitContainerControl1;
        private TreeList treeList1;
        private TreeListColumn treeListColumn1;

        /// <summary>
        /// Describes the whole tree in display order. Most labels come from resources, and a few
        /// are string literals. A group node repeats the page type of one of its children, so
        /// clicking the group header opens that child's page. For example, "System" opens
        /// StoreInformationPropertyPage, the same type as its first child. Moving between the two
        /// keeps the same page instance, because the focus handler compares types. Passing null
        /// children and omitting the argument both produce a leaf.
        /// </summary>
        private IEnumerable<ConfigNode> _nodes = new[]
        {
            new ConfigNode(
                Properties.Resources.SystemSettingsFormNodes_System,
                typeof(StoreInformationPropertyPage),
                new List<ConfigNode>
                {
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_StoreInformation,
                        typeof(StoreInformationPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_AddressTypes,
                        typeof(AddressTypePropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_PhoneTypes,
                        typeof(PhoneTypePropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_LanguageCulture,
                        typeof(i18nSettingsPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_InvoiceClasses,
                        typeof(InvoiceClassesPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_InvoiceNumbering,
                        typeof(InvoiceNumberingPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_InvoiceSettings,
                        typeof(MiscInvoiceSettingsPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_InvoiceTypeReceiptTexts,
                        typeof(ReceiptTextsPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_InvoicePayments,
                        typeof(InvoicePaymentSettingsPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_InvoiceTenderTypes,
                        typeof(InvoiceTenderTypePropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_InvoiceReturnTypes,
                        typeof(InvoiceReturnTypePropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_PadSettings,
                        typeof(IpadSettingsPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_ShopifySettings,
                        typeof(ShopifySettingsPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_ShopperTrakInterface,
                        typeof(ShopperTrakPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_UltraInterface,
                        typeof(UltraInterfacePropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_BoliviaControlCodes,
                        typeof(BoliviaControlCodesPropertyPage)),
                }),

            new ConfigNode(
                "Inventory Orders",
                typeof(PropertyPages.InventoryOrdersPages.ReceivedOrderSettingsPropertyPage),
                new List<ConfigNode>
                {
                    new ConfigNode("Received Orders", typeof(PropertyPages.InventoryOrdersPages.ReceivedOrderSettingsPropertyPage)),
                    new ConfigNode("RTV Orders", typeof(PropertyPages.InventoryOrdersPages.ReturnToVendorOrderSettingsPropertyPage)),
                    new ConfigNode("Transfers", typeof(PropertyPages.InventoryOrdersPages.InterStoreTransfersSettingsPropertyPage)),
                }),

            new ConfigNode(
                Properties.Resources.SystemSettingsFormNodes_Customers,
                typeof(CustomerDefaultsPropertyPage),
                new List<ConfigNode>
                {
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_Defaults, 
                        typeof(CustomerDefaultsPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_IDDocumentTypes, 
                        typeof(CustomerDocumentTypePropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_TaxTypes,
                        typeof(CustomerTaxTypePropertyPage)),
                }),

            new ConfigNode(
                Properties.Resources.SystemSettingsFormNodes_ReceiptPrinting,
                typeof(CharmPrinterSettingsPropertyPage),
                new List<ConfigNode>
                {
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_PrinterSettings, 
                        typeof(CharmPrinterSettingsPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_ReceiptPrinters, 
                        typeof(CharmReceiptPrintersPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_PanamaPrinterSettings,
                        typeof(PanamaPrinterSettingsPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_ReceiptTemplates, 
                        typeof(ReceiptTemplatesPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_FiscalGiftReceiptTemplate,
                        typeof(FiscalGiftReceiptTemplatePropertyPage)),
                    new ConfigNode(
                        "Printer Testing",
                        typeof(ReceiptPrinterTestingPropertyPage)),
                }),

            new ConfigNode(
                Properties.Resources.SystemSettingsFormNodes_Interfaces,
                typeof(ClutchInterfacePropertyPage),
                new List<ConfigNode>
                {
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_BigInterface, 
                        typeof(BigInterfacePropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_ClutchInterface, 
                        typeof(ClutchInterfacePropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_CSCSiteInterface,
                        typeof(CscInterfacePropertyPage))
                }),

            new ConfigNode(
                Properties.Resources.SystemSettingsFormNodes_FiscalInterfaces,
                typeof(FiscalInterfaceSettingsPropertyPage),
                new List<ConfigNode>
                {
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_GlobalSettings,
                        typeof(FiscalInterfaceSettingsPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_DocumentNumbering, 
                        typeof(FiscalDocumentNumberingPropertyPage)),
                    new ConfigNode(Properties.Resources.SystemSettingsFormNodes_ArgentinaPrinter, typeof(ArFiscalPrinterGeneralSettingsPropertyPage), new List<ConfigNode>
                    {
                        new ConfigNode(Properties.Resources.SystemSettingsFormNodes_General, typeof(ArFiscalPrinterGeneralSettingsPropertyPage)),
                        new ConfigNode(Properties.Resources.SystemSettingsFormNodes_ReceiptTexts,
                            typeof(ArFiscalPrinterSettingsPropertyPage)),
                        new ConfigNode(Properties.Resources.SystemSettingsFormNodes_FiscalPrinters, typeof(ArFiscalPrintersPropertyPage))
                    }),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_Chile,
                        typeof(ClAlreVanInterfaceSettingsPropertyPage),
                        new List<ConfigNode>
                        {
                            new ConfigNode(
                                Properties.Resources.SystemSettingsFormNodes_AlreVan,
                                typeof(ClAlreVanInterfaceSettingsPropertyPage), null)
                       }),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_Colombia,
                        typeof(CoRUAInterfaceSettingsPropertyPage),
                        new List<ConfigNode>
                        {
                            new ConfigNode(
                                Properties.Resources.SystemSettingsFormNodes_RUA,
                                typeof(CoRUAInterfaceSettingsPropertyPage), null)
                       }),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_CostaRica,
                        typeof(CrGTIInterfaceSettingsPropertyPage),
                        new List<ConfigNode>
                        {
                            new ConfigNode(
                                Properties.Resources.SystemSettingsFormNodes_GTI,
                                typeof(CrGTIInterfaceSettingsPropertyPage), null),
                            new ConfigNode(
                                Properties.Resources.SystemSettingsFormNodes_Facel,
                                typeof(CrFacelInterfaceSettingsPropertyPage), null)
                        }),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_EcuadorAZUR, 
                        typeof(EcAzurInterfaceSettingsPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_Guatemala,
                        typeof(GtBrivinexInterfaceSettingsPropertyPage),
                        new List<ConfigNode>
                        {
                            new ConfigNode(
                                Properties.Resources.SystemSettingsFormNodes_BriviNex,
                                typeof(GtBrivinexInterfaceSettingsPropertyPage), null)
                        }),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_México,
                        typeof(MxUltra40InterfaceSettingsPropertyPage),
                        new List<ConfigNode>
                        {
                            new ConfigNode(
                                "Ultra Facturacion 40",
                                typeof(MxUltra40InterfaceSettingsPropertyPage), null),
                            new ConfigNode(
                                Properties.Resources.SystemSettingsFormNodes_UltraGenesis,
                                typeof(MxUltraGenesisInterfaceSettingsPropertyPage)),  
                        }),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_PeruFiscal,
                        typeof(PeFaceleInterfaceSettingsPropertyPage),
                        new List<ConfigNode>
                        {
                            new ConfigNode(
                                Properties.Resources.SystemSettingsFormNodes_Facele,
                                typeof(PeFaceleInterfaceSettingsPropertyPage), null),
                            new ConfigNode(
                                Properties.Resources.SystemSettingsFormNodes_NubeFact,
                                typeof(PeNubeFactInterfaceSettingsPropertyPage), null),
                            new ConfigNode(
                                Properties.Resources.SystemSettingsFormNodes_JDM,
                                typeof(PropertyPages.SystemPages.FiscalInterfaces.Peru.PeJDMInterfaceSettingsPropertyPage), null)
                        }),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_Uruguay,
                        typeof(UySicfeInterfaceSettingsPropertyPage),
                        new List<ConfigNode>
                        {
                            new ConfigNode(
                                Properties.Resources.SystemSettingsFormNodes_Sicfe,
                                typeof(UySicfeInterfaceSettingsPropertyPage), null),
                        }),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_Panama,
                        typeof(PanamaSiteckSettingsPropertyPage),
                        new List<ConfigNode>
                        {
                            new ConfigNode(
                                Properties.Resources.SystemSettingsFormNodes_Panama_Siteck,
                                typeof(PanamaSiteckSettingsPropertyPage)), 
                        }),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_Bolivia,
                        typeof(BoGuruSoftInterfaceSettingsPropertyPage),
                        new List<ConfigNode>
                        {
                            new ConfigNode(
                                Properties.Resources.SystemSettingsFormNodes_Gurusoft,
                                typeof(BoGuruSoftInterfaceSettingsPropertyPage)),
                        })
                }),

            new ConfigNode(
                Properties.Resources.SystemSettingsFormNodes_MallInterfaces,
                typeof(IrsaMallInterfaceSettingsPropertyPage),
                new List<ConfigNode>
                {
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_ArgentinaIrsa,
                        typeof(IrsaMallInterfaceSettingsPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_ChileMagicBox,
                        typeof(MagicBoxMallInterfaceSettingsPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_PeruLAP,
                        typeof(LAPMallInterfaceSettingsPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_UltraSAPVtol,
                        typeof(SAPUltraMallInterfaceSettingsPropertyPage)),
                    new ConfigNode(
                        Properties.Resources.SystemSettingsFormNodes_UruguayPuntaCarretas,
                        typeof(PuntaCarretasMallInterfaceSettingsPropertyPage))
                }),

            new ConfigNode(
                Properties.Resources.SystemSettingsFormNodes_DatabaseBackups,
                typeof(DatabaseBackupsPropertyPage)),

            new ConfigNode(
                Properties.Resources.SystemSettingsFormNodes_StationSettings,
                typeof(PropertyPages.StationPages.StationDefaultsPropertyPage)),

            new ConfigNode(
                Properties.Resources.SystemSettingsFormNodes_Compliance,
                typeof(PropertyPages.CompliancePages.ComplianceTriggersPropertyPage),
                null),

            new ConfigNode(
                "Policies",
                typeof(PropertyPages.PolicyPages.PoliciesPropertyPage),
                null),

            new ConfigNode(
                Properties.Resources.SystemSettingsFormNodes_Feature_Flags,
                typeof(FeatureFlagsSettingsPropertyPage)),

        };

        /// <summary>
        /// Builds the controls, sets the localized title and fills the tree from _nodes with every
        /// branch expanded.
        /// </summary>
        public SystemSettingsForm()
        {
            // Must run before the tree is filled, because it creates treeList1 and subscribes
            // BeforeFocusNode. It also appends placeholder rows of its own.
            InitializeComponent();
            Text = Properties.Resources.SystemSettingsForm_Title;

            // Bracketing the appends with BeginUnboundLoad and EndUnboundLoad lets the tree take
            // the whole batch of nodes at once instead of updating after each append.
            treeList1.BeginUnboundLoad();
            // Removes the placeholder rows added in InitializeComponent, so only the nodes from
            // _nodes remain.
            treeList1.Nodes.Clear();
            AddNodes(_nodes);
            treeList1.EndUnboundLoad();
            // Expands every level, including nested branches such as Fiscal Interfaces, then
            // Argentina Printer, then General, so all pages are visible at once.
            treeList1.ExpandAll();
        }

        /// <summary>
        /// Appends nodes depth-first in list order. A null parent places nodes at the root.
        /// Otherwise they go under the given tree node, so each child branch is complete before its
        /// next sibling is added. The method is public and can add further branches after
        /// construction.
        /// </summary>
        public void AddNodes(IEnumerable<ConfigNode> nodes, TreeListNode parent = null)
        {
            // Leaf ConfigNodes carry null Children, so the recursion ends here. Without this check
            // the foreach would throw on every leaf.
            if (nodes == null)
            {
                return;
            }
            foreach (var node in nodes)
            {
                // The ConfigNode is passed as the tree node's tag. The focus handler later reads
                // the tag back to find the page type, and only the label is shown in the single
                // column.
                var treeListNode = treeList1.AppendNode(new object[] { node.Text }, parent, node);
                // Recurses with the new tree node as parent. For example, "Customers" gets its
                // three children Defaults, ID Document Types and Tax Types before "Receipt
                // Printing" is appended.
                AddNodes(node.Children, treeListNode);
            }
        }

        /// <summary>
        /// Runs before the tree moves focus. Setting e.CanFocus to false cancels the move, which
        /// lets the open page keep the user on its node.
        /// </summary>
        private void treeList1_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            // A node whose tag is not a ConfigNode takes focus without changing the right panel.
            if (!(e.Node.Tag is ConfigNode node))
            {
                return;
            }
            // Compares exact runtime types. Going from a group header to the child that shares its
            // type, such as Customers and then Defaults, keeps the open page and skips CanClose.
            if (_propertyPage != null && node.ViewType == _propertyPage.GetType())
            {
                return; // Already showing this node
            }

            if (_propertyPage != null) 
            {
                // Lets the open page refuse to be left. Only when it returns true does the switch
                // continue.
                if (_propertyPage.CanClose())
                {
                    // Cleared before the new page is resolved, so a failed resolve below does not
                    // leave a reference to the closed page.
                    _propertyPage = null;
                }
                else
                {
                    // Cancels the focus change, so the tree selection stays on the node that
                    // matches the page still shown.
                    e.CanFocus = false;
                    return;
                }
            }
            if (node != null)
            {
                // Old page controls are removed and disposed before the new one is resolved. If
                // resolving fails, the panel is left empty and _propertyPage stays null, so the
                // next node change asks nothing before it switches.
                var oldControls = new Control[splitContainerControl1.Panel2.Controls.Count];
                // The controls are copied out first because Clear only detaches them from the
                // panel and empties the collection. The array keeps the references so each control
                // can still be disposed afterwards.
                splitContainerControl1.Panel2.Controls.CopyTo(oldControls, 0);
                splitContainerControl1.Panel2.Controls.Clear();
                foreach (var oldControl in oldControls)
                {
                    // Disposes the old page after it has been detached, releasing its handles
                    // before the new page is created.
                    oldControl.Dispose();
                }

                // A node with no page type leaves the right panel empty.
                if (node.ViewType != null)
                {
                    // Resolves a new page instance by its type. If the resolved object is not a
                    // Control, the `as` cast gives null and the panel stays empty.
                    var view = ServiceLocator.ResolveService(node.ViewType) as Control;
                    if (view != null)
                    {
                        // A view that does not implement IPropertyPage is still shown.
                        // _propertyPage then stays null, and the next switch happens without a
                        // CanClose check.
                        _propertyPage = view as IPropertyPage;
                        splitContainerControl1.Panel2.Controls.Add(view);
                        // Docking fills the right panel, so the page resizes along with the
                        // splitter and the window.
                        view.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose. The base class
        /// handles the child controls, including any page still in the right panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the split container, the tree and its one column. Layout and
        /// initialization are suspended at the start and resumed in matching order at the end, so
        /// the resource-applied settings take effect together. The tree is set to read-only,
        /// without headers, grid lines or indicator, so it looks like a plain navigation list.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(SystemSettingsForm));
            splitContainerControl1 = new SplitContainerControl();
            treeList1 = new TreeList();
            treeListColumn1 = new TreeListColumn();
            ((ISupportInitialize)splitContainerControl1).BeginInit();
            ((ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
            splitContainerControl1.Panel1.SuspendLayout();
            ((ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
            splitContainerControl1.SuspendLayout();
            ((ISupportInitialize)treeList1).BeginInit();
            SuspendLayout();

            resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
            splitContainerControl1.Name = "splitContainerControl1";
            resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            splitContainerControl1.Panel1.Controls.Add(treeList1);
            resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            splitContainerControl1.SplitterPosition = 183;

            resources.ApplyResources(treeList1, "treeList1");
            treeList1.Columns.AddRange(new[] { treeListColumn1 });
            treeList1.Name = "treeList1";
            treeList1.BeginUnboundLoad();
            treeList1.AppendNode(new object[] { "System" }, -1);
            treeList1.AppendNode(new object[] { "Test" }, 0);
            treeList1.AppendNode(new object[1], -1);
            treeList1.EndUnboundLoad();
            treeList1.OptionsBehavior.Editable = false;
            treeList1.OptionsLayout.AddNewColumns = false;
            treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeList1.OptionsView.ShowColumns = false;
            treeList1.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            treeList1.OptionsView.ShowHorzLines = false;
            treeList1.OptionsView.ShowIndicator = false;
            treeList1.OptionsView.ShowVertLines = false;
            treeList1.BeforeFocusNode += treeList1_BeforeFocusNode;

            resources.ApplyResources(treeListColumn1, "treeListColumn1");
            treeListColumn1.FieldName = "treeListColumn1";
            treeListColumn1.Name = "treeListColumn1";
            treeListColumn1.OptionsColumn.AllowEdit = false;
            treeListColumn1.OptionsColumn.AllowMove = false;
            treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            treeListColumn1.OptionsColumn.AllowSize = false;
            treeListColumn1.OptionsColumn.AllowSort = false;
            treeListColumn1.OptionsColumn.ReadOnly = true;
            treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainerControl1);
            IconOptions.Icon = (Icon)resources.GetObject("SystemSettingsForm.IconOptions.Icon");
            Name = "SystemSettingsForm";
            ((ISupportInitialize)splitContainerControl1.Panel1).EndInit();
            splitContainerControl1.Panel1.ResumeLayout(false);
            ((ISupportInitialize)splitContainerControl1.Panel2).EndInit();
            ((ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((ISupportInitialize)treeList1).EndInit();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// A mutable description of one tree entry. The tree keeps it as the node's tag, and the focus
    /// handler reads its page type.
    /// </summary>
    public class ConfigNode
    {
        public string Text { get; set; }
        /// <summary>
        /// Must resolve through ServiceLocator to a Control, or no page appears. The focus handler
        /// compares it by exact type with the open page.
        /// </summary>
        public Type ViewType { get; set; }
        /// <summary>
        /// Null marks a leaf. AddNodes treats null the same as an empty list.
        /// </summary>
        public IEnumerable<ConfigNode> Children { get; set; }

        /// <summary>
        /// Children defaults to null, so two-argument calls create leaves.
        /// </summary>
        public ConfigNode(string text, Type viewType, IEnumerable<ConfigNode> children = null)
        {
            Text = text;
            ViewType = viewType;
            Children = children;
        }
    }
}
