/*
 * Runs the Attendance EF Core module end to end against a temporary SQLite file. It checks that
 * the context and both repository interfaces resolve to the expected objects, and that two
 * inserted leaves are listed both with and without details. It also checks that the model maps the
 * prefixed table name and marks the concurrency stamp as a concurrency token. A second test
 * expects ConfigureAttendance to throw on a null ModelBuilder.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Xunit;
using Zalvotia.Ics.Attendance.Records;

namespace Zalvotia.Ics.Attendance.EntityFrameworkCore;

public class AttendanceTests
{
    [Fact]
    public async Task Module_stores_and_lists_leaves()
    {
        // This is set before the application is created, because the DbContext options read the
        // connection string named Attendance from configuration when the context is built.
        Environment.SetEnvironmentVariable("ConnectionStrings__Attendance", "Data Source=" + Path.GetTempFileName());
        using var application = await AbpApplicationFactory.CreateAsync<AttendanceEntityFrameworkCoreModule>();
        await application.InitializeAsync();
        var services = application.ServiceProvider.CreateScope().ServiceProvider;
        var dbContext = services.GetService<AttendanceDbContext>();
        dbContext.Database.EnsureCreated();
        // Both services must be the same instance, which shows that the interface registration
        // returns the scoped context.
        Assert.Same(dbContext, services.GetService<IAttendanceDbContext>());
        Assert.IsType<AttendanceLeaveRepository>(services.GetService<IRepository<AttendanceLeave, Guid>>());
        var repository = Assert.IsType<AttendanceLeaveRepository>(services.GetService<IAttendanceLeaveRepository>());
        var leaves = new AttendanceLeave[] { new(Guid.NewGuid()), new(Guid.NewGuid()) };
        await repository.InsertAsync(leaves[0]);
        await repository.InsertAsync(leaves[1]);
        Assert.Equivalent(leaves, await repository.GetListAsync(true), true);
        Assert.Equivalent(leaves, await repository.GetListAsync(), true);
        var entityType = dbContext.Model.FindEntityType(typeof(AttendanceLeave));
        Assert.Equal(AttendanceDbProperties.DbTablePrefix + "AttendanceLeaves", entityType.GetTableName());
        Assert.True(entityType.FindProperty("ConcurrencyStamp").IsConcurrencyToken);
    }

    [Fact]
    public void ConfigureAttendance_rejects_null()
    {
        Assert.Throws<ArgumentNullException>(() => ((ModelBuilder)null).ConfigureAttendance());
    }
}
