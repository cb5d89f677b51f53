namespace Galtefen.JSMS.Application.Properties
{
    // The client's texts and images stand in one set, Galtefen.CYDETIA.Application.Properties.Resources.
    internal class Resources : Galtefen.CYDETIA.Application.Properties.Resources { }
}
