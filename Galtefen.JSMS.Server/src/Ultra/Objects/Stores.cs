/*
 * Store identity and location fields, filled from system settings by the store endpoint; the city,
 * state and country id fields are left unset there.
 */
namespace Galtefen.JSMS.Server.Controllers.Ultra.Objects
{
    public class Stores
    {
        public string IdTienda { get; set; }
        public string IdTiendaPOS { get; set; }
        public string Tienda { get; set; }
        public string IdCiudad { get; set; }
        public string Ciudad { get; set; }
        public string IdEstado { get; set; }
        public string Estado { get; set; }
        public string IdPais { get; set; }
        public string Pais { get; set; }
        public string Domicilio { get; set; }
        public string NumeroInterior { get; set; }
    }
}
