/*
 * Serves the screens that link profiles to forms through ProfileXForm records: a filtered list,
 * create, edit, delete and an Excel download. Every action converts between the ProfileForm view
 * models and the ProfileXForm entity with the static AutoMapper Mapper, so the mappings registered
 * at startup must already exist. The dropdown lists and the current user id come from
 * BaseController members, and data access goes through the services handed to the base
 * constructor. Write actions answer with JSON holding status, title and message, while the filter
 * post answers with partial views.
 */
using AutoMapper;
using CORE.Application.Interfaces;
using CORE.BackOffice.UI.Filters;
using CORE.BackOffice.UI.Models;
using CORE.CrossCutting;
using CORE.Domain.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CORE.BackOffice.UI.Controllers
{
    /// <summary>
    /// MVC's Authorize attribute rejects unauthenticated requests for every action here before any
    /// action code runs.
    /// </summary>
    [Authorize]
    public class ProfileFormController : BaseController
    {
        /// <summary>
        /// All six services go straight to BaseController, and the actions here reach them through
        /// base members such as _profileXFormApplication.
        /// </summary>
        public ProfileFormController(IUserApplication userApplication,
                                     IProfileApplication ProfileApplication,
                                     IProfileXFormApplication ProfileXFormApplication,
                                     IFuncionarioApplication funcionarioApplication,
                                     IFormApplication FormApplication, 
                                     IConfigurationApplication configurationApplication)

            : base(userApplication, ProfileApplication, ProfileXFormApplication, funcionarioApplication, FormApplication, configurationApplication)
        {
        }

        #region "Action Index"

        /// <summary>
        /// Acao de load da pagina filtros e formulario de inicializacao
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Index()
        {
            // The filter page fills both dropdowns with no current id. It passes true as the
            // second argument, where Create and Edit pass false.
            return View(new ViewModels.ProfileForm.ProfileFormFilterViewModel
            {
                PROFILE = DDLProfile(null,true),
                FORM = DDLForm(null, true)
            });
        }

        /// <summary>
        /// Acao post de filtro do grid na pagina principal
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Index(ViewModels.ProfileForm.ProfileFormFilterViewModel profileFormViewModel)
        {
            // The filter view model is mapped onto a ProfileXForm that serves as search criteria
            // for GetProfileForm. ExportToExcel repeats the same mapping and query, so a given
            // filter yields the same rows on screen and in the download.
            try
            {
                //Recuperando a lista do banco
                var profileforms = _profileXFormApplication.GetProfileForm(Mapper.Map<ViewModels.ProfileForm.ProfileFormFilterViewModel, ProfileXForm>(profileFormViewModel));

                //Cast entidade para viewmodel
                List<ViewModels.ProfileForm.ProfileFormViewModel> profileformsModelList = Mapper.Map<List<ProfileXForm>, List<ViewModels.ProfileForm.ProfileFormViewModel>>(profileforms);

                // With zero matches, the shared not-found partial replaces an empty grid.
                if (profileformsModelList.Count > 0)
                {
                    return PartialView("_ListProfileForm", profileformsModelList);
                }

                return PartialView("~/Views/Shared/_MessageRegisterNotFound.cshtml");
            }
            catch (Exception ex)
            {
                // Any failure, including a mapping error, is shown as the shared error partial
                // carrying only the exception message.
                return PartialView("~/Views/Shared/_Error.cshtml", ex.Message);
            }
        }
        #endregion

        #region "Action Create"

        [HttpGet]
        public ActionResult Create()
        {
            // Builds a blank record for the create form, with both dropdowns filled and no current
            // id passed.
            ViewModels.ProfileForm.ProfileFormViewModel profileForm = new ViewModels.ProfileForm.ProfileFormViewModel
            {
                PROFILE = DDLProfile(null,false),
                FORM = DDLForm(null, false)
            }; 
            
            return View(profileForm);
        }

        [HttpPost]
        public JsonResult Create(ViewModels.ProfileForm.ProfileFormViewModel profileForm)
        {
            try
            {
                // The creator is stamped on the view model before mapping so that the mapped
                // entity carries it, and any value posted by the browser is overwritten.
                profileForm.CREATE_USER = idUserCurrent;

                // Mapping sits inside the try, so a mapping failure falls into the Error branch
                // below.
                _profileXFormApplication.Create(Mapper.Map<ViewModels.ProfileForm.ProfileFormViewModel, ProfileXForm>(profileForm));

                StatusReturn status = StatusReturn.Success;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Acesso",
                    message = Messages.CreateSuccess
                });
            }
            catch (System.ServiceModel.FaultException ex)
            {
                // A WCF FaultException raised by the service is reported as Warning with its own
                // message, and other exceptions as Error. This catch has to come before the
                // general one, because C# rejects a catch for a derived type placed after its base
                // type.
                StatusReturn status = StatusReturn.Warning;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Acesso",
                    message = ex.Message
                });
            }
            catch (Exception ex)
            {
                StatusReturn status = StatusReturn.Error;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Acesso",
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
            // Unlike the POST actions, this has no try block, so an exception from
            // GetProfileFormById or the mapping reaches the MVC error pipeline.
            ViewModels.ProfileForm.ProfileFormViewModel profileForm = Mapper.Map<ProfileXForm, ViewModels.ProfileForm.ProfileFormViewModel>(_profileXFormApplication.GetProfileFormById(Id));

            // The record's own profile and form ids are passed here, where Create passes null.
            profileForm.PROFILE = DDLProfile(profileForm.ID_PROFILE, false);
            profileForm.FORM = DDLForm(profileForm.ID_FORM, false);

            return View(profileForm);
        }

        /// <summary>
        /// Metodo post para fazer a alteracao do registro no banco de dados
        /// </summary>
        /// <param name="profileForm"></param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult Edit(ViewModels.ProfileForm.ProfileFormViewModel profileForm)
        {
            try
            {
                // The editing user comes from the base controller's idUserCurrent, replacing any
                // posted value.
                profileForm.USER_MODIFIED = idUserCurrent;

                _profileXFormApplication.Edit(Mapper.Map<ViewModels.ProfileForm.ProfileFormViewModel, ProfileXForm>(profileForm));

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
            try
            {
                // Deletion goes by id alone, and no view model is mapped.
                _profileXFormApplication.Delete(id);

                StatusReturn status = StatusReturn.Success;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Acesso",
                    message = Messages.DeleteSuccess
                });
            }
            catch (System.ServiceModel.FaultException ex)
            {
                StatusReturn status = StatusReturn.Warning;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Acesso",
                    message = ex.Message
                });
            }
            catch (Exception ex)
            {
                StatusReturn status = StatusReturn.Error;

                return Json(new
                {
                    status = status.ToString(),
                    title = "Acesso",
                    message = ex.Message
                });
            }
        }

        #endregion


        #region "Action Export"

        /// <summary>
        /// Metodo para exportar dados para Excel conforme filtros da tela de Profile X Form
        /// </summary>
        /// <param name="profileFormViewModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult ExportToExcel(ViewModels.ProfileForm.ProfileFormFilterViewModel profileFormViewModel)
        {
            //Recuperando a lista do banco
            var profileforms = _profileXFormApplication.GetProfileForm(Mapper.Map<ViewModels.ProfileForm.ProfileFormFilterViewModel, ProfileXForm>(profileFormViewModel));

            //Cast entidade para viewmodel
            List<ViewModels.ProfileForm.ProfileFormViewModel> profileformsModelList = Mapper.Map<List<ProfileXForm>, List<ViewModels.ProfileForm.ProfileFormViewModel>>(profileforms);

            // A WebForms GridView turns the list into an HTML table, with columns generated from
            // the view model's public properties by default. The table is then sent under an .xls
            // name with an Excel content type, rather than as a real workbook.
            GridView gv = new GridView();
            gv.DataSource = profileformsModelList;
            gv.DataBind();
            // Anything already buffered is discarded, so the download holds only the rendered
            // table.
            Response.ClearContent();
            Response.Buffer = true;
            Response.AddHeader("content-disposition", "attachment; filename=MyExcelFile.xls");
            Response.ContentType = "application/ms-excel";
            // An empty Charset keeps a charset parameter out of the Content-Type header.
            Response.Charset = "";
            StringWriter objStringWriter = new StringWriter();
            HtmlTextWriter objHtmlTextWriter = new HtmlTextWriter(objStringWriter);
            // The grid is rendered into a string first and then written to the response output in
            // one piece.
            gv.RenderControl(objHtmlTextWriter);
            Response.Output.Write(objStringWriter.ToString());
            // Flush sends the headers and the table, and End then stops the rest of request
            // processing.
            Response.Flush();
            Response.End();

            return View("Export");
        }

        #endregion


    }
}
