namespace Galtefen.JSMS.Application.MLJWebService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void resumeSessionCompletedEventHandler(object sender, resumeSessionCompletedEventArgs e);
}
