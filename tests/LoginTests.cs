/*
 * Covers the login page, sign-in errors, the redirect of anonymous requests to login, and one
 * AutoMapper user mapping. Mapeamento guards the application's mapping registration so any test
 * may call it repeatedly in one process.
 */
using CORE.BackOffice.UI.AutoMapper;
using CORE.BackOffice.UI.ViewModels.User;
using CORE.Domain.Entities;
using System.Text.RegularExpressions;
using Xunit;

namespace CORE.BackOffice.Tests
{
    public class LoginTests
    {
        [Fact]
        public void PaginaDeEntradaMostraEnderecoFisico()
        {
            var pagina = new Site().Get("/");

            Assert.Contains("<form", pagina);
            // The endereco element must hold two-digit uppercase hex groups joined by hyphens, at
            // least two groups, as in 00-1A-2B-3C-4D-5E.
            Assert.Matches("id=\"endereco\">[0-9A-F]{2}(-[0-9A-F]{2})+<", pagina);
        }

        [Fact]
        public void SenhaErradaEUsuarioDesconhecido()
        {
            var site = new Site();

            Assert.Contains("Usuário ou senha inválido!", site.Post("/Login", "UserName", "admin", "Password", "errada"));
            Assert.Contains("Usuário não encontrado!", site.Post("/Login", "UserName", "ninguem", "Password", "admin"));
        }

        [Fact]
        public void EntradaAbreHomeComASessao()
        {
            var site = new Site();

            // A successful login answers with JSON naming the target Url rather than a redirect.
            // The session cookie kept by this Site then opens Home.
            Assert.Contains("\"Url\":\"/home\"", site.Post("/Login", "UserName", "admin", "Password", "admin"));
            var home = site.Get("/Home");
            Assert.Contains("Bem-vindo", home);
            Assert.Contains("/Login/LogOff", home);
        }

        [Fact]
        public void HomeSemEntrarVaiParaALogin()
        {
            // Without a session the redirect is followed automatically, so the final URI and body
            // belong to the login page.
            var resposta = new Site().Send(System.Net.Http.HttpMethod.Get, "/Home");

            Assert.Contains("/Login", resposta.RequestMessage.RequestUri.AbsolutePath, System.StringComparison.OrdinalIgnoreCase);
            Assert.Contains("id=\"endereco\"", resposta.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void IgnoreAllUnmappedMantemOsMembrosMapeados()
        {
            Mapeamento.Iniciar();
            var user = new User { Name = "Maria", Login = "maria", Profile = new Profile { Name = "Gerente" } };

            var viewModel = global::AutoMapper.Mapper.Map<User, UserViewModel>(user);

            // Members mapped explicitly must keep their values, including NAME_PROFILE taken from
            // the nested Profile.
            Assert.Equal("Maria", viewModel.NAME_USER);
            Assert.Equal("maria", viewModel.LOGIN_USER);
            Assert.Equal("Gerente", viewModel.NAME_PROFILE);
        }
    }

    /// <summary>
    /// O AutoMapper da aplicação, iniciado uma vez por processo como no Application_Start
    /// </summary>
    public static class Mapeamento
    {
        private static readonly object trava = new object();
        private static bool iniciado;

        public static void Iniciar()
        {
            // The lock keeps concurrent first calls from registering twice. Because iniciado is
            // set only after RegisterMappings returns, a throwing registration is retried on the
            // next call.
            lock (trava)
            {
                if (!iniciado)
                    AutoMapperConfig.RegisterMappings();
                iniciado = true;
            }
        }
    }
}
