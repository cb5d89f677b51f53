namespace Galtefen.Framework.Business
{
    using DevExpress.Xpo;
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// Operações xpo auxiliares
    /// </summary>
    public static class XpoHelper
    {
        /// <summary>
        /// Returns a lazy XPO LINQ query over this session; filters added by callers run only when
        /// the query is enumerated.
        /// </summary>
        public static System.Linq.IQueryable<T> Find<T>(this Session t) where T : XPBaseObject
        {
            return new XPQuery<T>(t);
        }

        public static T GetById<T>(this Session t, int id) where T : BaseDO
        {
            // Yields null when no object of type T has this id.
            return t.Find<T>().FirstOrDefault(o => o.id == id);
        }

        public static T GetByGid<T>(this Session t, Guid gid) where T : BaseRBO
        {
            // Yields null when no object of type T has this gid.
            return t.Find<T>().FirstOrDefault(o => o.gid == gid);
        }

        public static T CopyToSession<T>(this Session s, T obj) where T : BaseDO
        {
            // Loads the object with the same id as obj through this session; First throws
            // InvalidOperationException when that id has no match here.
            return s.Find<T>().First(f => f.id == obj.id);
        }
        
        #region XElement

        /// <summary>
        /// Deserializa um objeto de um XElement
        /// </summary>
        /// <typeparam name="T">Tipo do objeto a ser deserializado</typeparam>
        public static T FromXElement<T>(this XElement xElement)
        {
            // The element is written out as text and re-encoded as UTF-8 so that XmlSerializer can
            // read it as a stream.
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(xElement.ToString())))
            {
                var xsDesserialize = new XmlSerializer(typeof(T));
                return (T) xsDesserialize.Deserialize(ms);
            }
        }


        /// <summary>
        /// Serializa um objeto em um XElement
        /// </summary>
        /// <typeparam name="T">Tipo do objeto a ser serializado</typeparam>
        public static XElement ToXElement<T>(this object obj)
        {
            using (var ms = new MemoryStream())
            {
                using (TextWriter tw = new StreamWriter(ms))
                {
                    // The serializer is built for T, not obj's runtime type, so obj must be
                    // assignable to T.
                    var xs = new XmlSerializer(typeof(T));
                    xs.Serialize(tw, obj);
                    return XElement.Parse(Encoding.UTF8.GetString(ms.ToArray()));
                }
            }
        }

        #endregion
    }
}
