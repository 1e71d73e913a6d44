/*
 * Provides the search, create, edit, delete and export actions for Loja records. Requests flow
 * from a view model through AutoMapper's static Mapper into a Loja entity, then to
 * _lojaApplication from the base controller, and results are mapped back for the views. Searching
 * returns the _ListLoja partial, a not-found partial or an error partial. Create, edit and delete
 * answer with JSON carrying Status, modalCode "Loja" and Message, where service faults give
 * Warning and other exceptions give Error. Export reruns the search and emits the result as PDF,
 * Excel or HTML.
 */
using AutoMapper;
using CORE.Application.Interfaces;
using CORE.BackOffice.UI.Models;
using CORE.BackOffice.UI.ViewModels.Loja;
using CORE.CrossCutting;
using CORE.Domain.Entities;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Web.Mvc;

namespace CORE.BackOffice.UI.Controllers
{
    public class LojaController : BaseController
    {
        public LojaController(IUserApplication userApplication, IConfigurationApplication configurationApplication, IFuncionarioApplication funcionarioApplication) : base(userApplication, configurationApplication, funcionarioApplication)
        {
        }

        [HttpGet]
        public ActionResult Index()
        {
            // This shows the filter page with blank criteria. Results come from the POST overload,
            // which returns a partial for the page to insert.
            return View(new LojaFilterViewModel());
        }

        [HttpPost]
        public ActionResult Index(LojaFilterViewModel LojaViewModel)
        {
            try
            {
                // The filter fields reach the application layer as a Loja entity, which Get
                // receives as the search argument.
                List<Loja> LojaList = _lojaApplication.Get(Mapper.Map<LojaFilterViewModel, Loja>(LojaViewModel));
                List<LojaViewModel> LojaModelList = Mapper.Map<List<Loja>, List<LojaViewModel>>(LojaList);


                // A non-empty result renders the list partial; an empty one falls through to the
                // shared not-found message.
                if (LojaModelList.Count > 0)
                {

                    return PartialView("_ListLoja", LojaModelList);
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
            return View(new LojaViewModel());
        }
        [HttpPost]
        public JsonResult Create(LojaViewModel Loja)
        {
            try
            {
                // The current user id replaces whatever CreateUser the client posted, before the
                // model is mapped to the entity.
                Loja.CreateUser = idUserCurrent;
                _lojaApplication.Create(Mapper.Map<LojaViewModel, Loja>(Loja));
                var status = StatusReturn.Success;
                return Json(new { Status = status.ToString(), modalCode = "Loja", Message = Messages.CreateSuccess });
            }
            catch (FaultException ex)
            {
                // FaultException is handled before the general Exception clause, since C# refuses
                // a catch that an earlier, broader clause would already catch.
                var status = StatusReturn.Warning;
                return Json(new { Status = status.ToString(), modalCode = "Loja", Message = ex.Message });
            }

            catch (Exception ex)
            {
                var status = StatusReturn.Error;
                return Json(new { Status = status.ToString(), modalCode = "Loja", Message = ex.Message });
            }
        }

        [HttpGet]
        public ActionResult Edit(int Id)
        {
            var LojaModel = new LojaViewModel();

            try
            {
                // On a lookup or mapping exception, the action returns the error partial with the
                // message instead of the edit view.
                LojaModel = Mapper.Map<Loja, LojaViewModel>(_lojaApplication.GetById(Id));

            }
            catch (Exception ex)
            {
                return PartialView("~/Views/Shared/_Error.cshtml", ex.Message);
            }

            return View(LojaModel);
        }

        [HttpPost]
        public JsonResult Edit(LojaViewModel Loja)
        {

            try
            {
                // UserModified is overwritten with the current user id, mirroring how Create sets
                // CreateUser.
                Loja.UserModified = idUserCurrent;
                _lojaApplication.Edit(Mapper.Map<LojaViewModel, Loja>(Loja));
                var status = StatusReturn.Success;
                return Json(new { Status = status.ToString(), modalCode = "Loja", Message = Messages.EditSuccess });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning;
                return Json(new { Status = status.ToString(), modalCode = "Loja", Message = ex.Message });
            }

            catch (Exception ex)
            {
                var status = StatusReturn.Error;
                return Json(new { Status = status.ToString(), modalCode = "Loja", Message = ex.Message });
            }
        }
        [HttpPost]
        public ActionResult Delete(int id)
        {

            try
            {
                // The action is POST-only, so the Json result below needs no
                // JsonRequestBehavior.AllowGet.
                _lojaApplication.Delete(id);
                var status = StatusReturn.Success;
                return Json(new
                {
                    Status = status.ToString(),
                    modalCode = "Loja",
                    Message = Messages.DeleteSuccess
                });
            }
            catch (FaultException ex)
            {
                var status = StatusReturn.Warning; return Json(new { Status = status.ToString(), modalCode = "Loja", Message = ex.Message });
            }

            catch (Exception ex)
            {
                var status = StatusReturn.Error; return Json(new { Status = status.ToString(), modalCode = "Loja", Message = ex.Message });
            }
        }

        [HttpPost]
        public ActionResult Export(LojaFilterViewModel LojaViewModel)
        {
            // The same query as Index runs here without a try/catch, so any exception propagates
            // out of the action.
            List<Loja> LojaList = _lojaApplication.Get(Mapper.Map<LojaFilterViewModel, Loja>(LojaViewModel));
            List<LojaViewModel> LojaModelList = Mapper.Map<List<Loja>, List<LojaViewModel>>(LojaList);

            // The format string is compared case-sensitively. "PDF" and "XLS" pick a download,
            // while any other value, or null, renders the Export view as a normal page.
            switch (LojaViewModel.TYPE_EXPORT)
            {
                case "PDF":
                    // The Export view is rendered to HTML text, which PdfSharpConvert turns into
                    // the bytes of the Export.pdf download.
                    var bytes = PdfSharpConvert(RenderRazorViewToString("Export", LojaModelList));
                    return new FileContentResult(bytes, "application/pdf") { FileDownloadName = "Export.pdf" };

                case "XLS":
                    // The body is still the HTML Export view; the attachment header and Excel
                    // content type cause it to be saved as Export.xls.
                    Response.AddHeader("content-disposition", "attachment; filename=Export.xls");
                    Response.ContentType = "application/ms-excel";
                    return View(LojaModelList);

                default:
                    return View(LojaModelList);

            }

        }


    }
}
