using System;

namespace Galtefen.JSMS.Business.Services.S3Sharing
{
    /// <summary>
    /// One object listed under a path of the sharing bucket.
    /// </summary>
    public class FileDetail
    {
        public string Key { get; set; }
        public DateTime LastModified { get; set; }
    }
}
