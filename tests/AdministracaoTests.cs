/*
 * Drives the administration screens end to end over HTTP. Each test opens a session through Site,
 * posts form fields as name/value pairs, checks the returned HTML or file, and confirms the effect
 * in the database with direct SQL. The tests rely on seeded data, such as the admin user and forms
 * 1, 12 and 13, and most of them remove what they create.
 */
using System.Linq;
using System.Net.Http;
using Xunit;

namespace CORE.BackOffice.Tests
{
    public class AdministracaoTests
    {
        [Fact]
        public void UsuarioCriadoEncontradoAlteradoEExcluido()
        {
            var site = Site.Entrar();
            var login = Site.NovoUsuario("s1");
            var id = Site.Scalar<int>("select IdUser from users where Login = @login", new { login });
            // The stored hash is captured before editing so the test can later prove that an empty
            // PASSWORD_USER keeps it. UserService.Edit rehashes only a non-null password, so this
            // depends on the empty field reaching it as null.
            var senha = Site.Scalar<string>("select Password from users where IdUser = @id", new { id });

            // ID_PROFILE -1 disables the profile filter, because Filter ignores ids at or below
            // zero; only the login narrows the list.
            Assert.Contains(login, site.Post("/User", "LOGIN_USER", login, "ID_PROFILE", "-1"));
            Assert.Contains("value=\"" + login + "\"", site.Get("/User/Edit/" + id));

            Assert.Contains("Success", site.Post("/User/Edit/" + id, "ID_USER", id.ToString(), "NAME_USER", "Nome Alterado", "LOGIN_USER", login,
                "EMAIL", "a@b.com", "DOCUMENT", "2", "PASSWORD_USER", "", "ID_PROFILE", "1", "FL_ACTIVE", "true"));
            Assert.Equal("Nome Alterado", Site.Scalar<string>("select Name from users where IdUser = @id", new { id }));
            Assert.Equal(senha, Site.Scalar<string>("select Password from users where IdUser = @id", new { id }));

            Assert.Contains("Success", site.Post("/User/Delete/" + id));
            // A count of zero confirms that the row is really gone, not just hidden from the
            // listing.
            Assert.Equal(0, Site.Scalar<int>("select count(*) from users where IdUser = @id", new { id }));
        }

        [Fact]
        public void ExportacoesDeUsuarios()
        {
            var site = Site.Entrar();

            var pdf = site.PostResponse("/User/Export", "TYPE_EXPORT", "PDF");
            Assert.Equal("application/pdf", pdf.Content.Headers.ContentType.MediaType);
            // The first four bytes must be the PDF signature "%PDF".
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(pdf.Content.ReadAsByteArrayAsync().Result, 0, 4));

            var xls = site.PostResponse("/User/Export", "TYPE_EXPORT", "XLS");
            Assert.Equal("application/ms-excel", xls.Content.Headers.ContentType.MediaType);
            Assert.Contains("filename=Export.xls", xls.Content.Headers.GetValues("Content-Disposition").First());
            // The spreadsheet is read as text and must contain the seeded admin's e-mail, so the
            // export includes the admin row.
            Assert.Contains("admin@core.local", xls.Content.ReadAsStringAsync().Result);

            // With no export type, the response still contains the admin row as an HTML cell.
            Assert.Contains("<td>admin</td>", site.Post("/User/Export", "TYPE_EXPORT", ""));
        }

        [Fact]
        public void PerfilCriadoAlteradoEExcluidoSoSemUso()
        {
            var site = Site.Entrar();
            var nome = Site.Unico("Perfil");

            Assert.Contains("Success", site.Post("/Profile/Create", "NAME_PROFILE", nome, "FL_ACTIVE", "true"));
            var id = Site.Scalar<int>("select IdProfile from profile where Name = @nome", new { nome });
            // Searching with the upper-cased name still finds the profile, because text filters
            // use ilike with wildcards on both sides.
            Assert.Contains(nome, site.Post("/Profile", "NAME_PROFILE", nome.ToUpper()));

            Assert.Contains("Success", site.Post("/Profile/Edit/" + id, "ID_PROFILE", id.ToString(), "NAME_PROFILE", nome + "X", "FL_ACTIVE", "false"));
            // The new name still contains the original, and the profile is listed only when
            // searching for inactive records.
            Assert.Contains(nome + "X", site.Post("/Profile", "FL_ACTIVE", "false"));

            // Tying a user to the profile makes the delete hit a foreign key.
            // RepositoryBase.Delete turns that into a FaultException saying the record cannot be
            // deleted, and the page shows it as a Warning.
            Site.NovoUsuario("s", id);
            var emUso = site.Post("/Profile/Delete/" + id);
            Assert.Contains("Warning", emUso);
            Assert.Contains("não pode ser excluído", emUso);

            // Removing the user through SQL frees the profile, so the second delete succeeds.
            Site.Execute("delete from users where IdProfile = @id", new { id });
            Assert.Contains("Success", site.Post("/Profile/Delete/" + id));
            Assert.Contains("Nenhum registro", site.Post("/Profile", "NAME_PROFILE", nome));
            Assert.StartsWith("%PDF", site.PostResponse("/Profile/Export", "TYPE_EXPORT", "PDF").Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void TelaCriadaPesquisadaAlteradaExportadaEExcluida()
        {
            var site = Site.Entrar();

            Assert.Contains("Funcion", site.Post("/Form", "NAME_FORM", "funcio", "ID_FORM", "-1"));
            // Form 12 is rewritten to fixed values, so the next search has a known description to
            // find.
            Assert.Contains("Success", site.Post("/Form/Edit/12", "ID_FORM", "12", "NAME_FORM", "Loja", "DESC_FORM", "Lojas da rede", "ICON_FORM", "store", "FL_ACTIVE", "true"));
            // "DA REDE" matches "Lojas da rede" because the match ignores case and accepts a
            // partial value.
            Assert.Contains("Lojas da rede", site.Post("/Form", "DESC_FORM", "DA REDE"));

            var nome = Site.Unico("Tela");
            // FormRepository inserts the id it is given. If the highest IdForm is 14, for example,
            // the test creates form 15.
            var id = Site.Scalar<int>("select max(IdForm) + 1 from form").ToString();
            Assert.Contains("Success", site.Post("/Form/Create", "ID_FORM", id, "NAME_FORM", nome, "DESC_FORM", "Nova tela", "ICON_FORM", "x", "FL_ACTIVE", "true"));
            Assert.Equal(nome, Site.Scalar<string>("select Name from form where IdForm = " + id));
            Assert.Contains(nome, site.PostResponse("/Form/Export", "NAME_FORM", nome).Content.ReadAsStringAsync().Result);
            Assert.Contains("Success", site.Post("/Form/Delete/" + id));
            Assert.Equal(0, Site.Scalar<int>("select count(*) from form where IdForm = " + id));
        }

        [Fact]
        public void AcessoCriadoAlteradoExportadoEExcluido()
        {
            var site = Site.Entrar();
            var perfil = Site.Unico("Perfil");
            site.Post("/Profile/Create", "NAME_PROFILE", perfil, "FL_ACTIVE", "true");
            var idPerfil = Site.Scalar<int>("select IdProfile from profile where Name = @perfil", new { perfil }).ToString();

            // The profile gets only the search right on form 13.
            Assert.Contains("Success", site.Post("/ProfileForm/Create", "ID_PROFILE", idPerfil, "ID_FORM", "13", "FL_SEARCH", "true",
                "FL_CREATE", "false", "FL_UPDATE", "false", "FL_DELETE", "false", "FL_ACTIVE", "true"));
            var lista = site.Post("/ProfileForm", "ID_PROFILE", idPerfil, "ID_FORM", "-1");
            Assert.Contains(perfil, lista);
            var id = Site.IdNaLista(lista, perfil).ToString();
            // The edit page must come back with form 13 preselected.
            Assert.Contains("selected=\"selected\" value=\"13\"", site.Get("/ProfileForm/Edit/" + id));

            Assert.Contains("Success", site.Post("/ProfileForm/Edit/" + id, "ID_PROFILE_X_FORM", id, "ID_PROFILE", idPerfil, "ID_FORM", "13",
                "FL_SEARCH", "true", "FL_CREATE", "true", "FL_UPDATE", "false", "FL_DELETE", "false", "FL_ACTIVE", "true"));
            // The test reads the flag from the database to show that the edit was stored, not just
            // accepted.
            Assert.True(Site.Scalar<bool>("select FlCreate from profilexform where IdProfileXForm = " + id));

            // ID_FORM -1 exports every access of the profile, whatever the form.
            var excel = site.PostResponse("/ProfileForm/ExportToExcel", "ID_PROFILE", idPerfil, "ID_FORM", "-1");
            Assert.Equal("application/ms-excel", excel.Content.Headers.ContentType.MediaType);
            Assert.Contains("<table", excel.Content.ReadAsStringAsync().Result);

            Assert.Contains("Success", site.Post("/ProfileForm/Delete/" + id));
            // After the delete, the profile has no accesses left to list.
            Assert.Contains("Nenhum registro", site.Post("/ProfileForm", "ID_PROFILE", idPerfil));
        }

        [Fact]
        public void DireitosDoPerfilDecidemAcessoEBotoes()
        {
            var admin = Site.Entrar();
            var perfil = Site.Unico("Consulta");
            admin.Post("/Profile/Create", "NAME_PROFILE", perfil, "FL_ACTIVE", "true");
            var idPerfil = Site.Scalar<int>("select IdProfile from profile where Name = @perfil", new { perfil });
            admin.Post("/ProfileForm/Create", "ID_PROFILE", idPerfil.ToString(), "ID_FORM", "1", "FL_SEARCH", "true",
                "FL_CREATE", "false", "FL_UPDATE", "false", "FL_DELETE", "false", "FL_ACTIVE", "true");
            var usuario = Site.Entrar(Site.NovoUsuario("c1", idPerfil), "c1");

            var pagina = usuario.Get("/User");
            Assert.Contains("LOGIN_USER", pagina);
            // The page must not offer the create link; the expected lowercase path matches the
            // site's lowercase URLs.
            Assert.DoesNotContain("/user/create", pagina);
            var lista = usuario.Post("/User", "LOGIN_USER", "admin");
            Assert.Contains("<td>admin</td>", lista);
            // Search works, but the results carry neither the edit link nor the delete marker.
            Assert.DoesNotContain("Editar", lista);
            Assert.DoesNotContain("data-excluir", lista);
            Assert.StartsWith("%PDF", usuario.PostResponse("/User/Export", "TYPE_EXPORT", "PDF").Content.ReadAsStringAsync().Result);

            // The check follows redirects and compares the final request path, so a denied page
            // ends on AccessDenied.
            foreach (var negado in new[] { "/User/Create", "/User/Edit/1", "/Profile", "/Cargo" })
                Assert.EndsWith("/Home/AccessDenied", usuario.Send(HttpMethod.Get, negado).RequestMessage.RequestUri.AbsolutePath);
            Assert.EndsWith("/Home/AccessDenied", usuario.PostResponse("/User/Delete/1").RequestMessage.RequestUri.AbsolutePath);

            // The id is read as a string because it is only used inside URLs and form fields.
            var direito = Site.Scalar<string>("select IdProfileXForm from profilexform where IdProfile = @idPerfil", new { idPerfil });
            Assert.Contains("Success", admin.Post("/ProfileForm/Edit/" + direito, "ID_PROFILE_X_FORM", direito, "ID_PROFILE", idPerfil.ToString(), "ID_FORM", "1",
                "FL_SEARCH", "true", "FL_CREATE", "false", "FL_UPDATE", "false", "FL_DELETE", "false", "FL_ACTIVE", "false"));
            // After its only access is deactivated, the same session is denied even the list page,
            // without signing in again.
            Assert.EndsWith("/Home/AccessDenied", usuario.Send(HttpMethod.Get, "/User").RequestMessage.RequestUri.AbsolutePath);
        }

        [Fact]
        public void FiltrosDeUsuarios()
        {
            var site = Site.Entrar();
            var login = Site.NovoUsuario("f1");
            var id = Site.Scalar<int>("select IdUser from users where Login = @login", new { login });
            // The user is deactivated directly in the database so the filters can be tested
            // against an inactive record.
            Site.Execute("update users set FlActive = false where IdUser = @id", new { id });

            // Part of the login, upper-cased, still finds the user through ilike with wildcards on
            // both sides.
            Assert.Contains(login, site.Post("/User", "LOGIN_USER", login.Substring(1).ToUpper(), "ID_PROFILE", "1"));
            Assert.Contains(login, site.Post("/User", "EMAIL", login, "FL_ACTIVE", "false"));
            // The same e-mail search with FL_ACTIVE true finds nothing, because the user is
            // inactive.
            Assert.Contains("Nenhum registro", site.Post("/User", "EMAIL", login, "FL_ACTIVE", "true"));
            Assert.Contains("Nenhum registro", site.Post("/User", "LOGIN_USER", login, "ID_PROFILE", "999"));
            Assert.Contains("Nenhum registro", site.Post("/User", "DOCUMENT", "naoexiste"));
            // With the profile filter off and no active flag sent, the list must contain both the
            // inactive user and admin.
            var todos = site.Post("/User", "ID_PROFILE", "-1");
            Assert.Contains(login, todos);
            Assert.Contains("<td>admin</td>", todos);

            // A fresh, anonymous session tries to sign in as the inactive user. UserService.SignIn
            // returns null for inactive users, so the page reports that the user was not found.
            Assert.Contains("Usuário não encontrado!", new Site().Post("/Login", "UserName", login, "Password", "f1"));
        }
    }
}
