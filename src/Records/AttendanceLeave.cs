/*
 * A leave record: an aggregate root keyed by a caller-supplied Guid.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Attendance.Records
{
    public class AttendanceLeave : AggregateRoot<Guid>
    {
        public AttendanceLeave(Guid id)
            : base(id)
        {
        }
    }
}
