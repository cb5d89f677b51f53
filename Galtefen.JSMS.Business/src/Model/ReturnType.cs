/*
 * A lookup of return types with a code, a description, an active flag and a sort order. It has no
 * logic beyond property change tracking and a save hook that defers to the base class.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
	public class ReturnType : BaseBO
	{
        #region Constructor

        public ReturnType(Session session) : base(session) {}

		#endregion


        #region Properties

        /// <summary>
        /// Backs Description, which is declared below.
        /// </summary>
        private string _description;
        
        private bool _active;

        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                SetPropertyValue("Active", ref _active, value);
            }
        }


        /// <summary>
        /// Limits the stored description to 150 characters.
        /// </summary>
        [Size(150)]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                SetPropertyValue("Description", ref _description, value);
            }
        }

        private int _sortOrder;
        public int SortOrder
        {
            get
            {
                return _sortOrder;
            }
            set
            {
                SetPropertyValue("SortOrder", ref _sortOrder, value);
            }
        }

        private string _code;
        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                SetPropertyValue("Code", ref _code, value);
            }
        }
        #endregion

        #region Support

        /// <summary>
        /// Only calls the base save logic, so saving behaves as it does in BaseBO.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
        }

        #endregion
    }
}
