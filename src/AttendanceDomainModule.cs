/*
 * An ABP module for the domain layer that configures nothing itself.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Attendance;

public class AttendanceDomainModule : AbpModule
{
}
