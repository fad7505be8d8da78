using GMTool.Models.DnfSql.taiwan_billing;
using SqlSugar;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace GMTool.Models
{
    internal partial class DnfCommon
    {
        /// <summary>
        /// Adds each positive amount to its balance: cera (点券) and cera_point (代币券).
        /// Zero or negative amounts change nothing; with none positive the result is false.
        /// </summary>
        public async Task<bool> CreaAdds(List<string> uids, int creaNumber = 0, int creaPointNumber = 0)
        {
            bool result = creaNumber > 0 || creaPointNumber > 0;
            if (creaNumber > 0)
            {
                // Adds in SQL on each matching account row. True means at least one row changed
                // for each added balance; accounts without a row are skipped.
                result &= await _db.Updateable<cash_cera>()
                    .SetColumns(it => it.cera == it.cera + creaNumber)
                    .Where(it => uids.Contains(it.account))
                    .ExecuteCommandAsync() > 0;
            }
            if (creaPointNumber > 0)
            {
                result &= await _db.Updateable<cash_cera_point>()
                    .SetColumns(it => it.cera_point == it.cera_point + creaPointNumber)
                    .Where(it => uids.Contains(it.account))
                    .ExecuteCommandAsync() > 0;
            }
            return result;
        }
    }
}
