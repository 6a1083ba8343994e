/*
 * Adds an include-details hook on leave queries that the repository's detail query calls; both
 * branches return the query as given.
 */
using Volo.Abp.EntityFrameworkCore;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.Attendance.Records
{
    public static class AttendanceLeaveEfCoreQueryableExtensions
    {
        public static IQueryable<AttendanceLeave> IncludeDetails(this IQueryable<AttendanceLeave> queryable, bool include = true)
        {
            if (!include)
            {
                return queryable;
            }

            return queryable;
        }
    }
}
