// Stand-in for the ImpuestosBolivianos library: the invoice control code ("código de control",
// version 7 of the Bolivian tax authority's method: Verhoeff digits, AllegedRC4, base 64) and the
// text of the invoice's QR code, with the members 017's ControlCodeGenerator calls.
using System;
using System.Globalization;
using System.Text;

namespace ImpuestosBolivianos
{
    /// <summary>The content of an invoice's QR code.</summary>
    public class CodigoQr
    {
        public string Contenido { get; set; }
    }

    public static class Facturacion
    {
        /// <summary>The control code of an invoice, e.g. "7B-F3-48-A8".</summary>
        public static string GenerarCodigoDeControl(long numeroAutorizacion, long numeroFactura, string nitCliente,
            DateTime fecha, decimal monto, string llaveDosificacion)
        {
            if (llaveDosificacion == null) throw new ArgumentNullException(nameof(llaveDosificacion));
            var factura = numeroFactura.ToString(CultureInfo.InvariantCulture);
            var nit = string.IsNullOrWhiteSpace(nitCliente) ? "0" : nitCliente.Trim();
            var dia = fecha.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            var importe = Math.Round(monto, 0, MidpointRounding.AwayFromZero).ToString("0", CultureInfo.InvariantCulture);

            // 1. two Verhoeff digits on each value; five more on their sum
            factura = Verhoeff.Append(factura, 2);
            nit = Verhoeff.Append(nit, 2);
            dia = Verhoeff.Append(dia, 2);
            importe = Verhoeff.Append(importe, 2);
            var suma = decimal.Parse(factura) + decimal.Parse(nit) + decimal.Parse(dia) + decimal.Parse(importe);
            var cincoDigitos = Verhoeff.Append(suma.ToString("0", CultureInfo.InvariantCulture), 5);
            cincoDigitos = cincoDigitos.Substring(cincoDigitos.Length - 5);

            // 2. each value followed by a piece of the key, as long as its digit plus one
            var partes = new[] { numeroAutorizacion.ToString(CultureInfo.InvariantCulture), factura, nit, dia, importe };
            var cadena = new StringBuilder();
            var desde = 0;
            for (var i = 0; i < 5; i++)
            {
                var largo = cincoDigitos[i] - '0' + 1;
                cadena.Append(partes[i]).Append(llaveDosificacion.Substring(desde, largo));
                desde += largo;
            }

            // 3. AllegedRC4 with the key and the five digits
            var llave = llaveDosificacion + cincoDigitos;
            var cifrado = AllegedRC4(cadena.ToString(), llave, false);

            // 4. total and partial (every fifth character) sums of the characters
            long total = 0;
            var parciales = new long[5];
            for (var i = 0; i < cifrado.Length; i++)
            {
                total += cifrado[i];
                parciales[i % 5] += cifrado[i];
            }
            long acumulado = 0;
            for (var i = 0; i < 5; i++)
                acumulado += total * parciales[i] / (cincoDigitos[i] - '0' + 1);

            // 5. base 64 of the sum, ciphered again
            return AllegedRC4(Base64(acumulado), llave, true);
        }

        /// <summary>
        /// The QR text: NIT of the issuer | invoice number | authorization | date | total |
        /// amount subject to tax credit | control code | buyer id | ICE | zero-rate sales |
        /// amount not subject to tax credit | discounts.
        /// </summary>
        public static CodigoQr GenerarCodigoQr(long numeroAutorizacion, long numeroFactura, string nitCliente, DateTime fecha,
            string codigoControl, string nitEmisor, decimal total, decimal importeBaseCreditoFiscal, decimal importeIce,
            decimal importeVentasTasaCero, decimal importeNoSujetoCreditoFiscal, decimal descuentos)
        {
            string M(decimal d) => d.ToString("0.00", CultureInfo.InvariantCulture);
            var campos = new[]
            {
                nitEmisor ?? "", numeroFactura.ToString(CultureInfo.InvariantCulture), numeroAutorizacion.ToString(CultureInfo.InvariantCulture),
                fecha.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), M(total), M(importeBaseCreditoFiscal), codigoControl ?? "",
                string.IsNullOrWhiteSpace(nitCliente) ? "0" : nitCliente, M(importeIce), M(importeVentasTasaCero),
                M(importeNoSujetoCreditoFiscal), M(descuentos)
            };
            return new CodigoQr { Contenido = string.Join("|", campos) };
        }

        private static string AllegedRC4(string mensaje, string llave, bool conGuiones)
        {
            var estado = new int[256];
            for (var i = 0; i < 256; i++) estado[i] = i;
            int j = 0;
            for (var i = 0; i < 256; i++)
            {
                j = (j + estado[i] + llave[i % llave.Length]) % 256;
                var t = estado[i]; estado[i] = estado[j]; estado[j] = t;
            }
            var salida = new StringBuilder();
            int x = 0, y = 0;
            foreach (var c in mensaje)
            {
                x = (x + 1) % 256;
                y = (estado[x] + y) % 256;
                var t = estado[x]; estado[x] = estado[y]; estado[y] = t;
                var cifra = c ^ estado[(estado[x] + estado[y]) % 256];
                if (conGuiones && salida.Length > 0) salida.Append('-');
                salida.Append(cifra.ToString("X2", CultureInfo.InvariantCulture));
            }
            return salida.ToString();
        }

        private static string Base64(long numero)
        {
            const string digitos = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz+/";
            var resultado = "";
            do
            {
                resultado = digitos[(int)(numero % 64)] + resultado;
                numero /= 64;
            } while (numero > 0);
            return resultado;
        }

        private static class Verhoeff
        {
            private static readonly int[,] D =
            {
                {0,1,2,3,4,5,6,7,8,9},{1,2,3,4,0,6,7,8,9,5},{2,3,4,0,1,7,8,9,5,6},{3,4,0,1,2,8,9,5,6,7},
                {4,0,1,2,3,9,5,6,7,8},{5,9,8,7,6,0,4,3,2,1},{6,5,9,8,7,1,0,4,3,2},{7,6,5,9,8,2,1,0,4,3},
                {8,7,6,5,9,3,2,1,0,4},{9,8,7,6,5,4,3,2,1,0}
            };
            private static readonly int[,] P =
            {
                {0,1,2,3,4,5,6,7,8,9},{1,5,7,6,2,8,3,0,9,4},{5,8,0,3,7,9,6,1,4,2},{8,9,1,6,0,4,3,5,2,7},
                {9,4,5,3,1,2,6,8,7,0},{4,2,8,6,5,7,3,9,0,1},{2,7,9,3,8,0,6,4,1,5},{7,0,4,6,9,1,3,2,5,8}
            };
            private static readonly int[] Inv = { 0, 4, 3, 2, 1, 5, 6, 7, 8, 9 };

            private static int Digit(string numero)
            {
                var c = 0;
                for (var i = 0; i < numero.Length; i++)
                    c = D[c, P[(i + 1) % 8, numero[numero.Length - 1 - i] - '0']];
                return Inv[c];
            }

            public static string Append(string numero, int veces)
            {
                for (var i = 0; i < veces; i++) numero += Digit(numero);
                return numero;
            }
        }
    }
}
