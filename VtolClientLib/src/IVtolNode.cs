/*
 * Dispatch interface for COM callers to a node. AddField overloads write a string, a map or a list
 * into the request, keyed either by FieldId or by a plain int. GetField, GetMapField and
 * GetListField read the same kinds of value back from the response. The remaining members create
 * and send transactions.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

using System.Collections.Generic;

namespace VtolClientLib
{
    /// <summary>
    /// Descripción resumida de IVtolNode.
    /// </summary>
    [Guid("07543c6e-e4d0-43dd-9d0f-8bd5c7bf5ec2")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IVtolNode
    {
        void AddField(FieldId iField, string valueString);
        void AddField(int iField, string valueString);

        void AddField(FieldId iField, Dictionary<string, string> map);
        void AddField(int iField, Dictionary<string, string> map);

        void AddField(FieldId iField, ArrayList list);
        void AddField(int iField, ArrayList list);

        string GetField(FieldId iFieldNumber);
        string GetField(int iFieldNumber);

        Dictionary<string, string> GetMapField(FieldId iFieldNumber);
        Dictionary<string, string> GetMapField(int iFieldNumber);

        ArrayList GetListField(FieldId iFieldNumber);
        ArrayList GetListField(int iFieldNumber);

        /// <summary>
        /// In VtolNode this must run before any AddField, which throws when there is no current
        /// transaction.
        /// </summary>
        void CreateTransaction();
        void SendTransaction();
        void SendTransactionWithoutResponse();
        Transaction CurrentTransaction { get; set; }
    }
}
