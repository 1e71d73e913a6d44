using CORE.Domain.Interfaces.Repositories;
using Dapper;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;

namespace CORE.Infrastructure.Repositories
{
    /// <summary>
    /// Cadastro de uma tabela com Dapper: as colunas têm os nomes das propriedades da entidade, a tabela tem o apelido t.
    /// Filtros: Id* menor ou igual a 0 e texto vazio não filtram, texto procura parte do valor sem distinguir maiúsculas.
    /// </summary>
    public abstract class RepositoryBase<T> : IRepositoryBase<T> where T : class
    {
        protected readonly DBCore _db;
        private readonly string _table, _key, _filter;
        private readonly string[] _insert, _update;

        protected RepositoryBase(DBCore db, string table, string key, string filter, string[] insert, string[] update)
        {
            _db = db;
            _table = table;
            _key = key;
            _filter = filter;
            _insert = insert;
            _update = update;
        }

        protected virtual string Select
        {
            get { return "select t.* from " + _table + " t"; }
        }

        public virtual List<T> Get(T filter)
        {
            return Query(Select + " where " + _filter + " order by t." + _key, filter);
        }

        public virtual T GetById(int id)
        {
            return Query(Select + " where t." + _key + " = @id", new { id }).FirstOrDefault();
        }

        public int Create(T entity)
        {
            return Run(c => c.ExecuteScalar<int>(string.Format("insert into {0} ({1}) values (@{2}) returning {3}",
                _table, string.Join(", ", _insert), string.Join(", @", _insert), _key), Parametros(entity)));
        }

        /// <summary>
        /// Altera só as colunas que o formulário de edição traz; uma entrada com "=" é usada como está
        /// </summary>
        public void Edit(T entity)
        {
            var set = _update.Select(x => x.Contains("=") ? x : x + " = @" + x);
            Run(c => c.Execute(string.Format("update {0} set {1} where {2} = @{2}", _table, string.Join(", ", set), _key), Parametros(entity)));
        }

        public void Delete(int id)
        {
            try
            {
                Run(c => c.Execute("delete from " + _table + " where " + _key + " = @id", new { id }));
            }
            catch (PostgresException ex) when (ex.SqlState == PostgresErrorCodes.ForeignKeyViolation)
            {
                throw new FaultException("Registro em uso por outro cadastro: não pode ser excluído!");
            }
        }

        /// <summary>
        /// Os valores simples da entidade; as navegações (User, Profile, listas) não são colunas
        /// </summary>
        private static DynamicParameters Parametros(T entity)
        {
            var parametros = new DynamicParameters();
            foreach (var propriedade in typeof(T).GetProperties().Where(x => x.PropertyType.IsValueType || x.PropertyType == typeof(string)))
                parametros.Add(propriedade.Name, propriedade.GetValue(entity));
            return parametros;
        }

        protected virtual List<T> Query(string sql, object param)
        {
            return Run(c => c.Query<T>(sql, param).ToList());
        }

        protected TResult Run<TResult>(Func<IDbConnection, TResult> command)
        {
            try
            {
                using (var connection = _db.Open())
                    return command(connection);
            }
            catch (PostgresException ex) when (ex.SqlState == PostgresErrorCodes.UniqueViolation)
            {
                throw new FaultException("Registro já cadastrado!");
            }
        }

        protected static string Filter(string[] ids, string[] texts)
        {
            return string.Join(" and ", ids.Select(x => string.Format("(@{0} <= 0 or t.{0} = @{0})", x))
                .Concat(texts.Select(x => string.Format("(@{0} is null or t.{0} ilike '%' || @{0} || '%')", x)))
                .Concat(new[] { "(@FlActive is null or t.FlActive = @FlActive)" }));
        }
    }
}
