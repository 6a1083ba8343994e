/*
 * Starts the Attendance EF Core module, creates the database schema, inserts one new leave through
 * its repository and then prints the Id of every leave the repository lists.
 */
#:project ../src/Zalvotia.Ics.Attendance.csproj
#:property PublishAot=false
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.Attendance.EntityFrameworkCore;
using Zalvotia.Ics.Attendance.Records;

using var application = await AbpApplicationFactory.CreateAsync<AttendanceEntityFrameworkCoreModule>();
await application.InitializeAsync();
using var scope = application.ServiceProvider.CreateScope();
// Builds the tables from the model first, because the insert below needs them and no other step
// here creates them.
scope.ServiceProvider.GetRequiredService<AttendanceDbContext>().Database.EnsureCreated();
var repository = scope.ServiceProvider.GetRequiredService<IAttendanceLeaveRepository>();
await repository.InsertAsync(new AttendanceLeave(Guid.NewGuid()));
foreach (var leave in await repository.GetListAsync(includeDetails: true))
{
    Console.WriteLine(leave.Id);
}
