/*
 * Provides EF Core data access for leave records keyed by Guid, reaching the database through the
 * context interface that the provider supplies.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.Attendance.EntityFrameworkCore;

namespace Zalvotia.Ics.Attendance.Records
{
    public class AttendanceLeaveRepository : EfCoreRepository<IAttendanceDbContext, AttendanceLeave, Guid>, IAttendanceLeaveRepository
    {
        public AttendanceLeaveRepository(IDbContextProvider<IAttendanceDbContext> dbContextProvider)
            : base(dbContextProvider)
        {

        }

        /// <summary>
        /// Detail reads start from the context's current queryable and then pass through the
        /// include-details hook.
        /// </summary>
        public override async Task<IQueryable<AttendanceLeave>> WithDetailsAsync()
        {
            return (await GetQueryableAsync()).IncludeDetails();
        }
    }
}
