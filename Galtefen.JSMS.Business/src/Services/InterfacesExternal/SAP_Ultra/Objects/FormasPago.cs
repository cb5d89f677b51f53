/*
 * Holds a breakdown of a payment total by payment method: one property per method, each typed with
 * its own nested class that carries the same four values, an operation class code, a position, a
 * currency and a decimal amount. The nested classes share no base type or interface, so a value of
 * one cannot be assigned to a property of another, and code that fills or reads the breakdown has
 * to name each property in turn. Every property starts as null and the class holds no logic, so
 * which methods are present and what each string holds depends wholly on the code that builds it.
 */
namespace Galtefen.JSMS.Business.Services.InterfacesExternal.SAP_Ultra.Objects
{
    using Galtefen.Charm.Objects;
    using System.Web;

    /// <summary>
    /// Only auto-properties with public getters and setters, so an instance can be built with an
    /// object initializer; nothing here checks that an entry's Moneda matches any other field or
    /// the property that holds it.
    /// </summary>
    public class FormasPago
    {
        /// <summary>
        /// The first three properties form the Efectivo group. Unset properties stay null, so a
        /// reader has to tell a missing method apart from one that was set with a zero Amount.
        /// </summary>
        public EfectivoPesos efectivoPesos { get; set; }
        public EfectivoUSD efectivoUSD { get; set; }
        public EfectivoEuros efectivoEuros { get; set; }
        /// <summary>
        /// The TPV properties run from a Reg entry through entries whose names carry a number: 3,
        /// 6, 9 and 12 for the VM set, 3, 6, 12, 18 and 24 for the Amex set. The two sets do not
        /// share the same numbers, so one list of numbers cannot drive both.
        /// </summary>
        public TPVPesosVMReg tpvPesosVMReg { get; set; }
        public TPVPesosVM3MSI tpvPesosVM3MSI { get; set; }
        public TPVPesosVM6MSI tpvPesosVM6MSI { get; set; }
        public TPVPesosVM9MSI tpvPesosVM9MSI { get; set; }
        public TPVPesosVM12MSI tpvPesosVM12MSI { get; set; }
        public TPVPesosAmexReg tpvPesosAmexReg { get; set; }
        public TPVPesosAmex3MSI tpvPesosAmex3MSI { get; set; }
        public TPVPesosAmex6MSI tpvPesosAmex6MSI { get; set; }
        public TPVPesosAmex12MSI tpvPesosAmex12MSI { get; set; }
        public TPVPesosAmex18MSI tpvPesosAmex18MSI { get; set; }
        public TPVPesosAmex24MSI tpvPesosAmex24MSI { get; set; }
        /// <summary>
        /// From here the Otros properties split into a USD group of four and a Pesos group of nine.
        /// An Apartado entry appears in both groups as two distinct types, so the two currencies
        /// never share an object.
        /// </summary>
        public OtrosUSDTPVInal otrosUSDTPVInal { get; set; }
        public OtrosUSDTrasnferencia otrosUSDTrasnferencia { get; set; }
        public OtrosUSDPlataformaBBVA otrosUSDPlataformaBBVA { get; set; }
        public OtrosUSDApartado otrosUSDApartado { get; set; }
        public OtrosPesosPesosUltra otrosPesosPesosUltra { get; set; }
        public OtrosPesosCruf otrosPesosCruf { get; set; }
        public OtrosPesosApartado otrosPesosApartado { get; set; }
        public OtrosPesosCuponFashion otrosPesosCuponFashion { get; set; }
        public OtrosPesosTransferencia otrosPesosTransferencia { get; set; }
        public OtrosPesosDepEfectBBVA otrosPesosDepEfectBBVA { get; set; }
        public OtrosPesosNetPay otrosPesosNetPay { get; set; }
        public OtrosPesosMercadoPago otrosPesosMercadoPago { get; set; }
        public OtrosPesosPlataformaBBVA otrosPesosPlataformaBBVA { get; set; }

        /// <summary>
        /// Pattern repeated by every nested class below: ClaseOp, Pos and Moneda are free strings
        /// with no format check, and Amount is the only numeric member.
        /// </summary>
        public class EfectivoPesos
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            /// <summary>
            /// decimal keeps base-10 amounts such as 0.10 exact, so summing entries does not drift
            /// the way double would; a new instance starts at 0.
            /// </summary>
            public decimal Amount { get; set; }
        }

        public class EfectivoUSD
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class EfectivoEuros
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        /// <summary>
        /// Same shape as the cash entries; no field inside records the payment method, so the
        /// method is known only from which property holds the object.
        /// </summary>
        public class TPVPesosVMReg
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class TPVPesosVM3MSI
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class TPVPesosVM6MSI
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class TPVPesosVM9MSI
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class TPVPesosVM12MSI
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class TPVPesosAmexReg
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class TPVPesosAmex3MSI
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class TPVPesosAmex6MSI
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class TPVPesosAmex12MSI
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class TPVPesosAmex18MSI
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class TPVPesosAmex24MSI
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        /// <summary>
        /// First of the Otros USD types; Moneda is still set by the caller, so an entry here is not
        /// forced to carry a USD code.
        /// </summary>
        public class OtrosUSDTPVInal
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class OtrosUSDTrasnferencia
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class OtrosUSDPlataformaBBVA
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class OtrosUSDApartado
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        /// <summary>
        /// First of the nine Otros Pesos types, the largest group in the class.
        /// </summary>
        public class OtrosPesosPesosUltra
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class OtrosPesosCruf
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class OtrosPesosApartado
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class OtrosPesosCuponFashion
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class OtrosPesosTransferencia
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class OtrosPesosDepEfectBBVA
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class OtrosPesosNetPay
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        public class OtrosPesosMercadoPago
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }

        /// <summary>
        /// Last nested type. Adding a payment method means adding both a nested class like this one
        /// and a matching property at the top, since nothing ties the two together.
        /// </summary>
        public class OtrosPesosPlataformaBBVA
        {
            public string ClaseOp { get; set; }
            public string Pos { get; set; }
            public string Moneda { get; set; }
            public decimal Amount { get; set; }
        }
    }
}
