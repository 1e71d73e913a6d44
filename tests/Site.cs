using Dapper;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CORE.BackOffice.Tests
{
    /// <summary>
    /// Um navegador do site em execução (CORE_URL), com seus cookies, e consultas ao banco do site (CORE_DB)
    /// </summary>
    public class Site
    {
        /// <summary>
        /// Tests share one running site and one database, including the admin user and
        /// configuration row 1, which is why parallel runs are disabled.
        /// </summary>
        public static readonly string Url = Environment.GetEnvironmentVariable("CORE_URL") ?? "http://127.0.0.1:8081";
        public static readonly string Db = Environment.GetEnvironmentVariable("CORE_DB") ?? "Host=127.0.0.1;Database=core_test;Username=core;Password=core";
        private static int sequencia;

        public readonly HttpClient Client;

        public Site()
        {
            // The cookie container keeps the login session between requests of this Site;
            // redirects are followed, so a response's RequestMessage is the final request.
            Client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true }) { BaseAddress = new Uri(Url) };
        }

        /// <summary>
        /// Um site já com o administrador (ou o login dado) dentro
        /// </summary>
        public static Site Entrar(string login = "admin", string senha = "admin")
        {
            var site = new Site();
            Assert.Contains("\"Status\":\"OK\"", site.Post("/Login", "UserName", login, "Password", senha));
            return site;
        }

        /// <summary>
        /// Um texto único, para os dados de um teste não se confundirem com os de outro
        /// </summary>
        public static string Unico(string prefixo)
        {
            // Time of day to the millisecond plus a process-wide counter, so calls in the same
            // millisecond still differ; the fifth call at 14:03:07.125 with "Cargo" gives
            // "Cargo1403071255".
            return prefixo + DateTime.Now.ToString("HHmmssfff") + System.Threading.Interlocked.Increment(ref sequencia);
        }

        public HttpResponseMessage Send(HttpMethod method, string path, HttpContent content = null, bool ajax = false)
        {
            var request = new HttpRequestMessage(method, path) { Content = content };
            if (ajax)
                request.Headers.Add("X-Requested-With", "XMLHttpRequest");
            return Client.SendAsync(request).Result;
        }

        public string Get(string path)
        {
            return Send(HttpMethod.Get, path).Content.ReadAsStringAsync().Result;
        }

        public HttpResponseMessage PostResponse(string path, params string[] campos)
        {
            var pares = new List<KeyValuePair<string, string>>();
            // Fields go as name, value pairs in order; an odd count throws on the last name, and
            // repeated names are all sent.
            for (var i = 0; i < campos.Length; i += 2)
                pares.Add(new KeyValuePair<string, string>(campos[i], campos[i + 1]));
            return Send(HttpMethod.Post, path, new FormUrlEncodedContent(pares));
        }

        public string Post(string path, params string[] campos)
        {
            return PostResponse(path, campos).Content.ReadAsStringAsync().Result;
        }

        public static T Scalar<T>(string sql, object param = null)
        {
            // A new connection per query, closed on return.
            using (var connection = new NpgsqlConnection(Db))
                return connection.ExecuteScalar<T>(sql, param);
        }

        public static void Execute(string sql, object param = null)
        {
            using (var connection = new NpgsqlConnection(Db))
                connection.Execute(sql, param);
        }

        /// <summary>
        /// Cadastra pelo site (como o administrador) um usuário ativo do perfil; devolve o login
        /// </summary>
        public static string NovoUsuario(string senha, int idProfile = 1)
        {
            var login = Unico("u");
            // FL_ACTIVE goes as true then false, as a browser sends a checked checkbox with its
            // hidden field.
            Assert.Contains("Success", Entrar().Post("/User/Create", "NAME_USER", "Usuario " + login, "LOGIN_USER", login, "EMAIL", login + "@teste.com",
                "DOCUMENT", "1", "PASSWORD_USER", senha, "ID_PROFILE", idProfile.ToString(), "FL_ACTIVE", "true", "FL_ACTIVE", "false"));
            return login;
        }

        /// <summary>
        /// O id do link de edição da linha da lista que tem o texto
        /// </summary>
        public static int IdNaLista(string lista, string texto)
        {
            // Non-greedy, so each match is one row; First throws when no row has the text, and
            // int.Parse fails when the row has no /edit/ link.
            var linha = Regex.Matches(lista, "<tr>[\\s\\S]*?</tr>").Cast<Match>().First(x => x.Value.Contains(texto)).Value;
            return int.Parse(Regex.Match(linha, "/edit/(\\d+)").Groups[1].Value);
        }
    }
}
