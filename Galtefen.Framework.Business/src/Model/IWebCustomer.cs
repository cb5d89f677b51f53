using System;

namespace Galtefen.Framework.Business.Model
{
    /// <summary>
    /// A customer who signs in on the web (SecurityData.getCustomer).
    /// </summary>
    public interface IWebCustomer
    {
        string email { get; }

        string webPassword { get; }

        Guid customerId { get; }
    }
}
