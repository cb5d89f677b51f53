/*
 * A station with a name and a uuid, whose settings are linked many-to-many.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;

namespace Galtefen.JSMS.Business.Model.Admin.Security
{
    public class Station : BaseBO
    {
        private string _name;
        private string _uuid;

        public Station(Session x) : base(x)
        {
        }

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                SetPropertyValue("name", ref _name, value);
            }
        }

        public string uuid
        {
            get
            {
                return _uuid;
            }
            set
            {
                SetPropertyValue("uuid", ref _uuid, value);
            }
        }


        /// <summary>
        /// typeof gives the element type of the association, and the link table takes the
        /// association's name.
        /// </summary>
        [DevExpress.Xpo.Association("StationSettings", typeof(StationSetting), UseAssociationNameAsIntermediateTableName = true)]
        public DevExpress.Xpo.XPCollection<StationSetting> stationSettings
        {
            get
            {
                return GetCollection<StationSetting>("stationSettings");
            }
        }


    }
}
