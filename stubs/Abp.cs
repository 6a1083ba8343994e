// Stand-in for ABP's Data, DDD and EF Core packages, working on EF Core and SQLite.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace Volo.Abp.Data
{
    public class ConnectionStringNameAttribute(string name) : Attribute
    {
        public string Name { get; } = name;
    }
}

namespace Volo.Abp.Domain.Entities
{
    public abstract class AggregateRoot<TKey>(TKey id)
    {
        public TKey Id { get; protected set; } = id;

        public string ConcurrencyStamp { get; set; } = Guid.NewGuid().ToString();
    }
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey>
    {
        Task<TEntity> InsertAsync(TEntity entity);

        Task<List<TEntity>> GetListAsync(bool includeDetails = false);
    }
}

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore
{
    public class EfCoreRepository<TDbContext, TEntity, TKey>(IDbContextProvider<TDbContext> dbContextProvider)
        : IRepository<TEntity, TKey>
        where TDbContext : IEfCoreDbContext
        where TEntity : class
    {
        public virtual async Task<IQueryable<TEntity>> GetQueryableAsync() => (await dbContextProvider.GetDbContextAsync()).Set<TEntity>();

        public virtual Task<IQueryable<TEntity>> WithDetailsAsync() => GetQueryableAsync();

        /// <summary>
        /// Saves at once on every insert; ABP's InsertAsync saves only when autoSave is true and
        /// otherwise leaves saving to the unit of work.
        /// </summary>
        public async Task<TEntity> InsertAsync(TEntity entity)
        {
            var dbContext = await dbContextProvider.GetDbContextAsync();
            dbContext.Set<TEntity>().Add(entity);
            await dbContext.SaveChangesAsync();
            return entity;
        }

        public async Task<List<TEntity>> GetListAsync(bool includeDetails = false) =>
            await (includeDetails ? await WithDetailsAsync() : await GetQueryableAsync()).ToListAsync();
    }
}

namespace Volo.Abp.EntityFrameworkCore
{
    public interface IEfCoreDbContext
    {
        DbSet<TEntity> Set<TEntity>() where TEntity : class;

        Task<int> SaveChangesAsync(System.Threading.CancellationToken cancellationToken = default);
    }

    public abstract class AbpDbContext<TDbContext>(DbContextOptions<TDbContext> options)
        : DbContext(options), IEfCoreDbContext
        where TDbContext : DbContext
    {
    }

    public interface IDbContextProvider<TDbContext>
    {
        Task<TDbContext> GetDbContextAsync();
    }

    /// <summary>
    /// Returns the injected context; ABP's provider takes the context from the current unit of
    /// work.
    /// </summary>
    public class DbContextProvider<TDbContext>(TDbContext dbContext) : IDbContextProvider<TDbContext>
    {
        public Task<TDbContext> GetDbContextAsync() => Task.FromResult(dbContext);
    }

    public class AbpEntityFrameworkCoreModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context) =>
            context.Services.AddTransient(typeof(IDbContextProvider<>), typeof(DbContextProvider<>));
    }

    public class AbpDbContextRegistrationOptions(IServiceCollection services)
    {
        public void AddRepository<TEntity, TRepository>()
        {
            foreach (var repositoryInterface in typeof(TRepository).GetInterfaces())
            {
                services.AddTransient(repositoryInterface, typeof(TRepository));
            }
        }
    }

    public static class AbpDbContextServiceCollectionExtensions
    {
        public static void AddAbpDbContext<TDbContext>(this IServiceCollection services,
            Action<AbpDbContextRegistrationOptions> optionsBuilder)
            where TDbContext : DbContext
        {
            var name = typeof(TDbContext).GetCustomAttribute<ConnectionStringNameAttribute>().Name;
            // Always configures SQLite, whereas ABP uses the provider set through its DbContext
            // options.
            services.AddDbContext<TDbContext>((serviceProvider, options) =>
                options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString(name)));
            foreach (var contextInterface in typeof(TDbContext).GetInterfaces().Where(typeof(IEfCoreDbContext).IsAssignableFrom))
            {
                services.AddScoped(contextInterface, serviceProvider => serviceProvider.GetRequiredService<TDbContext>());
            }

            optionsBuilder(new AbpDbContextRegistrationOptions(services));
        }
    }
}

namespace Volo.Abp.EntityFrameworkCore.Modeling
{
    public static class AbpEntityTypeBuilderExtensions
    {
        /// <summary>
        /// Configures only the concurrency stamp; ABP's version also maps auditing, soft-delete and
        /// extra-property members by convention.
        /// </summary>
        public static void ConfigureByConvention(this EntityTypeBuilder b)
        {
            if (b.Metadata.ClrType.GetProperty("ConcurrencyStamp") != null)
            {
                b.Property("ConcurrencyStamp").IsConcurrencyToken().HasMaxLength(40);
            }
        }
    }
}
