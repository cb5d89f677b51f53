/*
 * Builds the report-template schema in three migration steps: ReportTemplage creates the
 * ReportTemplate table, ReceiptReportTemplate adds a binary report body, a gid and a readOnly flag
 * to it with raw T-SQL, and ReceiptReportTemplate2 creates ReceiptReportTemplate, whose rows point
 * at a ReportTemplate row. The later two steps need ReportTemplate to exist already.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes.V12_02_00
{
	/// <summary>
	/// Create Table report
	/// </summary>
    [Migration( 2012 , 2 , 22 , 10 , 1 , 0 )]
	public class ReportTemplage : Migration
    {
		#region Migration
	    public override void Up()
	    {
		    // id is an identity primary key, so the database assigns it; name, description and
		    // type must be supplied on insert, while the audit columns may stay null.
		    Database.AddTable("ReportTemplate",
			    new Column("id", DbType.Int32, ColumnProperty.PrimaryKey | ColumnProperty.Identity ),
			    new Column("name", DbType.String, ColumnProperty.NotNull ),
			    new Column("description", DbType.String, ColumnProperty.NotNull ),
				new Column("type", DbType.Int32, ColumnProperty.NotNull),
				new Column("version", DbType.Int32),
				new Column("modifiedBy", DbType.Int32),
				new Column("modifiedTime", DbType.DateTime),
				new Column("createdBy", DbType.Int32),
				new Column("createdTime", DbType.DateTime),
				new Column("comments", DbType.String));
	    }

	    public override void Down()
        {
		}

		#endregion
	}

    /// <summary>
    /// Add Columns report, gid and readOnly
    /// </summary>
    [Migration( 2012 , 2 , 22 , 11 , 35 , 0 )]
    public class ReceiptReportTemplate : Migration
    {
        #region Migration
        public override void Up()
        {
            // Raw SQL is used so the column can be VARBINARY(MAX), which has no fixed length
            // limit; each ALTER fails if that column already exists.
            Database.ExecuteNonQuery( " ALTER TABLE ReportTemplate ADD report VARBINARY(MAX) " );
            // gid and readOnly are nullable, so these ALTERs succeed even when ReportTemplate
            // already holds rows.
            Database.ExecuteNonQuery( " ALTER TABLE ReportTemplate ADD gid [uniqueidentifier] NULL" );
            Database.ExecuteNonQuery( " ALTER TABLE ReportTemplate ADD readOnly [bit] NULL " );
        }

        public override void Down()
        {
        }

        #endregion
    }

    /// <summary>
    /// CREATE TABLE [dbo].[ReceiptReportTemplate]
    /// </summary>
    [Migration( 2012 , 2 , 22 , 11 , 45 , 0 )]
    public class ReceiptReportTemplate2 : Migration
    {
        #region Migration
        public override void Up()
        {
            Database.AddTable( "ReceiptReportTemplate" ,
                new Column( "id" , DbType.Int32 , ColumnProperty.PrimaryKey | ColumnProperty.Identity ) ,
                new Column( "type" , DbType.Int32 , ColumnProperty.NotNull ) ,
                new Column( "reportTemplateId" , DbType.Int32 , ColumnProperty.NotNull ),
                new Column("version", DbType.Int32),
                new Column("modifiedBy", DbType.Int32),
                new Column("modifiedTime", DbType.DateTime),
                new Column("createdBy", DbType.Int32),
                new Column("createdTime", DbType.DateTime),
                new Column("comments", DbType.String) );

            // Each reportTemplateId must match an existing ReportTemplate.id, so a template still
            // referenced here cannot be deleted first.
            Database.AddForeignKey( "FK_ReceiptReportTemplate_ReportTemplage" , "ReceiptReportTemplate" , "reportTemplateId" , "ReportTemplate" , "id" );
        }

        public override void Down()
        {
        }

        #endregion
    }

}
