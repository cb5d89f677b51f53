/*
 * Runs the RptEmployeeRankings stored procedure with Dapper over a new SqlConnection. Dapper sends
 * each property of the parameters object as a same-named procedure parameter and maps each result
 * column onto the EmployeeRankingsModel property of the same name.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using Galtefen.JSMS.Business.Database;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.DataAccess.Reports.EmployeeRankings
{
    public class EmployeeRankingsDataProvider
    {
        readonly IAppSession _appSession;
        readonly ServerConnectionInfo _sci;
        public EmployeeRankingsDataProvider(IAppSession appSession, ServerConnectionInfo sci)
        {
            _appSession = appSession;
            _sci = sci;
        }

        public async Task<IEnumerable<EmployeeRankingsModel>> GetEmployeeRankings(EmployeeRankingsParameters parameters, Session? session = null,
            CancellationToken token = default)
        {
            // Disposed when the method ends; Dapper opens the closed connection itself.
            using var conn = new SqlConnection(_sci.XpoConnectionString);
            // Dapper buffers results by default, so every row is read before the connection is
            // disposed.
            return await conn.QueryAsync<EmployeeRankingsModel>("RptEmployeeRankings", parameters, commandType: CommandType.StoredProcedure);
        }
    }
}
