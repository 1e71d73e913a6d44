/*
 * Tests the employee screens end to end through the running site. It also tests the probation
 * alert rules in FuncionarioService and the view model, without web or database access. The web
 * tests build their own position, store and employee through NovoFuncionario, then read ids and
 * stored values back with SQL to check parsing of dd/MM/yyyy dates and comma-decimal money. The
 * in-memory Repositorio feeds the service only what its Get returns, so the alert windows can be
 * checked against fixed admission offsets in days.
 */
using CORE.BackOffice.UI.ViewModels.Funcionario;
using CORE.Domain.Entities;
using CORE.Domain.Interfaces.Repositories;
using CORE.Domain.Service;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using Xunit;

namespace CORE.BackOffice.Tests
{
    public class FuncionarioTests
    {
        /// <summary>
        /// Cadastra pelo site um cargo, uma loja e um funcionário deles, admitido há tantos dias; devolve o id do funcionário
        /// </summary>
        private static int NovoFuncionario(Site site, string nome, int diasDeAdmissao)
        {
            // Each call creates a fresh position and store with unique names, so their ids can be
            // looked up by name.
            var cargo = Site.Unico("Cargo");
            var loja = Site.Unico("Loja");
            site.Post("/Cargo/Create", "Nome", cargo, "FlActive", "true");
            site.Post("/Loja/Create", "Nome", loja, "CNPJ", "1", "FlActive", "true");
            // The salary uses dot thousands and comma decimals, so "1.234,56" must be stored as
            // 1234.56. Admission is today minus diasDeAdmissao: 200 days falls outside the 35–45
            // and 80–90 day alert windows, while 40 falls inside.
            var campos = new List<string> { "Nome", nome, "Matricula", nome, "NomeMae", "Ana", "DtNascimento", "10/05/1990",
                "DtAdmissao", DateTime.Today.AddDays(-diasDeAdmissao).ToString("dd/MM/yyyy"), "NrCPF", "111.222.333-44",
                "IdCargo", Site.Scalar<string>("select IdCargo from cargo where Nome = @cargo", new { cargo }),
                "IdLoja", Site.Scalar<string>("select IdLoja from loja where Nome = @loja", new { loja }),
                "IdSexo", "2", "IdEstadoCivil", "1", "IdTipoConta", "1", "IdEstado", "25", "SalarioBase", "1.234,56", "FlActive", "true" };
            Assert.Contains("Success", site.Post("/Funcionario/Create", campos.ToArray()));
            // The lookup by name depends on Unico having made the name unique.
            return Site.Scalar<int>("select IdFuncionario from funcionario where Nome = @nome", new { nome });
        }

        [Fact]
        public void FuncionarioCriadoEncontradoMostradoAlteradoEExcluido()
        {
            var site = Site.Entrar();
            var criar = site.Get("/Funcionario/Create");
            Assert.Contains(">Tocantins<", criar);
            // Counts every option tag in each select, placeholders included: 28 states, 3 sexes, 6
            // marital statuses and 4 account types.
            Assert.Equal(new[] { 28, 3, 6, 4 }, new[] { "IdEstado", "IdSexo", "IdEstadoCivil", "IdTipoConta" }.Select(x => OpcoesDe(criar, x)));

            var nome = Site.Unico("Func");
            var id = NovoFuncionario(site, nome, 200);
            Assert.Equal(1234.56m, Site.Scalar<decimal>("select SalarioBase from funcionario where IdFuncionario = @id", new { id }));
            Assert.Equal(new DateTime(1990, 5, 10), Site.Scalar<DateTime>("select DtNascimento from funcionario where IdFuncionario = @id", new { id }));
            Assert.Contains(nome, site.Post("/Funcionario", "Nome", nome.ToLower(), "FlActive", "true"));

            var detalhe = site.Get("/Funcionario/Detail/" + id);
            Assert.Contains("10/05/1990", detalhe);
            // HtmlDecode lets the accented state name match even if the page writes it with
            // entities.
            Assert.Contains("São Paulo", System.Net.WebUtility.HtmlDecode(detalhe));
            Assert.Contains("1234,56", detalhe);

            // The edit reposts the row's current IdCargo and IdLoja. "2.000,5" must be parsed as
            // 2000.5, and FlActive false moves the employee to the inactive search below.
            Assert.Contains("Success", site.Post("/Funcionario/Edit/" + id, "IdFuncionario", id.ToString(), "Nome", nome, "Matricula", "M2",
                "DtAdmissao", "01/02/2020", "IdCargo", Site.Scalar<string>("select IdCargo from funcionario where IdFuncionario = @id", new { id }),
                "IdLoja", Site.Scalar<string>("select IdLoja from funcionario where IdFuncionario = @id", new { id }), "SalarioBase", "2.000,5", "FlActive", "false"));
            Assert.Contains("<td>M2</td>", site.Post("/Funcionario", "Nome", nome, "FlActive", "false"));
            Assert.Equal(2000.5m, Site.Scalar<decimal>("select SalarioBase from funcionario where IdFuncionario = @id", new { id }));

            var excel = site.PostResponse("/Funcionario/ExportToExcel", "Nome", nome);
            Assert.Equal("application/ms-excel", excel.Content.Headers.ContentType.MediaType);
            Assert.Contains(nome, excel.Content.ReadAsStringAsync().Result);

            Assert.Contains("Success", site.Post("/Funcionario/Delete/" + id));
            Assert.Contains("Nenhum registro", site.Post("/Funcionario", "Nome", nome));
        }

        /// <summary>
        /// Returns the number of "&lt;option" tags between the field's name attribute and the next
        /// "&lt;/select&gt;". If the field is absent, inicio is -1 and Substring throws, failing
        /// the calling test.
        /// </summary>
        private static int OpcoesDe(string pagina, string campo)
        {
            var inicio = pagina.IndexOf("name=\"" + campo + "\"");
            // Splitting on "<option" yields one more piece than there are tags, hence the minus
            // one. For example, three options give four pieces.
            return pagina.Substring(inicio, pagina.IndexOf("</select>", inicio) - inicio).Split(new[] { "<option" }, StringSplitOptions.None).Length - 1;
        }

        [Fact]
        public void DocumentosEnviadosEBaixados()
        {
            var site = Site.Entrar();
            var id = NovoFuncionario(site, Site.Unico("Doc"), 200).ToString();
            // Since 7 is odd, x*7 cast to byte runs through all 256 values, so the download is
            // compared against arbitrary binary content byte for byte.
            var binario = Enumerable.Range(0, 3000).Select(x => (byte)(x * 7)).ToArray();

            var arquivo = new ByteArrayContent(binario);
            arquivo.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
            // Both file parts share the field name files, and two documents must be saved. The
            // text part declares text/html so that the later check can show the download type
            // comes from the .txt name.
            var envio = new MultipartFormDataContent { { new StringContent(id), "IdFuncionario" },
                { arquivo, "files", "dados.bin" }, { new StringContent("texto", System.Text.Encoding.UTF8, "text/html"), "files", "nota.txt" } };
            var resposta = site.Send(HttpMethod.Post, "/Funcionario/FileUpload", envio).Content.ReadAsStringAsync().Result;
            Assert.Contains("Success", resposta);
            Assert.Equal(2, Site.Scalar<int>("select count(*) from documento where IdFuncionario = " + id));

            var idDocumento = Site.Scalar<int>("select IdDocumento from documento where IdFuncionario = " + id + " and Nome = 'dados.bin'");
            Assert.Contains("idDocumento=" + idDocumento, site.Get("/Funcionario/Detail/" + id));
            var baixado = site.Send(HttpMethod.Get, "/Funcionario/FileDownload?idDocumento=" + idDocumento);
            Assert.Equal(binario, baixado.Content.ReadAsByteArrayAsync().Result);
            Assert.Equal("dados.bin", baixado.Content.Headers.ContentDisposition.FileName);

            // o arquivo guardado não é servido pelo site, e o tipo na volta vem do nome, não do que o navegador mandou
            var nota = Site.Scalar<string>("select IdDocumento || '|' || Caminho from documento where IdFuncionario = " + id + " and Nome = 'nota.txt'").Split('|');
            // Caminho starts with the CORE_WEB folder. Cutting that prefix gives the URL path the
            // file would have if served directly, and that request must not return 200.
            Assert.NotEqual(System.Net.HttpStatusCode.OK, site.Send(HttpMethod.Get, nota[1].Substring(Environment.GetEnvironmentVariable("CORE_WEB").Length)).StatusCode);
            Assert.Equal("text/plain", site.Send(HttpMethod.Get, "/Funcionario/FileDownload?idDocumento=" + nota[0]).Content.Headers.ContentType.MediaType);

            // A post carrying only IdFuncionario and no file parts must be rejected with a
            // message.
            var semArquivo = site.Send(HttpMethod.Post, "/Funcionario/FileUpload", new MultipartFormDataContent { { new StringContent(id), "IdFuncionario" } });
            Assert.Contains("Necessário selecionar ao menos 1 arquivo!", semArquivo.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void AlertaDeExperienciaAteOCiente()
        {
            var site = Site.Entrar();
            var nome = Site.Unico("Exp");
            // Forty days since admission falls inside the 35–45 day window, so the employee must
            // show on Home and carry the alert class in the list.
            var id = NovoFuncionario(site, nome, 40);

            Assert.Contains(nome, site.Get("/Home"));
            Assert.Contains("class=\"alerta\"", site.Post("/Funcionario", "Nome", nome));

            var edicao = site.Get("/Funcionario/Edit/" + id);
            Assert.Contains("IdExperienciaVencer", edicao);
            // Sending IdExperienciaVencer as 1 is expected to set UserCienteVencExperiencia to 1
            // and clear the alert from both Home and the list.
            Assert.Contains("Success", site.Post("/Funcionario/Edit/" + id, "IdFuncionario", id.ToString(), "IdExperienciaVencer", "1", "Nome", nome,
                "DtAdmissao", DateTime.Today.AddDays(-40).ToString("dd/MM/yyyy"), "IdCargo", Site.Scalar<string>("select IdCargo from funcionario where IdFuncionario = @id", new { id }),
                "IdLoja", Site.Scalar<string>("select IdLoja from funcionario where IdFuncionario = @id", new { id }), "SalarioBase", "1", "FlActive", "true"));

            Assert.Equal(1, Site.Scalar<int>("select UserCienteVencExperiencia from funcionario where IdFuncionario = @id", new { id }));
            Assert.DoesNotContain(nome, site.Get("/Home"));
            Assert.DoesNotContain("class=\"alerta\"", site.Post("/Funcionario", "Nome", nome));
        }

        /// <summary>
        /// Stub repository in which only Get does work: it returns the in-memory employees whose
        /// FlActive equals the filter's. The other members return null, 0 or nothing.
        /// </summary>
        private class Repositorio : IFuncionarioRepository
        {
            public List<Funcionario> Funcionarios = new List<Funcionario>();
            public List<Funcionario> Get(Funcionario filter) { return Funcionarios.Where(x => x.FlActive == filter.FlActive).ToList(); }
            public Funcionario GetById(int id) { return null; }
            public int Create(Funcionario entity) { return 0; }
            public void Edit(Funcionario entity) { }
            public void Delete(int id) { }
        }

        [Fact]
        public void JanelasDaExperienciaNaListaENaTela()
        {
            var repositorio = new Repositorio();
            var hoje = DateTime.Today;
            // Pairs straddle each window edge: 34/35, 45/46, 79/80 and 90/91 days. Only 35, 45, 80
            // and 90 are expected to raise the alert.
            foreach (var dias in new[] { 34, 35, 45, 46, 79, 80, 90, 91 })
                repositorio.Funcionarios.Add(new Funcionario { IdFuncionario = dias, FlActive = true, DtAdmissao = hoje.AddDays(-dias) });
            // Employees 1 and 2 are both 40 days in. Employee 1, acknowledged now, is expected to
            // be left out, while employee 2, acknowledged a day ago, still shows. Employee 3 is
            // inactive and is also expected to be left out.
            repositorio.Funcionarios.Add(new Funcionario { IdFuncionario = 1, FlActive = true, DtAdmissao = hoje.AddDays(-40), DtCienteVencExperiencia = DateTime.Now });
            repositorio.Funcionarios.Add(new Funcionario { IdFuncionario = 2, FlActive = true, DtAdmissao = hoje.AddDays(-40), DtCienteVencExperiencia = DateTime.Now.AddDays(-1) });
            repositorio.Funcionarios.Add(new Funcionario { IdFuncionario = 3, FlActive = false, DtAdmissao = hoje.AddDays(-40) });

            var lista = new FuncionarioService(repositorio).PrazoDeExperienciaProximoDoVencimento(0).Select(x => x.IdFuncionario).OrderBy(x => x);
            Assert.Equal(new[] { 2, 35, 45, 80, 90 }, lista);

            // The view model check uses the application's own AutoMapper mappings and must yield
            // the same ids as the service.
            Mapeamento.Iniciar();
            var tela = repositorio.Funcionarios.Where(x => global::AutoMapper.Mapper.Map<Funcionario, FuncionarioViewModel>(x).AlertaExperiencia()).Select(x => x.IdFuncionario).OrderBy(x => x);
            Assert.Equal(new[] { 2, 35, 45, 80, 90 }, tela);
        }
    }
}
