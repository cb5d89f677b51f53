/*
 * Stores a size snapshot of one table: its schema and name, the row count, and total, used and
 * unused space in megabytes. Every property is copied one to one into a StoreDatabaseTableSizeDto
 * for replication, with the entity id as MasterId.
 */
using Galtefen.Charm.Objects.DTO.Database;
using Galtefen.Charm.Objects.Dto;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Database
{
    public class DatabaseTableSize : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreDatabaseTableSizeDto>
    {
        private string _tableName;
        private string _schemaName;
        /// <summary>
        /// The row count is a long, so counts beyond the int range still fit.
        /// </summary>
        private long _rows;
        /// <summary>
        /// The space figures are separate decimals in megabytes; nothing here requires used plus
        /// unused to equal total.
        /// </summary>
        private decimal _totalSpaceMb;
        private decimal _usedSpaceMb;
        private decimal _unusedSpaceMb;

        public DatabaseTableSize(DevExpress.Xpo.Session session) : base(session)
        {
        }

        public string TableName
        {
            get { return _tableName; }
            set { SetPropertyValue("TableName", ref _tableName, value); }
        }

        public string SchemaName
        {
            get { return _schemaName; }
            set { SetPropertyValue("SchemaName", ref _schemaName, value); }
        }

        public long Rows
        {
            get { return _rows; }
            set { SetPropertyValue("Rows", ref _rows, value); }
        }

        public decimal TotalSpaceMb
        {
            get { return _totalSpaceMb; }
            set { SetPropertyValue("TotalSpaceMb", ref _totalSpaceMb, value); }
        }

        public decimal UsedSpaceMb
        {
            get { return _usedSpaceMb; }
            set { SetPropertyValue("UsedSpaceMb", ref _usedSpaceMb, value); }
        }

        public decimal UnusedSpaceMb
        {
            get { return _unusedSpaceMb; }
            set { SetPropertyValue("UnusedSpaceMb", ref _unusedSpaceMb, value); }
        }

        /// <summary>
        /// The explicit interface member returns the typed DTO as an object for generic replication
        /// code.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        public StoreDatabaseTableSizeDto AsCharmObject()
        {
            return new()
            {
                MasterId = id,
                Rows = Rows,
                TotalSpaceMb = TotalSpaceMb,
                UsedSpaceMb = UsedSpaceMb,
                UnusedSpaceMb = UnusedSpaceMb,
                SchemaName = SchemaName,
                TableName = TableName,
            };
        }
    }
}
