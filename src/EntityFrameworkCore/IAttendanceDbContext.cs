/*
 * Lets repositories depend on an abstraction of the context that uses the same named connection
 * string.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.Attendance.Records;

namespace Zalvotia.Ics.Attendance.EntityFrameworkCore;

[ConnectionStringName(AttendanceDbProperties.ConnectionStringName)]
public interface IAttendanceDbContext : IEfCoreDbContext
{
    DbSet<AttendanceLeave> AttendanceLeaves { get; set; }
}
