/*
 * Defines the EF Core context for attendance leave records, bound to the module's named connection
 * string, and builds its model from framework conventions plus the attendance mappings.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.Attendance.Records;

namespace Zalvotia.Ics.Attendance.EntityFrameworkCore;

[ConnectionStringName(AttendanceDbProperties.ConnectionStringName)]
public class AttendanceDbContext : AbpDbContext<AttendanceDbContext>, IAttendanceDbContext
{
    public DbSet<AttendanceLeave> AttendanceLeaves { get; set; }

    public AttendanceDbContext(DbContextOptions<AttendanceDbContext> options)
        : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // The base call runs first so framework conventions exist before the attendance mappings
        // are layered on.
        base.OnModelCreating(builder);
        builder.ConfigureAttendance();
    }
}
