/*
 * Holds a provider error; HasError is true when Error or Detail is non-empty, and Response alone
 * never sets it.
 */
namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Bolivia
{
    public class CFDIError
    {
        public bool HasError
        {
            get
            {
                return !string.IsNullOrEmpty(this.Error) || !string.IsNullOrEmpty(this.Detail);
            }
        }
        public string Error { get; set; }
        public string Detail { get; set; }
        public string Response { get; set; }
    }
}
