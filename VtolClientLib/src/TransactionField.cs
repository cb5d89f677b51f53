using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VtolClientLib
{
    /// <summary>
    /// Represents a field within an instance of <see cref="VtolClientLib.Message"/>. A
    /// transaction field is composed of a Id that identifies the field, a value and
    /// (for example in the case of VTOL Core) a list of values.
    /// </summary>
    [ComVisible(true)]
    [ProgId("VtolClientLib.TransactionField")]
    [Guid("EE51D4DB-1B90-4BA7-9067-6A72B61E83CB")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class TransactionField
    {
        /// <summary>
        /// Each field contained in a transaction has an unique ID so it could
        /// be retrieved at any time while the client is waiting for a response
        /// from the VTOL.
        /// </summary>
        public int Id { get; set; }

        private System.String m_val;

        private Dictionary<String, String> mapValue;
        private System.Collections.ArrayList listValue;

		/// <param name="value">
		/// New value for field
		/// </param>
		public string Val
		{
			get
			{
				return m_val;
			}
			set
			{
				m_val = value;
				this.mapValue = null;
				this.listValue = null;
			}
		}

        public Dictionary<String, String> MapValue
        {
            get
            {
                return mapValue;
            }
            set
            {
                this.mapValue = value;
                m_val = null;
                listValue = null;
            }
        }

        public System.Collections.ArrayList ListValue
        {
            get
            {
                return listValue;
            }
            set
            {
                this.listValue = value;
                m_val = null;
                this.mapValue = null;
            }
        }

        /// <summary>
        /// Check if this field is empty or not
        /// </summary>
        /// <returns> True if this field has no value, otherwise returns false.
        /// </returns>
        public bool isFieldEmpty()
        {
            return (Val == null || Val.Length == 0) && (mapValue == null || mapValue.Count == 0) && (listValue == null || listValue.Count == 0);

        }
    }
}
