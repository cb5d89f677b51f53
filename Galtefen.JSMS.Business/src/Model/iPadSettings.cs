/*
 * Persists two settings: a minimum book reload timestamp and a required version string. Both
 * setters go through SetPropertyValue.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model
{
    public class iPadSettings : BaseDO
    {
        public iPadSettings(Session sess) : base(sess) { }

        /// <summary>
        /// The field has no initializer, so it starts at DateTime.MinValue.
        /// </summary>
        private DateTime _minBookReloadTime;
        public DateTime MinBookReloadTime
        {
            get { return _minBookReloadTime; }
            set
            {
                SetPropertyValue("MinBookReloadTime", ref _minBookReloadTime, value);
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so string calls on a new object do not
        /// throw.
        /// </summary>
        private String _currentRequiredVersion = "";
        public String CurrentRequiredVersion
        {
            get { return _currentRequiredVersion; }
            set
            {
                SetPropertyValue("CurrentRequiredVersion", ref _currentRequiredVersion, value);
            }
        }
    }
}
