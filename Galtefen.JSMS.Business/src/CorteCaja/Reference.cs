namespace Galtefen.JSMS.Business.CorteCaja {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.9032.0")]
    public delegate void SI_CAJA_CREACION_OSCompletedEventHandler(object sender, SI_CAJA_CREACION_OSCompletedEventArgs e);
}
