/*
 * Holds the text lines for six receipt zones, each a fixed-length array: 2, 4, 3, 3, 4 and 6
 * slots. The properties have private setters, so callers cannot replace an array. They can still
 * assign its elements. Any slot left unassigned stays null. TestTemplate builds an instance in
 * which every slot is filled with a line naming its own zone and index.
 */
namespace Galtefen.Charm.PrinterInterface.Argentina.Objects {
	public class ArPrinterReceiptLineTemplate {
		/// <summary>
		/// Array lengths are fixed at construction, so writing past a zone's last slot throws
		/// IndexOutOfRangeException rather than growing the zone.
		/// </summary>
		public ReceiptTextLine[] ZonaFantasia { get; private set; } = new ReceiptTextLine[2];
		public ReceiptTextLine[] ZonaDomicilioEmisor { get; private set; } = new ReceiptTextLine[4];
		public ReceiptTextLine[] Zona1Encabezado { get; private set; } = new ReceiptTextLine[3];
		public ReceiptTextLine[] Zona2Encabezado { get; private set; } = new ReceiptTextLine[3];
		public ReceiptTextLine[] Zona1Cola { get; private set; } = new ReceiptTextLine[4];
		public ReceiptTextLine[] Zona2Cola { get; private set; } = new ReceiptTextLine[6];


		/// <summary>
		/// Fills all 22 slots (2+4+3+3+4+6), so no zone of the returned instance contains a null
		/// entry.
		/// </summary>
		public static ArPrinterReceiptLineTemplate TestTemplate() {
			var x = new ArPrinterReceiptLineTemplate();
			// Each label is the zone name plus a two-digit index, so any printed line can be
			// traced back to its array and slot.
			x.ZonaFantasia[ 0 ] = new ReceiptTextLine( "TEST:ZonaFantasia 00" );
			x.ZonaFantasia[ 1 ] = new ReceiptTextLine( "TEST:ZonaFantasia 01" );
			x.ZonaDomicilioEmisor[ 0 ] = new ReceiptTextLine( "TEST:ZonaDomicilioEmisor 00" );
			x.ZonaDomicilioEmisor[ 1 ] = new ReceiptTextLine( "TEST:ZonaDomicilioEmisor 01" );
			x.ZonaDomicilioEmisor[ 2 ] = new ReceiptTextLine( "TEST:ZonaDomicilioEmisor 02" );
			x.ZonaDomicilioEmisor[ 3 ] = new ReceiptTextLine( "TEST:ZonaDomicilioEmisor 03" );
			x.Zona1Encabezado[ 0 ] = new ReceiptTextLine( "TEST:Zona1Encabezado 00" );
			x.Zona1Encabezado[ 1 ] = new ReceiptTextLine( "TEST:Zona1Encabezado 01" );
			x.Zona1Encabezado[ 2 ] = new ReceiptTextLine( "TEST:Zona1Encabezado 02" );
			x.Zona2Encabezado[ 0 ] = new ReceiptTextLine( "TEST:Zona2Encabezado 00" );
			x.Zona2Encabezado[ 1 ] = new ReceiptTextLine( "TEST:Zona2Encabezado 01" );
			x.Zona2Encabezado[ 2 ] = new ReceiptTextLine( "TEST:Zona2Encabezado 02" );
			x.Zona1Cola[ 0 ] = new ReceiptTextLine( "TEST:Zona1Cola 00" );
			x.Zona1Cola[ 1 ] = new ReceiptTextLine( "TEST:Zona1Cola 01" );
			x.Zona1Cola[ 2 ] = new ReceiptTextLine( "TEST:Zona1Cola 02" );
			x.Zona1Cola[ 3 ] = new ReceiptTextLine( "TEST:Zona1Cola 03" );
			x.Zona2Cola[ 0 ] = new ReceiptTextLine( "TEST:Zona2Cola 00" );
			x.Zona2Cola[ 1 ] = new ReceiptTextLine( "TEST:Zona2Cola 01" );
			x.Zona2Cola[ 2 ] = new ReceiptTextLine( "TEST:Zona2Cola 02" );
			x.Zona2Cola[ 3 ] = new ReceiptTextLine( "TEST:Zona2Cola 03" );
			x.Zona2Cola[ 4 ] = new ReceiptTextLine( "TEST:Zona2Cola 04" );
			x.Zona2Cola[ 5 ] = new ReceiptTextLine( "TEST:Zona2Cola 05" );
			return x;
		}

	}
}
