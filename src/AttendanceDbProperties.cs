/*
 * Shared database mapping settings: table prefix, schema and connection string name.
 */
namespace Zalvotia.Ics.Attendance;

public static class AttendanceDbProperties
{
    public static string DbTablePrefix { get; set; } = "Att";

    public static string DbSchema { get; set; }

    public const string ConnectionStringName = "Attendance";
}
