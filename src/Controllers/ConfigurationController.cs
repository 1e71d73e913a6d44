/*
 * Shows and saves the single system configuration record, which needs no id. GET loads it through
 * the configuration service into ConfigurationViewModel, and POST maps the form back and saves it.
 * Saving answers with JSON whose status is Success, Warning for a FaultException, or Error
 * otherwise.
 */
using System;
using System.Web.Mvc;
using CORE.Application.Interfaces;
using CORE.BackOffice.UI.Models;
using CORE.BackOffice.UI.ViewModels.Configuration;
using CORE.CrossCutting;
using CORE.Domain.Entities;
using AutoMapper;
using System.ServiceModel;

namespace CORE.BackOffice.UI.Controllers
{
    public class ConfigurationController : BaseController
    {
        public ConfigurationController(IUserApplication userApplication, IProfileApplication ProfileApplication, IProfileXFormApplication ProfileXFormApplication, IFuncionarioApplication funcionarioApplication, IFormApplication FormApplication, IConfigurationApplication configurationApplication) : base(userApplication, ProfileApplication, ProfileXFormApplication, funcionarioApplication, FormApplication, configurationApplication)
        {

        }

        public ActionResult Index()
        {
            // Index only redirects, so both routes land on the edit form.
            return RedirectToAction("Edit");
        }

        #region Edit
        public ActionResult Edit()
        {
            var configurationViewModel = new ConfigurationViewModel();

            try
            {
                // A failing load returns the shared error partial instead of the edit view.
                configurationViewModel = Mapper.Map<ConfigurationSystem, ConfigurationViewModel>(_configurationApplication.GetConfiguration());
            }
            catch (Exception ex) { return PartialView("~/Views/Shared/_Error.cshtml", ex.Message); }
            return View(configurationViewModel);
        }

        [HttpPost]
        public JsonResult Edit(ConfigurationViewModel configuration)
        {
            try
            {
                // The whole posted model is mapped and passed to Edit with no user stamp, unlike
                // the record edits in the other controllers.
                _configurationApplication.Edit(Mapper.Map<ConfigurationViewModel, ConfigurationSystem>(configuration));
                var status = StatusReturn.Success;

                return Json(new { status = status.ToString(), type = "Site", message = Messages.EditSuccess });
            }
            catch (FaultException exception)
            {
                // FaultException, caught ahead of its base type Exception, is reported as a
                // Warning.
                var status = StatusReturn.Warning;
                return Json(new { status = status.ToString(), type = "Site", message = exception.Message });
            }
            catch (Exception exception)
            {
                var status = StatusReturn.Error;
                return Json(new { status = status.ToString(), type = "Site", message = exception.Message });
            }
        }
        #endregion
    }
}
