/*
 * Provides the search, create, edit, delete and export actions for Cargo records. Each action uses
 * AutoMapper's static Mapper to convert between the view models and the Cargo entity, then calls
 * _cargoApplication, which comes from the base controller. The search returns a partial view: the
 * list when rows are found, a not-found message when none are, or an error view. Create, edit and
 * delete reply with JSON holding Status, modalCode and Message, so the page can show the result in
 * a modal. Export runs the same search again and returns the rows as a PDF download, an Excel
 * attachment or plain HTML.
 */
using AutoMapper;
using CORE.Application.Interfaces;
using CORE.BackOffice.UI.Models;
using CORE.BackOffice.UI.ViewModels.Cargo;
using CORE.CrossCutting;
using CORE.Domain.Entities;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.Controllers
{
    public class CargoController : BaseController
    {
        public CargoController(IUserApplication userApplication, IConfigurationApplication configurationApplication, IFuncionarioApplication funcionarioApplication) : base(userApplication, configurationApplication, funcionarioApplication)
        {
        }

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
                // The filter view model is mapped onto a Cargo entity, and that entity is what the
                // application layer's Get receives as the search argument.
                List<Cargo> CargoList = _cargoApplication.Get(Mapper.Map<CargoFilterViewModel, Cargo>(CargoViewModel));
                List<CargoViewModel> CargoModelList = Mapper.Map<List<Cargo>, List<CargoViewModel>>(CargoList);


                // When no rows match, the shared not-found partial is shown instead of an empty
                // table. An exception from the search or the mapping renders its message in the
                // error partial.
                if (CargoModelList.Count > 0)
                {

                    return PartialView("_ListCargo", CargoModelList);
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
            return View(new CargoViewModel());
        }
        [HttpPost]
        public JsonResult Create(CargoViewModel Cargo)
        {
            try
            {
                // The current user id is written onto the view model before mapping, so it reaches
                // the entity. Any CreateUser value posted by the client is overwritten.
                Cargo.CreateUser = idUserCurrent;
                _cargoApplication.Create(Mapper.Map<CargoViewModel, Cargo>(Cargo));
                var status = StatusReturn.Success;
                return Json(new { Status = status.ToString(), modalCode = "Cargo", Message = Messages.CreateSuccess });
            }
            catch (FaultException ex)
            {
                // A FaultException from the service layer is reported as Warning, and any other
                // exception as Error. The FaultException clause must stay above the general one,
                // because C# rejects a catch clause that an earlier, broader catch already covers.
                var status = StatusReturn.Warning;
                return Json(new { Status = status.ToString(), modalCode = "Cargo", Message = ex.Message });
            }

            catch (Exception ex)
            {
                var status = StatusReturn.Error;
                return Json(new { Status = status.ToString(), modalCode = "Cargo", Message = ex.Message });
            }
        }

        [HttpGet]
        public ActionResult Edit(int Id)
        {
            var CargoModel = new CargoViewModel();

            try
            {
                // If the lookup or the mapping throws, the error partial is returned and the edit
                // page is not rendered.
                CargoModel = Mapper.Map<Cargo, CargoViewModel>(_cargoApplication.GetById(Id));

            }
            catch (Exception ex)
            {
                return PartialView("~/Views/Shared/_Error.cshtml", ex.Message);
            }

            return View(CargoModel);
        }

        [HttpPost]
        public JsonResult Edit(CargoViewModel Cargo)
        {

            try
            {
                // UserModified is stamped from the current user in the same way that Create stamps
                // CreateUser.
                Cargo.UserModified = idUserCurrent;
                _cargoApplication.Edit(Mapper.Map<CargoViewModel, Cargo>(Cargo));
                var status = StatusReturn.Success;
                return Json(new { Status = status.ToString(), modalCode = "Cargo", Message = Messages.EditSuccess });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning;
                return Json(new { Status = status.ToString(), modalCode = "Cargo", Message = ex.Message });
            }

            catch (Exception ex)
            {
                var status = StatusReturn.Error;
                return Json(new { Status = status.ToString(), modalCode = "Cargo", Message = ex.Message });
            }
        }
        [HttpPost]
        public ActionResult Delete(int id)
        {

            try
            {
                _cargoApplication.Delete(id);
                var status = StatusReturn.Success;
                return Json(new
                {
                    Status = status.ToString(),
                    modalCode = "Cargo",
                    Message = Messages.DeleteSuccess
                });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning; return Json(new { Status = status.ToString(), modalCode = "Cargo", Message = ex.Message });
            }

            catch (Exception ex)
            {
                var status = StatusReturn.Error; return Json(new { Status = status.ToString(), modalCode = "Cargo", Message = ex.Message });
            }
        }

        [HttpPost]
        public ActionResult Export(CargoFilterViewModel CargoViewModel)
        {
            // Export repeats the Index search but has no try/catch. A failure here therefore
            // propagates out of the action instead of producing the error partial.
            List<Cargo> CargoList = _cargoApplication.Get(Mapper.Map<CargoFilterViewModel, Cargo>(CargoViewModel));
            List<CargoViewModel> CargoModelList = Mapper.Map<List<Cargo>, List<CargoViewModel>>(CargoList);

            // TYPE_EXPORT is matched case-sensitively. "pdf", null or any other value falls to the
            // default branch and renders the Export view as ordinary HTML.
            switch (CargoViewModel.TYPE_EXPORT)
            {
                case "PDF":
                    // The Export view is first rendered to an HTML string, and PdfSharpConvert
                    // turns that markup into the bytes sent as Export.pdf.
                    var bytes = PdfSharpConvert(RenderRazorViewToString("Export", CargoModelList));
                    return new FileContentResult(bytes, "application/pdf") { FileDownloadName = "Export.pdf" };

                case "XLS":
                    // The same HTML view is sent here, but the attachment header and the Excel
                    // content type make the browser save it as Export.xls.
                    Response.AddHeader("content-disposition", "attachment; filename=Export.xls");
                    Response.ContentType = "application/ms-excel";
                    return View(CargoModelList);

                default:
                    return View(CargoModelList);

            }

        }


    }
}
