// Stand-in for AWSSDK.CloudFront's Amazon.CloudFront.Model.InvalidArgumentException (the package
// is not served here): an exception that carries the message it is thrown with.
using System;

namespace Amazon.CloudFront.Model
{
    public class InvalidArgumentException : Exception
    {
        public InvalidArgumentException(string message) : base(message)
        {
        }
    }
}
