using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Galtefen.JSMS.Application.Framework.Controls
{
    /// <summary>
    /// A lookup over persistent objects: its list is the data source it is given, and
    /// ObjectClassInfo names the class of the objects it picks from.
    /// </summary>
    public class ObjLookupEdit : LookUpEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemObjLookupEdit();

        public new RepositoryItemObjLookupEdit Properties => (RepositoryItemObjLookupEdit)base.Properties;
    }

    /// <summary>The settings of an ObjLookupEdit, and its in-grid editor.</summary>
    public class RepositoryItemObjLookupEdit : RepositoryItemLookUpEdit
    {
        /// <summary>Full name of the persistent class the lookup lists.</summary>
        public string ObjectClassInfo { get; set; }
    }
}
