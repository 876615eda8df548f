using DataManagementApp.Database_Logic.Dto;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using MySqlConnector;
using RhoDbSpecificationAppLayer;
using RhoLogic;

namespace DataManagementApp
{
    /// <summary>
    /// Opens connections to the chosen database. Every session reads [ ] quoted identifiers
    /// (sql_mode MSSQL), as the code's own SQL writes them.
    /// </summary>
    public class DbAccess
    {
        public DbAccess(string connectionString, DataProviderEnum provider)
        {
            ConnectionString = connectionString;
            Provider = provider;
        }

        public string ConnectionString { get; }
        public DataProviderEnum Provider { get; }

        public async Task<MySqlConnection> OpenAsync()
        {
            var connection = new MySqlConnection(ConnectionString);
            await connection.OpenAsync();
            using (var command = new MySqlCommand("SET SESSION sql_mode = 'MSSQL'", connection))
            {
                await command.ExecuteNonQueryAsync();
            }
            return connection;
        }

        /// <summary>The mediator with every request handler of the back end, for one connection.</summary>
        public static IMediator BuildMediator(string connectionString, DataProviderEnum provider)
        {
            var services = new ServiceCollection();
            services.AddSingleton(new DbAccess(connectionString, provider));
            services.AddMediatR(cfg => cfg.RegisterServicesFromAssembly(typeof(DbAccess).Assembly));
            return services.BuildServiceProvider().GetRequiredService<IMediator>();
        }
    }

    /// <summary>The SQL helpers every handler uses.</summary>
    public abstract class DbHandler
    {
        protected static string Q(string identifier) => DatabaseDefinition.Quote(identifier);

        static MySqlCommand Command(MySqlConnection connection, string sql, (string Name, object Value)[] parameters)
        {
            var command = new MySqlCommand(sql, connection);
            foreach (var p in parameters) command.Parameters.AddWithValue(p.Name, p.Value);
            return command;
        }

        protected static async Task<int> Execute(MySqlConnection connection, string sql, params (string Name, object Value)[] parameters)
        {
            using var command = Command(connection, sql, parameters);
            return await command.ExecuteNonQueryAsync();
        }

        protected static async Task<System.Data.DataTable> Read(MySqlConnection connection, string sql, params (string Name, object Value)[] parameters)
        {
            using var command = Command(connection, sql, parameters);
            using var reader = await command.ExecuteReaderAsync();
            var table = new System.Data.DataTable();
            table.Load(reader);
            return table;
        }
    }

    /// <summary>
    /// A request answered on one open connection: the result on success, Successfull false and the
    /// server's message on a database error, unless the handler lets the error through.
    /// </summary>
    public abstract class DbHandler<TRequest, T> : DbHandler, IRequestHandler<TRequest, ResponseResult<T>> where TRequest : IRequest<ResponseResult<T>>
    {
        protected DbHandler(DbAccess db) { Db = db; }
        protected DbAccess Db { get; }

        protected abstract Task<T> Run(TRequest request, MySqlConnection connection);

        /// <summary>True where the caller catches the server's error itself.</summary>
        protected virtual bool LetsErrorThrough => false;

        public async Task<ResponseResult<T>> Handle(TRequest request, CancellationToken cancellationToken)
        {
            try
            {
                using var connection = await Db.OpenAsync();
                return new ResponseResult<T> { Successfull = true, Data = await Run(request, connection) };
            }
            catch (MySqlException ex) when (!LetsErrorThrough)
            {
                return new ResponseResult<T> { Successfull = false, MessageList = new List<string> { ex.Message } };
            }
        }
    }
}
