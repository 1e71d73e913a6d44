#region Referências

using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using CORE.Application.Interfaces;
using AutoMapper;
using CORE.BackOffice.UI.Filters;
using CORE.BackOffice.UI.Models;
using CORE.BackOffice.UI.ViewModels.Profile;
using CORE.Domain.Entities;
using CORE.CrossCutting;

#endregion

namespace CORE.BackOffice.UI.Controllers
{
    /// <summary>
    /// Controle das acoes de interface e chamadas aplicaoes para CRUD
    /// </summary>
    public class ProfileController : BaseController
    {
        #region "Construtores"

        /// <summary>
        /// Construtor da controller passando as aplicacoes de dominio
        /// </summary>
        /// <param name="userApplication"></param>
        /// <param name="ProfileApplication"></param>
        /// <param name="ProfileXFormApplication"></param>
        public ProfileController(IUserApplication userApplication,
                                 IProfileApplication ProfileApplication,
                                 IProfileXFormApplication ProfileXFormApplication,
                                 IFuncionarioApplication funcionarioApplication,
                                 IFormApplication FormApplication, 
                                 IConfigurationApplication configurationApplication)

            : base(userApplication, ProfileApplication, ProfileXFormApplication, funcionarioApplication, FormApplication, configurationApplication)
        {
        }
        #endregion

        #region "Action Index"

        /// <summary>
        /// Acao de load da pagina filtros e formulario de inicializacao
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Index()
        {
            // The filter screen opens with an empty filter; the grid is loaded afterwards by the
            // POST overload of Index.
            return View(new ProfileFilterViewModel());
        }

        /// <summary>
        /// Acao post de filtro do grid na pagina principal
        /// </summary>
        /// <param name="profileViewModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Index(ProfileFilterViewModel profileViewModel)
        {
            // Any failure while querying or mapping comes back as the shared error partial with
            // the exception message, so the page always receives markup to insert.
            try
            {
                //Recuperando a lista do banco
                var profile = _profileApplication.Get(Mapper.Map<ProfileFilterViewModel, CORE.Domain.Entities.Profile>(profileViewModel));

                //Cast entidade para viewmodel
                List<ProfileViewModel> profileVmList = Mapper.Map<List<CORE.Domain.Entities.Profile>, List<ProfileViewModel>>(profile);

                // An empty result shows the shared "not found" partial instead of an empty grid.
                if (profileVmList.Count > 0)
                {
                    return PartialView("_ListProfile", profileVmList);
                }

                return PartialView("~/Views/Shared/_MessageRegisterNotFound.cshtml");
            }
            catch (Exception ex)
            {
                return PartialView("~/Views/Shared/_Error.cshtml", ex.Message);
            }
        }

        #endregion

        #region "Action Create"

        /// <summary>
        /// Metodo de chamada dos formularios de cadastro
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Create()
        {
            ProfileViewModel profileViewModel = new ProfileViewModel();
            return View(profileViewModel);
        }

        /// <summary>
        /// Metodo Post para fazer o cadastro no banco de dados
        /// </summary>
        /// <param name="Profile"></param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult Create(ProfileViewModel profile)
        {
            try
            {
                // The record is stamped with idUserCurrent before mapping, replacing any
                // CreateUser value the form posted.
                profile.CreateUser = idUserCurrent;

                //Chamando a aplicacao para cadastrar no banco de dados
                _profileApplication.Create(Mapper.Map<ProfileViewModel, CORE.Domain.Entities.Profile>(profile));

                // The client reads status as the enum name, one of Success, Warning or Error.
                StatusReturn status = StatusReturn.Success;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Perfil",
                    message = Messages.CreateSuccess
                });
            }
            catch (System.ServiceModel.FaultException ex)
            {
                // FaultException is caught before the general handler because it derives from
                // Exception. Service faults are reported as a Warning and any other failure as an
                // Error, both with ex.Message as the text shown.
                StatusReturn status = StatusReturn.Warning;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Perfil",
                    message = ex.Message
                });
            }
            catch (Exception ex)
            {
                StatusReturn status = StatusReturn.Error;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Perfil",
                    message = ex.Message
                });
            }
        }
        #endregion

        #region "Action Edit"

        /// <summary>
        /// Metodo de chamada do formulario de edicao
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Edit(int Id)
        {
            ProfileViewModel profileVm = new ProfileViewModel();

            // Only the lookup is guarded. On failure the error partial is returned in place of the
            // full edit view.
            try
            { 
                profileVm = Mapper.Map<CORE.Domain.Entities.Profile, ProfileViewModel>(_profileApplication.GetById(Id)); 
            }
            catch (Exception ex)
            {
                return PartialView("~/Views/Shared/_Error.cshtml", ex.Message);
            }

            return View(profileVm);
        }

        /// <summary>
        /// Metodo post para fazer a alteracao do registro no banco de dados
        /// </summary>
        /// <param name="profile"></param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult Edit(ProfileViewModel profile)
        {
            try
            {
                // On edit only USER_MODIFIED is stamped, again overwriting whatever value was
                // posted.
                profile.USER_MODIFIED = idUserCurrent;

                //Chamando a aplicacao para alterar o registro no banco de dados
                _profileApplication.Edit(Mapper.Map<ProfileViewModel, CORE.Domain.Entities.Profile>(profile));

                StatusReturn status = StatusReturn.Success;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Perfil",
                    message = Messages.EditSuccess
                });

            }
            catch (System.ServiceModel.FaultException ex)
            {
                StatusReturn status = StatusReturn.Warning;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Perfil",
                    message = ex.Message
                });
            }
            catch (Exception ex)
            {
                StatusReturn status = StatusReturn.Error;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Perfil",
                    message = ex.Message
                });
            }

        }

        #endregion

        #region "Action Delete"

        /// <summary>
        /// Metodo post para fazer a exclusao do registro no banco de dados
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(int id)
        {
            // Deletion answers with the same JSON shape as Create and Edit, so one client handler
            // can read all three.
            try
            {
                //Chamando a aplicacao para excluir o registro no banco de dados
                _profileApplication.Delete(id);

                StatusReturn status = StatusReturn.Success;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Perfil",
                    message = Messages.DeleteSuccess
                });
            }
            catch (System.ServiceModel.FaultException ex)
            {
                StatusReturn status = StatusReturn.Warning;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Perfil",
                    message = ex.Message
                });
            }
            catch (Exception ex)
            {
                StatusReturn status = StatusReturn.Error;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Perfil",
                    message = ex.Message
                });
            }
        }

        #endregion

        #region "Action Export"

        /// <summary>
        /// Metodo para exportar dados para PDF ou Excel conforme filtros da tela de Profile
        /// </summary>
        /// <param name="profileViewModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Export(ProfileFilterViewModel profileViewModel)
        {
            //Recuperando a lista do banco
            var profile = _profileApplication.Get(Mapper.Map<ProfileFilterViewModel, CORE.Domain.Entities.Profile>(profileViewModel));

            //Cast entidade para viewmodel
            List<ProfileViewModel> ProfileVmList = Mapper.Map<List<CORE.Domain.Entities.Profile>, List<ProfileViewModel>>(profile);

            // TYPE_EXPORT selects the output. The string match is case-sensitive, so "pdf" or null
            // falls to the default branch.
            var typeExport = profileViewModel.TYPE_EXPORT;

            switch (typeExport)
            {
                case "PDF":

                    // The PDF is built from the same "Export" Razor view as the other branches,
                    // rendered to an HTML string first.
                    byte[] pdfContent =
                    PdfSharpConvert(RenderRazorViewToString("Export", ProfileVmList));

                    FileResult fileResult = new FileContentResult(pdfContent, "application/pdf")
                    {
                        FileDownloadName = "Export.pdf"
                    };

                    return fileResult;

                case "XLS":

                    // For XLS the view's HTML is sent with an Excel content type and an attachment
                    // header, so the browser saves it as Export.xls instead of displaying it.
                    Response.AddHeader("content-disposition", "attachment; filename=Export.xls");
                    Response.ContentType = "application/ms-excel";

                    return View(ProfileVmList);

                // Any other value, including null, renders the Export view inline with no download
                // header.
                default:
                    return View(ProfileVmList);

            }

        }

        #endregion

    }
}
