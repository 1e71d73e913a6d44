/*
 * Handles back-office requests for Funcionario records: filtered search, create, detail, edit,
 * delete, Excel export, and upload and download of their documents. Actions map between view
 * models and domain entities with AutoMapper and call the funcionario and documento services
 * inherited from BaseController, stamping idUserCurrent on created or modified records. Form pages
 * are filled with dropdown lists from the DDL helpers before rendering. Write actions reply with
 * JSON of status, type and message, where a FaultException gives Warning and other exceptions give
 * Error. Uploaded files are written under App_Data/Uploads and tracked as Documento records, whose
 * stored path, MIME type and name drive the later download.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Web;
using System.Web.Mvc;
using CORE.Application.Interfaces;
using CORE.BackOffice.UI.Models;
using CORE.BackOffice.UI.ViewModels.Funcionario;
using CORE.CrossCutting;
using CORE.Domain.Entities;
using AutoMapper;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CORE.BackOffice.UI.Controllers
{
    public class FuncionarioController : BaseController
    {
        public FuncionarioController(IUserApplication userApplication, IProfileApplication ProfileApplication, IProfileXFormApplication ProfileXFormApplication, IFuncionarioApplication funcionarioApplication, IFormApplication FormApplication, IConfigurationApplication configurationApplication, IDocumentoApplication documentoApplication) : base(userApplication, ProfileApplication, ProfileXFormApplication, funcionarioApplication, FormApplication, configurationApplication, documentoApplication)
        {

        }

        #region Index

        /// <summary>
        /// The Type argument is read by nothing here; both GET entry points render the IndexF view.
        /// </summary>
        [HttpGet]
        public ActionResult Index(string Type)
        {
            return View("IndexF", new FuncionarioFilterViewModel());
        }

        /// <summary>
        /// Takes a filter bound from the query string and renders IndexF with it, so a link can
        /// open the search page with fields already filled.
        /// </summary>
        [HttpGet]
        public ActionResult IndexGet(FuncionarioFilterViewModel funcionarioFilterViewModel)
        {
            return View("IndexF", funcionarioFilterViewModel);
        }

        [HttpPost]
        public PartialViewResult Index(FuncionarioFilterViewModel funcionarioFilterViewModel)
        {
            try
            {
                // Searches with the filter mapped to a Funcionario entity. Results go to
                // _ListFuncionario, no matches go to the shared not-found partial, and failures go
                // to the error partial with their message.
                var funcionarios = _funcionarioApplication.Get(Mapper.Map<FuncionarioFilterViewModel, Funcionario>(funcionarioFilterViewModel));
                var funcionarioViewModelList = Mapper.Map<List<Funcionario>, List<FuncionarioViewModel>>(funcionarios);


                if (funcionarioViewModelList.Count > 0)
                {
                    return PartialView("_ListFuncionario", funcionarioViewModelList);
                }

                return PartialView("~/Views/Shared/_MessageRegisterNotFound.cshtml");
            }
            catch (Exception ex)
            {
                return PartialView("~/Views/Shared/_Error.cshtml", ex.Message);
            }
        }

        #endregion

        #region Create

        [HttpGet]
        public ActionResult Create()
        {
            var funcionarioViewModel = new FuncionarioViewModel();

            // Each dropdown helper is called without an argument here, whereas Edit passes stored
            // ids to three of them. The view is named by full path because it is CreateF, not
            // Create.
            funcionarioViewModel.Cargo = DDLCargo();
            funcionarioViewModel.Loja = DDLoja();
         
            funcionarioViewModel.Sexo = DDLSexo();
            funcionarioViewModel.EstadoCivil = DDLEstadoCivil();
            funcionarioViewModel.TipoConta = DDLTipoConta();
            funcionarioViewModel.Estado = DDLEstado();
 

            return View("~/Views/Funcionario/CreateF.cshtml", funcionarioViewModel);
        }

        [HttpPost]
        public JsonResult Create(FuncionarioViewModel funcionario)
        {
            try
            {
                // CreateUser is set before mapping so the mapped entity carries it.
                funcionario.CreateUser = idUserCurrent;
                var funcionarioDomain = Mapper.Map<FuncionarioViewModel, Funcionario>(funcionario);
                
                // The flag is set after mapping, overriding whatever the mapping produced. An
                // IdExperienciaVencer of 2 stamps the current user as UserCienteVencExperiencia,
                // while 0 or a negative value clears it to null.
                if (funcionario.IdExperienciaVencer > 0)
                {
                    funcionarioDomain.UserCienteVencExperiencia = idUserCurrent;
                }
                else
                {
                    funcionarioDomain.UserCienteVencExperiencia = null;
                }

                _funcionarioApplication.Create(funcionarioDomain);

                var status = StatusReturn.Success;

                return Json(new { status = status.ToString(), type = "Funcionário", message = Messages.CreateSuccess });
            }
            catch (FaultException exception)
            {
                var status = StatusReturn.Warning;
                return Json(new { status = status.ToString(), type = "Funcionário", message = exception.Message });
            }
            catch (Exception exception)
            {
                var status = StatusReturn.Error;
                return Json(new { status = status.ToString(), type = "Funcionário", message = exception.Message });
            }

        }


        #endregion

        #region Detail

        [HttpGet]
        public ActionResult Detail(int Id)
        {
            // Detail has no try/catch, so a failed lookup or mapping error propagates out of the
            // action.
            var funcionarioViewModel = Mapper.Map<Funcionario, FuncionarioViewModel>(_funcionarioApplication.GetById(Id));
            return View(funcionarioViewModel);
        }

        #endregion

        #region Edit

        [HttpGet]
        public ActionResult Edit(int Id)
        {
            var funcionarioViewModel = Mapper.Map<Funcionario, FuncionarioViewModel>(_funcionarioApplication.GetById(Id));
            // DDLoja, DDLCargo and DDLSexo get the record's stored ids and the other lists get
            // none; ExperienviaVencer is filled here but not in Create.
            funcionarioViewModel.Loja = DDLoja(funcionarioViewModel.IdLoja);
            funcionarioViewModel.Cargo = DDLCargo(funcionarioViewModel.IdCargo);
            funcionarioViewModel.Sexo = DDLSexo(funcionarioViewModel.IdSexo);
            funcionarioViewModel.EstadoCivil = DDLEstadoCivil();
            funcionarioViewModel.TipoConta = DDLTipoConta();
            funcionarioViewModel.Estado = DDLEstado();
            funcionarioViewModel.ExperienviaVencer = DDLExperienviaVencer();

            return View(funcionarioViewModel);
        }

        [HttpPost]
        public JsonResult Edit(FuncionarioViewModel funcionario)
        {
            try
            {
                // UserModified is set before mapping; the experience flag below follows the same
                // rule as in Create.
                funcionario.UserModified = idUserCurrent;
                var funcionarioDomain = Mapper.Map<FuncionarioViewModel, Funcionario>(funcionario);
                if (funcionario.IdExperienciaVencer > 0)
                {
                    funcionarioDomain.UserCienteVencExperiencia = idUserCurrent;
                }
                else
                {
                    funcionarioDomain.UserCienteVencExperiencia = null;
                }

                _funcionarioApplication.Edit(funcionarioDomain);
                var status = StatusReturn.Success;

                return Json(new { status = status.ToString(), type = "Funcionário", message = Messages.EditSuccess });
            }
            catch (FaultException exception)
            {
                var status = StatusReturn.Warning;
                return Json(new { status = status.ToString(), type = "Funcionário", message = exception.Message });
            }
            catch (Exception exception)
            {
                var status = StatusReturn.Error;
                return Json(new { status = status.ToString(), type = "Funcionário", message = exception.Message });
            }
        }

        #endregion
        #region Delete

        [HttpPost]
        public ActionResult Delete(int Id)
        {
            try
            {
                // Deletes by id straight away; success, or the thrown message, comes back in the
                // shared JSON shape.
                _funcionarioApplication.Delete(Id);
                var status = StatusReturn.Success;
                return Json(new { status = status.ToString(), type = "Funcionário", message = Messages.DeleteSuccess });
            }
            catch (FaultException exception)
            {
                var status = StatusReturn.Warning;
                return Json(new { status = status.ToString(), type = "Funcionário", message = exception.Message });
            }
            catch (Exception exception)
            {
                var status = StatusReturn.Error;
                return Json(new { status = status.ToString(), type = "Funcionário", message = exception.Message });
            }
        }

        #endregion

        #region ExportToExcel

        [HttpPost]
        public ActionResult ExportToExcel(FuncionarioFilterViewModel funcionarioFilterViewModel)
        {
            // Runs the same search as Index, then writes the list as an HTML table that
            // spreadsheet programs open from a .xls download.
            var funcionarios = _funcionarioApplication.Get(Mapper.Map<FuncionarioFilterViewModel, Funcionario>(funcionarioFilterViewModel));
            var funcionarioViewModelList = Mapper.Map<List<Funcionario>, List<FuncionarioViewModel>>(funcionarios);

            // GridView generates columns automatically by default, giving one column per public
            // property of FuncionarioViewModel.
            var gridView = new GridView();
            gridView.DataSource = funcionarioViewModelList;
            gridView.DataBind();

            // Clearing content and buffering make sure only the rendered table goes out, under the
            // MyExcelFile.xls attachment name with no charset parameter.
            Response.ClearContent();
            Response.Buffer = true;
            Response.AddHeader("content-disposition", "attachment; filename=MyExcelFile.xls");
            Response.ContentType = "application/ms-excel";
            Response.Charset = "";

            var stringWrite = new StringWriter();
            var htmlWrite = new HtmlTextWriter(stringWrite);

            // The grid renders to a string first, then is written to the response in one go.
            gridView.RenderControl(htmlWrite);
            Response.Output.Write(stringWrite.ToString());

            // Response.End stops the request after the flush, so the table is the whole response
            // body.
            Response.Flush();
            Response.End();

            return View("Export");
        }



        #endregion

        #region FileUpload
        /// <summary>
        /// Each posted file is saved to disk and recorded as a Documento for IdFuncionario. The
        /// JSON reply lists the new ids and original names.
        /// </summary>
        [HttpPost]
        public ActionResult FileUpload(List<HttpPostedFileBase> files, int IdFuncionario)
        {
            try
            {
                var ListDocumentoView = new List<DocumentoViewModel>();
                // i counts every entry in files, including null or empty ones, so stored names
                // keep their position in the posted list.
                var i = 0;

                if (files != null)
                {
                    foreach (var file in files)
                    {
                        // The name is built from the timestamp, employee id, position and original
                        // name. For IdFuncionario 7, a third entry named report.pdf becomes
                        // {timestamp}-7-2-report.pdf. A null entry yields an empty last part,
                        // since file?.FileName is null.
                        var fileName = string.Format("{0}-{1}-{2}-{3}", DateTime.Now.ToString("yyyyMMddhhmmss"), IdFuncionario, i, Path.GetFileName(file?.FileName));
                        i++;
                        // Entries that are null or have zero bytes are skipped without error and
                        // add nothing to the reply.
                        if (file != null && file.ContentLength > 0)
                        {
                            // App_Data/Uploads is created on first use if it does not exist.
                            var path = Server.MapPath("~/App_Data/Uploads");
                            var filePath = Path.Combine(path, fileName);
                            if (!Directory.Exists(path))
                            { Directory.CreateDirectory(path); }

                            file.SaveAs(filePath);

                            // Caminho keeps the full server path that FileDownload later reads,
                            // and Extensao holds the MIME type derived from the file name. The
                            // returned id goes into the reply.
                            var IdDocumentoReturno =
                                _documentoApplication.Create(new Documento
                                {
                                    IdFuncionario = IdFuncionario,
                                    Caminho = filePath,
                                    Extensao = MimeMapping.GetMimeMapping(file.FileName),
                                    Nome = Path.GetFileName(file.FileName),
                                    CreateUser = idUserCurrent
                                });

                            ListDocumentoView.Add(new DocumentoViewModel()
                            {
                                IdDocumento = IdDocumentoReturno,
                                Nome = Path.GetFileName(file.FileName)
                            });
                        }
                    }
                }

                else
                { throw new FaultException("Necessário selecionar ao menos 1 arquivo!"); }

                return Json(new
                {
                    DocumentoViewModel = ListDocumentoView,
                    status = StatusReturn.Success.ToString(),
                    type = "Funcionário",
                    message = Messages.DeleteSuccess
                });



            }
            catch (FaultException exception)
            {

                // A missing file list, or a fault thrown by the service, returns a Warning with an
                // empty document list; files saved earlier in the loop remain on disk.
                return Json(new
                {
                    DocumentoViewModel = new List<DocumentoViewModel>(),
                    status = StatusReturn.Warning.ToString(),
                    type = "Funcionário",
                    message = exception.Message
                });
            }
            catch (Exception exception)
            {

                return Json(new
                {
                    DocumentoViewModel = new List<DocumentoViewModel>(),
                    status = StatusReturn.Error.ToString(),
                    type = "Funcionário",
                    message = exception.Message
                });
            }
        }

        #endregion

        #region FileDownload

        [HttpGet]
        public ActionResult FileDownload(int idDocumento)
        {
            try
            {
                // An id of 0 returns null, which MVC treats as an empty result.
                if (idDocumento == 0)
                    return null;

                var documentoDomain = _documentoApplication.GetById(idDocumento);

                // The whole file is read into memory and sent with the stored MIME type and
                // original name.
                byte[] fileBytes = System.IO.File.ReadAllBytes(documentoDomain.Caminho);
                return File(fileBytes, documentoDomain.Extensao, documentoDomain.Nome);
            }
            catch (FaultException exception)
            {
                // Only FaultException becomes a 404; other exceptions, such as a missing file on
                // disk, propagate out of the action.
                return HttpNotFound(exception.Message);
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds posted files in a property named files, so model binding fills it from form fields of
    /// that name.
    /// </summary>
    public class Remessa
    {
        public IEnumerable<HttpPostedFileBase> files { get; set; }
    }
}
