/*
 * Exercises account flows on the running site: password change, reset by e-mail, logoff, system
 * name and colour, error pages and reports. Site keeps cookies per instance, so a new Site is used
 * whenever a request must run without the signed-in session. The reset test reads the outgoing
 * message from .eml files under App_Data/Mail in the folder named by CORE_WEB.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace CORE.BackOffice.Tests
{
    public class ContaTests
    {
        [Fact]
        public void SenhaTrocadaSoComASenhaAtualCerta()
        {
            var login = Site.NovoUsuario("antiga");
            var site = Site.Entrar(login, "antiga");
            Assert.Contains("type=\"password\"", site.Get("/Account/ChangePassword"));

            // The stored password must differ from the plain text. A change rejected for a wrong
            // current password must leave it untouched.
            var guardada = Site.Scalar<string>("select Password from users where Login = @login", new { login });
            Assert.NotEqual("antiga", guardada);
            Assert.Contains("Senha atual inválida!", site.Post("/Account/ChangePassword", "Password", "errada", "NewPassword", "nova", "ConfirmNewPassword", "nova"));
            Assert.Equal(guardada, Site.Scalar<string>("select Password from users where Login = @login", new { login }));

            Assert.Contains("Success", site.Post("/Account/ChangePassword", "Password", "antiga", "NewPassword", "nova", "ConfirmNewPassword", "nova"));
            // A new Site has no cookies, so this attempt is independent of the session above.
            Assert.Contains("Usuário ou senha inválido!", new Site().Post("/Login", "UserName", login, "Password", "antiga"));
            Site.Entrar(login, "nova");

            Assert.Contains("NewPassword", new Site().Post("/Login/ChangePassword", "Password", "x"));
        }

        [Fact]
        public void NovaSenhaEnviadaPorEmail()
        {
            var login = Site.NovoUsuario("esquecida");
            var email = login + "@teste.com";
            var site = new Site();

            Assert.Contains("name=\"EMAIL\"", site.Get("/Login/ResetPassword"));
            Assert.Contains("E-mail não cadastrado!", WebUtility.HtmlDecode(site.Post("/Login/ResetPassword", "EMAIL", "ninguem@teste.com")));
            Assert.Contains("Enviada por e-mail!", site.Post("/Login/ResetPassword", "EMAIL", email));

            // Single fails if no message or several messages went to this address. The unique
            // login keeps it to one.
            var mensagem = Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("CORE_WEB"), "App_Data", "Mail"), "*.eml")
                .Select(File.ReadAllText).Single(x => x.Contains("To: " + email));
            // The body is the block after the first blank line, decoded from base64 as UTF-8. The
            // new password is the run of word characters after ": " at the very end of that body.
            var corpo = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Split(mensagem, "\r?\n\r?\n")[1].Trim()));
            var senha = Regex.Match(corpo, @": (\w+)$").Groups[1].Value;

            Site.Entrar(login, senha);
            Assert.Contains("Usuário ou senha inválido!", new Site().Post("/Login", "UserName", login, "Password", "esquecida"));
        }

        [Fact]
        public void SairVoltaParaAEntrada()
        {
            var site = Site.Entrar();

            Assert.Contains("id=\"endereco\"", site.Get("/Login/LogOff"));
            // With auto-redirect on, RequestMessage holds the final URI, so a path under /Login
            // shows the session has ended.
            Assert.StartsWith("/Login", site.Send(HttpMethod.Get, "/Home").RequestMessage.RequestUri.AbsolutePath, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void NomeECorConfiguradosNoLayout()
        {
            var site = Site.Entrar();
            var nome = Site.Unico("Sistema");

            // The Configuration root must redirect to its edit page. This comparison is
            // case-sensitive and expects lowercase.
            Assert.EndsWith("/configuration/edit", site.Send(HttpMethod.Get, "/Configuration").RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("Success", site.Post("/Configuration/Edit", "ID_CONFIGURATION_SYSTEM", "1", "NAME_SYSTEM", nome, "COLOR_SYSTEM", "#123456"));
            var home = site.Get("/Home");
            Assert.Contains("<strong>" + nome + "</strong>", home);
            Assert.Contains("background: #123456", home);
        }

        [Fact]
        public void PaginasDeErroERelatorios()
        {
            var site = Site.Entrar();

            Assert.Contains("Página não encontrada", WebUtility.HtmlDecode(site.Get("/NaoExiste/Nada")));

            // With the X-Requested-With header the error is expected as a bare message. Without
            // it, the error is a full HTML page with status 500.
            var ajax = site.Send(HttpMethod.Get, "/User/Edit/999999", ajax: true).Content.ReadAsStringAsync().Result;
            Assert.Contains("Ocorreu um erro ao processar a requisição.", ajax);
            Assert.DoesNotContain("<html", ajax);
            var pagina = site.Send(HttpMethod.Get, "/User/Edit/999999");
            Assert.Equal(HttpStatusCode.InternalServerError, pagina.StatusCode);
            Assert.Contains("<html", pagina.Content.ReadAsStringAsync().Result);

            Assert.Contains("Relatórios", WebUtility.HtmlDecode(site.Get("/Report")));
        }
    }
}
