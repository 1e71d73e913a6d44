using Npgsql;
using System.Configuration;
using System.Data;

namespace CORE.Infrastructure
{
    /// <summary>
    /// Banco de dados do sistema (PostgreSQL, connection string "DBCore"): não guarda conexão aberta, cada chamada abre a sua
    /// </summary>
    public class DBCore
    {
        public IDbConnection Open()
        {
            return new NpgsqlConnection(ConfigurationManager.ConnectionStrings["DBCore"].ConnectionString);
        }
    }
}
