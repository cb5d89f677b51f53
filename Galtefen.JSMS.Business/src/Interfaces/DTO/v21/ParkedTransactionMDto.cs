/*
 * Summary of a parked transaction: its Gid, created and modified times, type and state codes,
 * number, who parked it, the customer name, total and balance as long values, and comments.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class ParkedTransactionMDto
    {
        public Guid Gid { get; set; }
        public DateTime CreatedTime { get; set; }
        public DateTime ModifiedTime { get; set; }
        public int Type { get; set; }
        public int State { get; set; }
        public string TransactionNumber { get; set; }
        public string ParkedBy { get; set; }
        public string CustomerName { get; set; }
        public long Total { get; set; }
        public long Balance { get; set; }
        public string ParkedComments { get; set; }
    }
}
