/*
 * Repository contract for leaves, adding nothing beyond the generic Guid-keyed repository.
 */
using System;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Attendance.Records
{
    public interface IAttendanceLeaveRepository : IRepository<AttendanceLeave, Guid>
    {
    }
}
