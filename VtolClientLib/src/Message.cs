using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VtolClientLib
{
    /// <summary>
    /// This class holds a list of TransactionFields stored in a
    /// HashTable. Use this class populated with information from
    /// the POS so the VTOL can manage the payload properly
    /// </summary>
    [Guid("E3CE3217-2D99-49D9-BBA5-58B59F002EC5")]
    [ProgId("VtolClientLib.Message")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Message
    {
        /// <summary>
        /// Hashtable that will be containing this object's TransactionFields
        /// </summary>
        private Hashtable m_fieldsHashtable = new Hashtable();

        /// <summary>  Add a string object to a message.
        /// *
        /// Agrega un objeto string a un mensaje
        /// </summary>
        /// <param name="field"/>       Field number, indicates the kind of information in the field.
        /// <param name="valueString"/>  Value of the field.
        public void AddField(FieldId field, String valueString)
        {
            AddField((int)field, valueString);
        }

        /// <summary>
        /// Add a generic String to the message.
        /// </summary>
        /// <param name="field"/>       Field number, indicates the kind of information in the field.
        /// <param name="valueString"/>  Value of the field.
        public void AddField(int field, String valueString)
        {
            // Remove this field from the HashTable if it already exists.
            TransactionField tranField = new TransactionField();

            tranField.Id = field;
            tranField.Val =  valueString;

            if (m_fieldsHashtable.ContainsKey(field))
            {
                m_fieldsHashtable.Remove(field);
            }
            m_fieldsHashtable.Add(field, tranField);
        }

        /// <summary>
        /// Remove all fields from this message.
        /// </summary>
        public void Clear()
        {
            m_fieldsHashtable.Clear();
            m_fieldsHashtable = new Hashtable();
        }

        /// <summary>
        /// Retrieve a field, i.e: TransactionField, given the Id of the field.
        /// </summary>
        /// <param name="_iField">Field number that specify the type of
        /// information in the field.
        /// </param>
        /// <returns>A <code>VtolClient.TransactionField</code> object with information about
        /// containing the information sent by the VTOL.</returns>
        public TransactionField GetField(FieldId _iField)
        {
            return GetField((int)_iField);
        }

        /// <summary>
        /// Retrieve a field, i.e: TransactionField, given the Id of the field.
        /// Example: GetField(5) // .
        /// </summary>
        /// <param name="_iField">Field number that specify the type of
        /// information in the field.
        /// </param>
        /// <returns>A <code>VtolClient.TransactionField</code> object with information about
        /// containing the information sent by the VTOL.</returns>
        public TransactionField GetField(int _iField)
        {
            return (TransactionField)m_fieldsHashtable[_iField];
        }

        /// <summary>
        /// Get field enumerator. To be used to iterate 
        /// through the TransactionFields of this Message.
        /// Example: 
        /// System.Collections.IEnumerator iterator = message.GetFields();
        ///    while (iterator.MoveNext())
        ///    {
        ///       // message analysis
        ///        DictionaryEntry entry = (DictionaryEntry)iterator.Current;
        ///    }
        /// </summary>
        public System.Collections.IEnumerator GetFields()
        {
            return m_fieldsHashtable.GetEnumerator();
        }

        /// <summary> 
        /// Add a string object to a message.
        /// *
        /// Agrega un objeto string a un mensaje
        /// </summary>
        public void AddField(String _fieldNameString, String _valueString)
        {
            AddField(Int32.Parse(_fieldNameString), _valueString);
        }

        /// <summary>
        ///  Add a dictionary (list of key/values) to the message or TransactionField.
        /// *
        /// Agrega un mapa de diccionario al mensaje o a la TransactionField.
        /// </summary>
        public void AddField(int _iFieldNumber, Dictionary<string, string> mapValue)
        {
            TransactionField tranField = new TransactionField();
            tranField.Id = _iFieldNumber;
            tranField.MapValue = mapValue;
            if (m_fieldsHashtable.ContainsKey(_iFieldNumber))
            {
                m_fieldsHashtable.Remove(_iFieldNumber);
            }
            m_fieldsHashtable.Add(_iFieldNumber, tranField);
        }

        /// <summary>
        ///  Add a list of values to the message or to the TransactionField. 
        /// *
        /// Agrega un arreglo de valores al mensaje o a la TransactionField
        /// </summary>
        public void AddField(int _iFieldNumber, System.Collections.ArrayList listValue)
        {
            TransactionField tranField = new TransactionField();
            tranField.Id = _iFieldNumber;
            tranField.ListValue = listValue;
            if (m_fieldsHashtable.ContainsKey(_iFieldNumber))
            {
                m_fieldsHashtable.Remove(_iFieldNumber);
            }
            m_fieldsHashtable.Add(_iFieldNumber, tranField);
        }

        /// <returns> number of fields of the message.
        /// </returns>
        public int Size()
        {
            return m_fieldsHashtable.Count;
        }
    }
}
