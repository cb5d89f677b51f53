using DevExpress.Xpo;
using Galtefen.Charm.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Framework.Services
{
   /// <summary>
   /// Clase base para los servicios, donde se escriben los métodos comunes a utilizar dentro de los servicios de la aplicacion
   /// </summary>
    public class Services
    {
        /// <summary>
        /// Método para copiar lista por ejemplo se utilza en la pagina web administracion sucursales, donde se copia la lista de cajas de la sucursal origen a la sucursal destino
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="dest"></param>
        public void copyList<T>(IList<T> source, IList<T> dest)
        {

            var c1 = dest.Except(source).ToList();
            var c2 = source.Except(dest);
            foreach (T t in c1)
                dest.Remove(t);
            foreach (T t in c2)
                dest.Add(t);

        
        }

        public decimal toDecimal(object v)
        {
            decimal res;
             Decimal.TryParse(v.ToString(), out res);
            return res;
        }

        public int toInt(object v)
        {
            int res = 0;
            Int32.TryParse(v.ToString(), out res);
            return res;
        }


    }
}
