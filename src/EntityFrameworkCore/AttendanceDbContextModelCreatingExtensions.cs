/*
 * Maps the attendance leave entity to its table during model creation, naming it with the module
 * prefix and placing it in the module schema.
 */
using Zalvotia.Ics.Attendance.Records;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace Zalvotia.Ics.Attendance.EntityFrameworkCore;

public static class AttendanceDbContextModelCreatingExtensions
{
    public static void ConfigureAttendance(this ModelBuilder builder)
    {
        Check.NotNull(builder, nameof(builder));

        builder.Entity<AttendanceLeave>(b =>
        {
            b.ToTable(AttendanceDbProperties.DbTablePrefix + "AttendanceLeaves",
                AttendanceDbProperties.DbSchema);
            // Applies the framework's standard mappings for the entity's inherited properties.
            b.ConfigureByConvention();
        });
    }
}
