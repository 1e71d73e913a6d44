/*
 * Handles back-office account requests: a signed-in user changing their own password, plus search,
 * create, edit, delete and export of Cargo records. Each action maps between view models and
 * domain entities with AutoMapper and calls an application service reached through BaseController.
 * Write actions answer the page's script with JSON carrying status, type and message. The status
 * is Success, Warning when a FaultException is caught, and Error for any other exception. Search
 * and export share the same filter-to-Cargo mapping and service call, and differ only in how the
 * resulting list is rendered.
 */
using System;
using System.Web.Mvc;
using CORE.Application.Interfaces;
using CORE.BackOffice.UI.Models;
using CORE.BackOffice.UI.ViewModels.Cargo;
using CORE.BackOffice.UI.ViewModels.User;
using CORE.CrossCutting;
using CORE.Domain.Entities;
using AutoMapper;
using System.ServiceModel;
using System.Collections.Generic;

namespace CORE.BackOffice.UI.Controllers
{
    public class AccountController : BaseController
    {
        /// <summary>
        /// Forwards the three services to BaseController; the actions reach services only through
        /// inherited fields such as _userApplication and _cargoApplication.
        /// </summary>
        public AccountController(IUserApplication userApplication, IConfigurationApplication configurationApplication, IFuncionarioApplication funcionarioApplication) : base(userApplication, configurationApplication, funcionarioApplication)
        {

        }

        #region User

        #region ChangePassword

        [HttpGet]
        public ActionResult ChangePassword()
        {
            return View(new ChangePasswordViewModel());
        }

        [HttpPost]
        public ActionResult ChangePassword(ChangePasswordViewModel changePasswordViewModel)
        {
            try
            {
                // The posted model is mapped first and IdUser is set afterwards from the inherited
                // idUserCurrent, so the id sent to the service comes from the base controller
                // rather than from anything the form posts.
                var userDomain = Mapper.Map<ChangePasswordViewModel, User>(changePasswordViewModel);
                userDomain.IdUser = idUserCurrent;

                // NewPassword is passed as its own argument alongside the mapped user, which
                // carries the remaining posted fields.
                _userApplication.ChangePassword(userDomain, changePasswordViewModel.NewPassword);
                var status = StatusReturn.Success;

                return Json(new { status = status.ToString(), type = "Login", message = Messages.CreateSuccess });
            }
            catch (FaultException exception)
            {
                // This catch sits before the Exception catch because FaultException derives from
                // Exception, and C# rejects the reverse order. Its message is returned as a
                // Warning, keeping it apart from the Error status given to every other exception.
                var status = StatusReturn.Warning;
                return Json(new { status = status.ToString(), type = "Login", message = exception.Message });
            }
            catch (Exception exception)
            {
                var status = StatusReturn.Error;
                return Json(new { status = status.ToString(), type = "Login", message = exception.Message });
            }
        }

        #endregion
        #endregion

        #region Cargo

        #region Index
        /// <summary>
        /// Serves the search page with an empty filter; results arrive later through the POST
        /// overload as a partial view.
        /// </summary>
        [HttpGet]
        public ActionResult Index()
        {
            return View(new CargoFilterViewModel());
        }

        [HttpPost]
        public ActionResult Index(CargoFilterViewModel CargoViewModel)
        {
            try
            {
                // The filter is mapped to a Cargo entity so that the same service Get call used by
                // Export performs the search.
                var cargos = _cargoApplication.Get(Mapper.Map<CargoFilterViewModel, Cargo>(CargoViewModel));

                var cargoViewModelList = Mapper.Map<List<Cargo>, List<CargoViewModel>>(cargos);

                // An empty result renders the shared not-found partial instead of an empty table;
                // for example, zero matches gives _MessageRegisterNotFound.
                if (cargoViewModelList.Count > 0)
                {
                    return PartialView("_ListCargo", cargoViewModelList);
                }

                return PartialView("~/Views/Shared/_MessageRegisterNotFound.cshtml");
            }
            catch (Exception ex)
            {
                // Search errors come back as the shared error partial with the message, with no
                // Warning/Error split as in the JSON actions.
                return PartialView("~/Views/Shared/_Error.cshtml", ex.Message);
            }
        }

        #endregion

        #region Create

        [HttpGet]
        public ActionResult Create()
        {
            return View(new CargoViewModel());
        }

        [HttpPost]
        public JsonResult Create(CargoViewModel Cargo)
        {
            try
            {
                // CreateUser is set on the view model before mapping so the entity sent to the
                // service carries the current user.
                Cargo.CreateUser = idUserCurrent;
                _cargoApplication.Create(Mapper.Map<CargoViewModel, Cargo>(Cargo));

                var status = StatusReturn.Success;

                return Json(new { status = status.ToString(), type = "Cargo", message = Messages.CreateSuccess });
            }
            catch (FaultException exception)
            {
                var status = StatusReturn.Warning;
                return Json(new { status = status.ToString(), type = "Cargo", message = exception.Message });
            }
            catch (Exception exception)
            {
                var status = StatusReturn.Error;
                return Json(new { status = status.ToString(), type = "Cargo", message = exception.Message });
            }
        }
        #endregion

        #region Edit

        [HttpGet]
        public ActionResult Edit(int Id)
        {
            var CargoReturn = new CargoViewModel();

            try
            {
                // A failed lookup returns the error partial in place of the edit view; otherwise
                // the mapped Cargo fills the form.
                CargoReturn = Mapper.Map<Cargo, CargoViewModel>(_cargoApplication.GetById(Id));
            }
            catch (Exception ex) { return PartialView("~/Views/Shared/_Error.cshtml", ex.Message); }

            return View(CargoReturn);
        }

        [HttpPost]
        public JsonResult Edit(CargoViewModel Cargo)
        {
            try
            {
                // UserModified is set before mapping, the same way Create sets CreateUser.
                Cargo.UserModified = idUserCurrent;
                _cargoApplication.Edit(Mapper.Map<CargoViewModel, Cargo>(Cargo));
                var status = StatusReturn.Success;

                return Json(new { status = status.ToString(), type = "Cargo", message = Messages.EditSuccess });
            }
            catch (FaultException exception)
            {
                var status = StatusReturn.Warning;
                return Json(new { status = status.ToString(), type = "Cargo", message = exception.Message });
            }
            catch (Exception exception)
            {
                var status = StatusReturn.Error;
                return Json(new { status = status.ToString(), type = "Cargo", message = exception.Message });
            }
        }

        #endregion
        #region Delete

        [HttpPost]
        public ActionResult Delete(int id)
        {
            try
            {
                // Deletes by id with no lookup first; success, or the thrown message, returns in
                // the usual JSON shape.
                _cargoApplication.Delete(id);
                var status = StatusReturn.Success;
                return Json(new { status = status.ToString(), type = "Cargo", message = Messages.DeleteSuccess });
            }
            catch (FaultException exception)
            {
                var status = StatusReturn.Warning;
                return Json(new { status = status.ToString(), type = "Cargo", message = exception.Message });
            }
            catch (Exception exception)
            {
                var status = StatusReturn.Error;
                return Json(new { status = status.ToString(), type = "Cargo", message = exception.Message });
            }
        }

        #endregion

        #region ExportToExcel

        [HttpPost]
        public ActionResult Export(CargoFilterViewModel CargoViewModel)
        {
            // Repeats the Index search, then picks the output by TYPE_EXPORT, compared
            // case-sensitively against "PDF" and "XLS".
            var cargos = _cargoApplication.Get(Mapper.Map<CargoFilterViewModel, Cargo>(CargoViewModel));
            var cargoViewModelList = Mapper.Map<List<Cargo>, List<CargoViewModel>>(cargos);


            switch (CargoViewModel.TYPE_EXPORT)
            {
                case "PDF":
                    {
                        // The list is rendered through the Export view to a string, and
                        // PdfSharpConvert turns that string into the bytes served as Export.pdf.
                        Byte[] bytes = PdfSharpConvert(RenderRazorViewToString("Export", cargoViewModelList));
                        FileResult fileResult = new FileContentResult(bytes, "application/pdf");
                        fileResult.FileDownloadName = "Export.pdf";
                        return fileResult;
                    }
                case "XLS":
                    {
                        // Sets an attachment header and an Excel content type, then returns the
                        // same Export view, so the browser saves the rendered HTML under the name
                        // Export.xls.
                        Response.AddHeader("content-disposition", "attachment; filename=Export.xls");
                        Response.ContentType = "application/ms-excel";
                        return View(cargoViewModelList);
                    }

                default:
                    // Any other value, including null, returns the Export view as a normal page.
                    return View(cargoViewModelList);
            }
        }



        #endregion
        #endregion

    }
}
