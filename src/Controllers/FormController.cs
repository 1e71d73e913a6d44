using AutoMapper;
using CORE.Application.Interfaces;
using CORE.BackOffice.UI.Models;
using CORE.BackOffice.UI.ViewModels.Form;
using CORE.BackOffice.UI.ViewModels.Profile;
using CORE.CrossCutting;
using CORE.Domain.Entities;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Web.Mvc;
using Profile = CORE.Domain.Entities.Profile;

namespace CORE.BackOffice.UI.Controllers
{
    public class FormController : BaseController
    {
        public FormController(IUserApplication userApplication, IProfileApplication ProfileApplication, IProfileXFormApplication ProfileXFormApplication, IFuncionarioApplication customerApplication, IFormApplication FormApplication, IConfigurationApplication configurationApplication) : base(userApplication, ProfileApplication, ProfileXFormApplication, customerApplication, FormApplication, configurationApplication)
        {
        }

        [HttpGet]
        public ActionResult Index()
        {
            return View(new FormFilterViewModel());
        }
        [HttpPost]
        public ActionResult Index(FormFilterViewModel formViewModel)
        {
            try
            {

                List<Form> form = _formApplication.Get(Mapper.Map<FormFilterViewModel, Form>(formViewModel));
                List<FormViewModel> Index = Mapper.Map<List<Form>, List<FormViewModel>>(form);


                if (Index.Count > 0)
                {

                    return PartialView("_ListForm", Index);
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
            return View(new ProfileViewModel());
        }
        [HttpPost]
        public JsonResult Create(ProfileViewModel profile)
        {
            try
            {
                profile.CreateUser = idUserCurrent;
                var returnValue = _profileApplication.Create(Mapper.Map<ProfileViewModel, CORE.Domain.Entities.Profile>(profile));
                var status = StatusReturn.Success;
                return Json(new { Status = status.ToString(), modalCode = "Perfil", Message = Messages.CreateSuccess });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning;
                return Json(new { Status = status.ToString(), modalCode = "Perfil", Message = ex.Message });
            }
            catch (Exception ex)
            {
                var status = StatusReturn.Error;
                return Json(new { Status = status.ToString(), modalCode = "Perfil", Message = ex.Message });
            }
        }

        [HttpGet]
        public ActionResult Edit(int Id)
        {
            var formModel = new CORE.BackOffice.UI.ViewModels.Form.FormViewModel();

            try
            {
                formModel = Mapper.Map<Form, CORE.BackOffice.UI.ViewModels.Form.FormViewModel>(_formApplication.GetById(Id));
            }
            catch (Exception)
            {
            }

            return View(formModel);
        }

        [HttpPost]
        public JsonResult Edit(CORE.BackOffice.UI.ViewModels.Form.FormViewModel form)
        {
            try
            {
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
                var ProfileDelete = new Profile();
                ProfileDelete.UserModified = idUserCurrent;
                _profileApplication.Edit(ProfileDelete);
                var status = StatusReturn.Success;
                return Json(new { Status = status.ToString(), modalCode = "Perfil", Message = Messages.DeleteSuccess });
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
        public ActionResult Export(ProfileFilterViewModel profileViewModel)
        {
            List<Profile> ProfileList = _profileApplication.Get(Mapper.Map<ProfileFilterViewModel, CORE.Domain.Entities.Profile>(profileViewModel));
            List<ProfileViewModel> ProfileModelList = Mapper.Map<List<Profile>, List<ProfileViewModel>>(ProfileList);

            switch (profileViewModel.TYPE_EXPORT)
            {
                case "PDF":
                    var bytes = PdfSharpConvert(RenderRazorViewToString("Export", ProfileModelList));
                    return new FileContentResult(bytes, "application/pdf") { FileDownloadName = "Export.pdf" };

                case "XLS":
                    Response.AddHeader("content-disposition", "attachment; filename=Export.xls");
                    Response.ContentType = "application/ms-excel";
                    return View(ProfileModelList);

                default:
                    return View(ProfileModelList);

            }

        }



    }
}
