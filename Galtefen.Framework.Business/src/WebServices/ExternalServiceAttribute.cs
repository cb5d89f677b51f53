/*
 * Attribute that tags a code element with a service name, read back through the public serviceName
 * field.
 */
namespace Galtefen.Framework.Business.WebServices
{
    public class ExternalServiceAttribute : System.Attribute
    {
        public readonly string serviceName;

        public ExternalServiceAttribute(string serviceName)
        {
            this.serviceName = serviceName;
        }

    }
}
