/*
 * Registers the attendance context with dependency injection and declares that the domain and EF
 * Core modules load before this one.
 */
using Zalvotia.Ics.Attendance.Records;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Attendance.EntityFrameworkCore;

[DependsOn(typeof(AttendanceDomainModule), typeof(AbpEntityFrameworkCoreModule))]
public class AttendanceEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAbpDbContext<AttendanceDbContext>(options =>
        {
            // Makes the custom leave repository serve requests for that entity in place of a
            // generic one.
            options.AddRepository<AttendanceLeave, AttendanceLeaveRepository>();
        });
    }
}
