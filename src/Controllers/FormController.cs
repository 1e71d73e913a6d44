/*
 * Provides the search, create, edit, delete and export actions for Form records. The actions
 * convert between the FormViewModel types and the Form entity with AutoMapper's static Mapper and
 * delegate to _formApplication from the base controller. A search posted from the filter page
 * returns a list partial, a not-found partial or an error partial. Writes return JSON with Status,
 * modalCode and Message, where Status is Success, Warning for a service FaultException, or Error
 * for any other exception. Export reuses the filter to produce a PDF, an Excel download or an HTML
 * page.
 */
using AutoMapper;
using CORE.Application.Interfaces;
using CORE.BackOffice.UI.Models;
using CORE.BackOffice.UI.ViewModels.Form;
using CORE.CrossCutting;
using CORE.Domain.Entities;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.Controllers
{
    public class FormController : BaseController
    {
        public FormController(IUserApplication userApplication, IProfileApplication ProfileApplication, IProfileXFormApplication ProfileXFormApplication, IFuncionarioApplication funcionarioApplication, IFormApplication FormApplication, IConfigurationApplication configurationApplication) : base(userApplication, ProfileApplication, ProfileXFormApplication, funcionarioApplication, FormApplication, configurationApplication)
        {
        }

        [HttpGet]
        public ActionResult Index()
        {
            // The GET action only shows the empty filter form; the actual query runs when that
            // form posts to the overload below.
            return View(new FormFilterViewModel());
        }
        [HttpPost]
        public ActionResult Index(FormFilterViewModel formViewModel)
        {
            try
            {

                // The filter model becomes a Form entity, and that entity is passed to Get as the
                // search argument.
                List<Form> form = _formApplication.Get(Mapper.Map<FormFilterViewModel, Form>(formViewModel));
                List<FormViewModel> formModelList = Mapper.Map<List<Form>, List<FormViewModel>>(form);


                // Rendering the list only when it has entries lets the page show the shared
                // not-found message for an empty result.
                if (formModelList.Count > 0)
                {

                    return PartialView("_ListForm", formModelList);
                }

                return PartialView("~/Views/Shared/_MessageRegisterNotFound.cshtml");


            }
            catch (Exception ex)
            {
                return PartialView("~/Views/Shared/_Error.cshtml", ex.Message);
            }

        }
        [HttpGet]
        public ActionResult Create()
        {
            return View(new FormViewModel());
        }
        [HttpPost]
        public JsonResult Create(FormViewModel form)
        {
            try
            {
                // CREATE_USER is set from the current user before mapping, so a value posted by
                // the client cannot reach the entity.
                form.CREATE_USER = idUserCurrent;
                _formApplication.Create(Mapper.Map<FormViewModel, Form>(form));
                var status = StatusReturn.Success;
                return Json(new { Status = status.ToString(), modalCode = "Tela", Message = Messages.CreateSuccess });
            }
            catch (FaultException ex)
            {
                // FaultException must be caught before Exception: it derives from Exception, and
                // the compiler rejects a catch that an earlier clause already covers.
                var status = StatusReturn.Warning;
                return Json(new { Status = status.ToString(), modalCode = "Tela", Message = ex.Message });
            }
            catch (Exception ex)
            {
                var status = StatusReturn.Error;
                return Json(new { Status = status.ToString(), modalCode = "Tela", Message = ex.Message });
            }
        }

        [HttpGet]
        public ActionResult Edit(int Id)
        {
            var formModel = new CORE.BackOffice.UI.ViewModels.Form.FormViewModel();

            try
            {
                // The fully qualified name is the same FormViewModel type imported at the top. A
                // lookup or mapping failure returns the error partial in place of the edit view.
                formModel = Mapper.Map<Form, CORE.BackOffice.UI.ViewModels.Form.FormViewModel>(_formApplication.GetById(Id));
            }
            catch (Exception ex)
            {
                return PartialView("~/Views/Shared/_Error.cshtml", ex.Message);
            }

            return View(formModel);
        }

        [HttpPost]
        public JsonResult Edit(CORE.BackOffice.UI.ViewModels.Form.FormViewModel form)
        {
            try
            {
                // USER_MODIFIED is stamped with the current user id before mapping, in the same
                // way that Create sets CREATE_USER.
                form.USER_MODIFIED = idUserCurrent;
                _formApplication.Edit(Mapper.Map<FormViewModel, Form>(form));
                var status = StatusReturn.Success; return Json(new { Status = status.ToString(), modalCode = "Tela", Message = Messages.EditSuccess });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning; return Json(new { Status = status.ToString(), modalCode = "Perfil", Message = ex.Message });
            }
            catch (Exception ex)
            {
                var status = StatusReturn.Error; return Json(new { Status = status.ToString(), modalCode = "Perfil", Message = ex.Message });
            }
        }

        [HttpPost]
        public ActionResult Delete(int Id)
        {

            try
            {
                // Delete accepts POST only, which lets its Json result be returned without
                // JsonRequestBehavior.AllowGet.
                _formApplication.Delete(Id);
                var status = StatusReturn.Success;
                return Json(new { Status = status.ToString(), modalCode = "Tela", Message = Messages.DeleteSuccess });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning; return Json(new { Status = status.ToString(), modalCode = "Tela", Message = ex.Message });
            }

            catch (Exception ex)
            {
                var status = StatusReturn.Error; return Json(new { Status = status.ToString(), modalCode = "Tela", Message = ex.Message });
            }
        }


        [HttpPost]
        public ActionResult Export(FormFilterViewModel formViewModel)
        {
            // The export runs the same search as Index with the posted filter, outside any
            // try/catch, so errors are not turned into the error partial.
            List<Form> FormList = _formApplication.Get(Mapper.Map<FormFilterViewModel, Form>(formViewModel));
            List<FormViewModel> FormModelList = Mapper.Map<List<Form>, List<FormViewModel>>(FormList);

            // The string match is exact. Only "PDF" and "XLS" select a format, and anything else,
            // including null, renders the Export view as HTML.
            switch (formViewModel.TYPE_EXPORT)
            {
                case "PDF":
                    // The Export Razor view is rendered to a string, then PdfSharpConvert converts
                    // that HTML into PDF bytes returned as Export.pdf.
                    var bytes = PdfSharpConvert(RenderRazorViewToString("Export", FormModelList));
                    return new FileContentResult(bytes, "application/pdf") { FileDownloadName = "Export.pdf" };

                case "XLS":
                    // The response still carries HTML from the Export view; the
                    // content-disposition header and Excel content type make it download as
                    // Export.xls.
                    Response.AddHeader("content-disposition", "attachment; filename=Export.xls");
                    Response.ContentType = "application/ms-excel";
                    return View(FormModelList);

                default:
                    return View(FormModelList);

            }

        }



    }
}
