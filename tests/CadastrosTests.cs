/*
 * Runs one create, search, edit, export and delete cycle on the running site for each screen,
 * table and key column given as data. It reads the new row's id from the database, reuses it for
 * every later request, and relies on the unique name from Site.Unico to keep other rows out of
 * each search.
 */
using Xunit;

namespace CORE.BackOffice.Tests
{
    public class CadastrosTests
    {
        /// <summary>
        /// Each row gives the screen path, the table queried for the id and the key column, which
        /// is also sent back as a form field on edit.
        /// </summary>
        [Theory]
        [InlineData("Cargo", "cargo", "IdCargo")]
        [InlineData("Loja", "loja", "IdLoja")]
        [InlineData("Account", "cargo", "IdCargo")]
        public void CadastroCriadoEncontradoAlteradoExportadoEExcluido(string tela, string tabela, string chave)
        {
            var site = Site.Entrar();
            var nome = Site.Unico(tela);

            Assert.Contains("Success", site.Post("/" + tela + "/Create", "Nome", nome, "CNPJ", "12.345", "FlActive", "true"));
            var id = Site.Scalar<string>("select " + chave + " from " + tabela + " where Nome = @nome", new { nome });
            // The search term drops the first two characters and is lowercased, so it checks
            // partial and case-insensitive matching. For example, "Cargo1230450001" is searched as
            // "rgo1230450001".
            Assert.Contains(nome, site.Post("/" + tela, "Nome", nome.Substring(2).ToLower(), "FL_ACTIVE", "true"));
            Assert.Contains("value=\"" + nome + "\"", site.Get("/" + tela + "/Edit/" + id));

            Assert.Contains("Success", site.Post("/" + tela + "/Edit/" + id, chave, id, "Nome", nome + "B", "CNPJ", "12.345", "FlActive", "false"));
            // The old name is contained in the new one, so the same term still finds the row.
            // After FlActive is set to false, the row must appear only under the inactive filter.
            Assert.Contains(nome + "B", site.Post("/" + tela, "Nome", nome, "FL_ACTIVE", "false"));
            Assert.Contains("Nenhum registro", site.Post("/" + tela, "Nome", nome, "FL_ACTIVE", "true"));

            // The PDF export is checked only by its leading "%PDF". The XLS export is checked by
            // media type and body, and a post without TYPE_EXPORT is expected to return an HTML
            // table.
            Assert.StartsWith("%PDF", site.PostResponse("/" + tela + "/Export", "Nome", nome, "TYPE_EXPORT", "PDF").Content.ReadAsStringAsync().Result);
            var xls = site.PostResponse("/" + tela + "/Export", "Nome", nome, "TYPE_EXPORT", "XLS");
            Assert.Equal("application/ms-excel", xls.Content.Headers.ContentType.MediaType);
            Assert.Contains(nome + "B", xls.Content.ReadAsStringAsync().Result);
            Assert.Contains("<td>" + nome + "B</td>", site.Post("/" + tela + "/Export", "Nome", nome));

            Assert.Contains("Success", site.Post("/" + tela + "/Delete/" + id));
            Assert.Contains("Nenhum registro", site.Post("/" + tela, "Nome", nome));
        }
    }
}
