using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2012_12
{
    [Migration(2012,12,5,20,12,1)]
    public class InvoiceNumbering : Migration
    {


        public override void Up()
        {
            // A single settings row is expected; the procedure updates every row in this table.
            this.Database.ExecuteNonQuery(@"

CREATE TABLE INVOICENUMBERING(
	PREFIX NVARCHAR(100),
	SUFFIX NVARCHAR(100),
	LEADINGZERO INT,
	LASTUSEDNUMBER INT
)

");
            // The update both increments the counter and reads prefix, suffix and padding in one
            // locked statement, so two invoices cannot take the same number. RIGHT pads to
            // LEADINGZERO digits and cuts none: with 4, number 7 gives 0007 and 12345 stays
            // 12345. Without a settings row, the number is a source letter plus yyyymmdd plus a
            // six-digit id, for example S20240105000042.
            this.Database.ExecuteNonQuery(@"

CREATE PROC spSetInvoiceNumber(
	@INVOICEID	int
	)
	AS
	DECLARE @NEXTNUMBER AS INTEGER
	DECLARE @PREFIX AS NVARCHAR(1000)
	DECLARE @SUFFIX AS NVARCHAR(1000)
	DECLARE @LEADINGZERO AS INT
	DECLARE @INUM AS NVARCHAR(100)
	BEGIN TRANSACTION
	
	if exists(SELECT ID FROM INVOICE WHERE ID=@INVOICEID AND ISNULL(INVOICENUMBER,'')='') 
	BEGIN
		 
		IF EXISTS(SELECT * FROM INVOICENUMBERING) 
		BEGIN
			 
			UPDATE INVOICENUMBERING WITH (ROWLOCK,UPDLOCK)
				SET @NEXTNUMBER = LASTUSEDNUMBER = LASTUSEDNUMBER+1,
					@PREFIX = PREFIX = PREFIX,
					@SUFFIX = SUFFIX = SUFFIX,
					@LEADINGZERO = LEADINGZERO = LEADINGZERO
					
			SET @INUM = @PREFIX + RIGHT(REPLICATE('0' ,@LEADINGZERO) + CAST(@NEXTNUMBER AS NVARCHAR(100)), CASE WHEN LEN(@NEXTNUMBER) > @LEADINGZERO THEN LEN(@NEXTNUMBER) ELSE @LEADINGZERO END)  + @SUFFIX
			 
		END	
		ELSE
		BEGIN
			 
			DECLARE @ISRC AS INT
			
			SELECT @ISRC = SOURCE FROM INVOICE WHERE ID = @INVOICEID
			SET @INUM = ''
			if (@ISRC = 0) SET @INUM = 'S'
			if (@ISRC = 1) SET @INUM = 'W'
			if (@ISRC = 2) SET @INUM = 'I'
			IF (@INUM = '') SET @INUM = 'U'
			SET @INUM = @INUM + RIGHT(REPLICATE('0',4) + CAST(DATEPART(yyyy,getdate()) as nvarchar(100)),4)
					   +RIGHT(REPLICATE('0',2) + CAST(DATEPART(mm,getdate()) as nvarchar(100)),2)
					   +RIGHT(REPLICATE('0',2) + CAST(DATEPART(dd,getdate()) as nvarchar(100)),2)
					   +RIGHT(REPLICATE('0',6) + CAST(@INVOICEID as nvarchar(100)),6)
					   
		END
		UPDATE INVOICE SET INVOICENUMBER = @INUM WHERE ID = @INVOICEID
	END
	
	
	COMMIT TRANSACTION
");
            // Inserts can add many rows at once, so the cursor numbers each inserted invoice in
            // turn.
            this.Database.ExecuteNonQuery(@"

CREATE TRIGGER dbo.tg_invoice_number 
   ON  dbo.INVOICE 
   AFTER INSERT
AS 
BEGIN
	-- SET NOCOUNT ON added to prevent extra result sets from
	-- interfering with SELECT statements.
	SET NOCOUNT ON;

     DECLARE @invoiceid int
	 DECLARE my_Cursor CURSOR FAST_FORWARD FOR SELECT id FROM INSERTED;

	 OPEN my_Cursor 
	 FETCH NEXT FROM my_Cursor into @invoiceid

	 WHILE @@FETCH_STATUS = 0 
	 BEGIN 

	  exec spSetInvoiceNumber @invoiceId
	 FETCH NEXT FROM my_Cursor into @invoiceid  
	 END

CLOSE my_Cursor
DEALLOCATE my_Cursor

END
 
");
        }

        public override void Down()
        {
        }
    }
}
