/*
 * Maps a table with a manually assigned integer key and two integer fields, fver and aver.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services;

namespace Galtefen.JSMS.Business.Model.Framework.Model
{
    public class DatabaseInfo : XPBaseObject
    {
        [Key(false)]
        public int id;
        
        public int fver;
        public int aver;


        public DatabaseInfo(Session s) : base(s)
        {

        }
    }
}
