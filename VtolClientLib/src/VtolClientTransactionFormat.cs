using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace VtolClientLib
{

    /// <summary>
    /// Transaction format for the "VTOL design" includes curly brackets
    /// '{' and '}'
    /// * Transaccion en el formato del cliente estilo VTOLSim
    /// y PowerVTOL
    /// * En este formato las transacciones comienzan con el caracter '{'
    /// y termina con el caracter '}' y en el medio tiene los campos que
    /// se comunican separados por punto y coma (';') . Cada campo se
    /// compone del numero de campo y la informacion o valor, estas dos
    /// partes se separan por dos puntos (':')
    /// </summary>
    [ComVisible(true)]
    [Guid("D1115D60-8B9C-467C-9CD0-21D15874874D")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("VtolClientLib.VtolClientTransactionFormat")]
    public class VtolClientTransactionFormat : TransactionFormat
    {

        /// <summary>
        /// Convert a Message into the format defined by VTOL. VTOL sends a payload
        /// delimited with '{' and '}'s. There are key-value pairs separated by
        /// semicolons.
        /// </summary>
        /// <param name="message">Object to convert to a byte array following the
        /// rules of VTOL format.
        /// </param>
        /// <returns> a byte array containing object sent as a parameter following
        /// the rules of VTOL format.
        /// </returns>
        public override byte[] Format(Message message)
        {
            System.Collections.IEnumerator iterator = message.GetFields();

            // StringBuilder because it's better for performance.
            StringBuilder formattedMsg = new StringBuilder();
            bool first = true;

            // Iterate through the fields.
            while (iterator.MoveNext())
            {
                DictionaryEntry entry = (DictionaryEntry)iterator.Current;
                TransactionField field = (TransactionField)entry.Value;

                // Prepend the '{'
                if (formattedMsg.Length == 0)
                {
                    formattedMsg.Append('{');
                }
                else
                {
                    // Append a semicolon because another field will follow.
                    formattedMsg.Append(';');
                }

                // If field is null, nothing to append
                if (field == null || field.isFieldEmpty())
                {
                    continue;
                }

                // First append the field ID, then the colon and next the value of the field.
                formattedMsg.Append(field.Id);
                formattedMsg.Append(':');

                // Check if the value of the field is a simple value or a list of values or
                // a map of values.
                if (field.Val != null)
                {
                    // Just a simple value
                    formattedMsg.Append(field.Val);
                }
                else if (field.MapValue != null)
                {
                    // Build a map of values
                    StringBuilder valueBuilder = new StringBuilder();
                    valueBuilder.Append('[');
                    first = true;
                    foreach (var entry1 in field.MapValue)
                    {
                        if (first)
                        {
                            first = false;
                        }
                        else
                        {
                            valueBuilder.Append(',');
                        }
                        valueBuilder.Append(entry1.Key).Append('|').Append(entry1.Value);
                    }
                    valueBuilder.Append(']');
                    formattedMsg.Append(valueBuilder.ToString());
                }
                else if (field.ListValue != null)
                {
                    // Build a list of values.
                    StringBuilder valueBuilder = new StringBuilder();
                    valueBuilder.Append('{');
                    for (int i = 0; i < field.ListValue.Count; i++)
                    {
                        valueBuilder.Append(field.ListValue[i]);
                        //if there is a next field, slap a comma in there
                        if (i < field.ListValue.Count - 1)
                        {
                            valueBuilder.Append(',');
                        }
                    }
                    valueBuilder.Append('}');
                    formattedMsg.Append(valueBuilder.ToString());
                }
            }

            // Finish with a '}' to comply with the protocol.
            if (formattedMsg.Length == 0)
            {
                formattedMsg.Append('{');
            }
            formattedMsg.Append('}');
            return Encoding.ASCII.GetBytes(formattedMsg.ToString());
        }


        /// <summary> Parse the messages formatted with this library.
        /// *
        /// Convierte una transaccion pasada como un arreglo de bytes en el .
        /// foramto que se comunica con el del VTOL que se basa en parentecis
        /// de llaves {} y de campor separados por comas (;) que son el
        /// Message del protocolo
        /// </summary>
        /// <param name="aiTransaction">the message in a byte array type that will
        /// be converted into a Message object
        /// </param>
        /// <returns> the Message object containing the message in the byte array
        /// passed as a parameter.
        /// </returns>
        public override Message Parse(byte[] aiTransaction)
        {
            int size = aiTransaction.Length;
            if (size <= 0)
            {
                throw new VtolClientException("Error, mensaje de largo cero");
            }
            // A trailing zero byte is ignored.
            if (aiTransaction[size - 1] == 0)
            {
                size--;
            }
            if (aiTransaction[0] != '{')
            {
                throw new VtolClientException("Error en el formato del mensaje");
            }
            if (aiTransaction[size - 1] != '}')
            {
                throw new VtolClientException("Error en el formato del mensaje");
            }

            // StringBuilder because it's better for performance.
            StringBuilder stFieldName = new StringBuilder();
            StringBuilder stValue = new StringBuilder();
            bool bIsFieldNumber = true;

            Message message = new Message();

            // Iterate through the received message's bytes.
            for (int i = 1; i < size - 1; i++)
            {
                int value = aiTransaction[i];
                if (value == ';')
                {
                    // New field. Put the parsed field into the Message object.
                    AddField(message, int.Parse(stFieldName.ToString()), stValue.ToString());
                    stFieldName = new StringBuilder();
                    stValue = new StringBuilder();
                    bIsFieldNumber = true;
                }
                else if (value == ':' && bIsFieldNumber)
                {
                    bIsFieldNumber = false;
                }
                else if (bIsFieldNumber)
                {
                    // Building the field number
                    stFieldName.Append((char) value);
                }
                else
                {
                    // Building value
                    stValue.Append((char)value);
                }
            }

            // Final field remaining to be parsed and added to the parsed Message object.
            if (stFieldName.Length > 0 && stValue.Length > 0)
            {
                AddField(message, int.Parse(stFieldName.ToString()), stValue.ToString());
            }
            return message;
        }
        // The method below checks the field type, there are 3 kinds: single, map or list
        // and it adds it to the message.
        private void AddField(Message message, int fieldNumber, string fieldValue)
        {
            // It's a map.
            if (fieldValue.StartsWith("[") && fieldValue.EndsWith("]"))
            {
                try
                {
                    ///// parsing key/value
                    Dictionary<string, string> map = new Dictionary<string, string>();

                    // Key-value list is without [], they must be stripped out.
                    string keyValueList = fieldValue.Substring(1, fieldValue.Length - 2);
                    String[] keyValues = keyValueList.Split(new string[] { "," }, StringSplitOptions.None);
                    for (int i = 0; i < keyValues.Length; i++)
                    {
                        String keyValue = keyValues[i].Trim();
                        String[] entry = keyValue.Split(new string[] { "|" }, StringSplitOptions.None);
                        if (entry.Length == 2)
                        {
                            String key = entry[0].Trim();
                            // Validating the key.
                            Match m = Regex.Match(key, @"([a-z]|[A-Z]|[0-9]|\s)+");
                            if (!m.Success)
                            {
                                throw new Exception();
                            }
                            String val = entry[1].Trim();
                            map.Add(key, val);
                        }
                        else if (entry.Length == 1 && entry[0].Trim().Length > 0)
                        {
                            throw new Exception();
                        }
                    }
                    if (map.Count == 0 && fieldValue.Length > 2)
                    {
                        throw new Exception();
                    }
                    message.AddField(fieldNumber, map);
                }
                catch (Exception)
                {  // If any error processing a map, just send everything as a string.
                    message.AddField(fieldNumber, fieldValue);
                }
            }
            // It's a list (array).
            else if (fieldValue.StartsWith("{") && fieldValue.EndsWith("}"))
            {
                String elements = fieldValue.Substring(1, fieldValue.Length - 2);
                String[] elementArray = elements.Split(new string[] { "," }, StringSplitOptions.None);
                ArrayList list = new ArrayList();
                for (int i = 0; i < elementArray.Length; i++)
                {
                    list.Add(elementArray[i].Trim());
                }
                message.AddField(fieldNumber, list);
            }
            // It's a single value.
            else
            {
                message.AddField(fieldNumber, fieldValue);
            }
        }
    }
}
