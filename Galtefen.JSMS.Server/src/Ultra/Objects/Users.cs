/*
 * One user row: database id as text, login name, display name and the last group name found.
 */
namespace Galtefen.JSMS.Server.Controllers.Ultra.Objects
{
    public class Users
    {
        public string IdUsuario { get; set; }
        public string IdUsuarioPOS { get; set; }
        public string Usuario { get; set; }
        public string IdTipoUsuario { get; set; }
    }
}
