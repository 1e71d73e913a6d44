/*
 * Base for the back-office MVC controllers. Before every action it reloads the signed-in user from
 * session, puts system branding into the ViewBag, checks the user's profile permissions for the
 * requested controller and action, and sets ViewBag flags that views use to show or hide buttons.
 * Derived controllers pass their application services through one of three constructors, and which
 * constructor was used decides which helpers can run. It also offers shared helpers that render a
 * partial view to an HTML string, turn HTML into PDF bytes, and build dropdown SelectLists that
 * start with a -1 placeholder entry.
 */
using CORE.Application.Interfaces;
using CORE.CrossCutting;
using CORE.Domain.Entities;
using Core.Security;
using Microsoft.CSharp;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using TheArtOfDev.HtmlRenderer.PdfSharp;

namespace CORE.BackOffice.UI.Controllers
{
    public abstract class BaseController : Controller
    {
        /// <summary>
        /// Set to the session user's IdUser in OnActionExecuting. It keeps its default of 0 when no
        /// user is in session.
        /// </summary>
        public int idUserCurrent;

        /// <summary>
        /// Readonly services are assigned only by the constructors. A service that the chosen
        /// constructor does not take stays null.
        /// </summary>
        public readonly IUserApplication _userApplication;
        public readonly IProfileApplication _profileApplication;
        public readonly IProfileXFormApplication _profileXFormApplication;
        public readonly IFuncionarioApplication _funcionarioApplication;
        public readonly IFormApplication _formApplication;
        public readonly IConfigurationApplication _configurationApplication;
        public readonly IDocumentoApplication _documentoApplication;
        /// <summary>
        /// These two are built inline for each controller instance, each over its own new DBCore,
        /// rather than passed in. That makes DDLCargo and DDLoja usable whichever constructor a
        /// derived controller calls.
        /// </summary>
        public ICargoApplication _cargoApplication = new Application.Services.CargoApplication(new Domain.Service.CargoService(new Infrastructure.Repositories.CargoRepository(new Infrastructure.DBCore())));
        public ILojaApplication _lojaApplication = new Application.Services.LojaApplication(new Domain.Service.LojaService(new Infrastructure.Repositories.LojaRepository(new Infrastructure.DBCore())));

        /// <summary>
        /// This constructor leaves profile, profile-form, form and document services null. A
        /// derived controller using it cannot call DDLProfile or DDLForm, which read those fields.
        /// </summary>
        public BaseController(IUserApplication userApplication, IConfigurationApplication configurationApplication, IFuncionarioApplication funcionarioApplication)
        {
            this._userApplication = userApplication;
            this._configurationApplication = configurationApplication;
            this._funcionarioApplication = funcionarioApplication;
        }

        /// <summary>
        /// Same as the seven-argument overload except that _documentoApplication stays null.
        /// </summary>
        public BaseController(IUserApplication userApplication, IProfileApplication profileApplication, IProfileXFormApplication profileXFormApplication, IFuncionarioApplication funcionarioApplication, IFormApplication formApplication, IConfigurationApplication configurationApplication)
        {
            this._userApplication = userApplication;
            this._profileApplication = profileApplication;
            this._profileXFormApplication = profileXFormApplication;
            this._funcionarioApplication = funcionarioApplication;
            this._formApplication = formApplication;
            this._configurationApplication = configurationApplication;
        }

        public BaseController(IUserApplication userApplication, IProfileApplication profileApplication, IProfileXFormApplication profileXFormApplication, IFuncionarioApplication funcionarioApplication, IFormApplication formApplication, IConfigurationApplication configurationApplication, IDocumentoApplication documentoApplication)
        {
            this._userApplication = userApplication;
            this._profileApplication = profileApplication;
            this._profileXFormApplication = profileXFormApplication;
            this._funcionarioApplication = funcionarioApplication;
            this._formApplication = formApplication;
            this._configurationApplication = configurationApplication;
            this._documentoApplication = documentoApplication;
           
        }
        /// <summary>
        /// Runs before each action. It resolves the current user, loads branding, then either
        /// authorizes the action against the user's ProfileXForm rows or redirects to the
        /// access-denied page, and finally loads the experience-period list for the user's company.
        /// </summary>
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            base.OnActionExecuting(filterContext);
            User user = (User)filterContext.HttpContext.Session["Usuario"];

            if (user != null)
            {
                // The user object from session is replaced by a fresh SignIn lookup by login, so
                // the permission checks below use the returned profile data. The session entry
                // itself is not reassigned.
                user = _userApplication.SignIn(new User() { Login = user.Login });
            }

            // Configuration is read on every request, including requests with no signed-in user.
            ConfigurationSystem configurationSystem = _configurationApplication.GetConfiguration();

            ViewBag.color_system = configurationSystem.ColorSystem;
            ViewBag.name_system = configurationSystem.Name;

            string actionName = filterContext.ActionDescriptor.ActionName;
            string controllerName = filterContext.ActionDescriptor.ControllerDescriptor.ControllerName;
            bool access = false;
            // Home, PageCustom and Account skip the per-action permission switch. A signed-in user
            // on them only gets idUserCurrent and btnSubmit set. Elsewhere the switch and the
            // redirect run only when a session user exists.
            if (controllerName != "Home" && controllerName != "PageCustom" && controllerName != "Account")
            {
                if (user != null)
                {
                    idUserCurrent = user.IdUser;
                    // Action names are compared upper-cased, so "Edit" and "edit" both hit the
                    // EDIT case. Form names are matched with case-sensitive Equals against the
                    // controller name. For example, action Edit on controller "Loja" needs a
                    // ProfileXForm row whose Form.Name is exactly "Loja" with FlUpdate true.
                    switch (actionName.ToUpper())
                    {
                        case "INDEXGET":
                        case "INDEX":
                            // Index and IndexGet need search permission. Count(...) > 0 gives the
                            // same result as Any here.
                            access = user.Profile.ProfileXForm.Count(x => x.Form.Name.Equals(controllerName) && x.FlSearch == true) > 0;
                            if (access)
                            {
                                // Once search is allowed, export and upload buttons are always
                                // shown. Create, delete and edit buttons each follow their own
                                // flag for this form.
                                ViewBag.btnExport = true;
                                ViewBag.btnUpload = true;
                                ViewBag.btnCreate = user.Profile.ProfileXForm.Any(x => x.Form.Name.Equals(controllerName) && x.FlCreate == true);
                                ViewBag.btnDelete = user.Profile.ProfileXForm.Any(x => x.Form.Name.Equals(controllerName) && x.FlDelete == true);
                                ViewBag.btnEdit = user.Profile.ProfileXForm.Any(x => x.Form.Name.Equals(controllerName) && x.FlUpdate == true);
                            }
                            break;
                        // Delete also publishes its result as btnDelete, which is set even when
                        // access is denied.
                        case "DELETE":
                            access = user.Profile.ProfileXForm.Any(x => x.Form.Name.Equals(controllerName) && x.FlDelete == true);
                            ViewBag.btnDelete = access;
                            break;
                        case "CREATE":
                            access = user.Profile.ProfileXForm.Any(x => x.Form.Name.Equals(controllerName) && x.FlCreate == true);
                            if (access)
                            {
                                // This repeats the access predicate, so btnSubmit is true whenever
                                // this line is reached. The same holds for the EDIT and EXPORT
                                // branches below.
                                ViewBag.btnSubmit = user.Profile.ProfileXForm.Any(x => x.Form.Name.Equals(controllerName) && x.FlCreate == true);
                            }
                            break;
                        case "EDIT":
                        // File upload and download are treated as edits and need the update flag.
                        case "FILEUPLOAD":
                        case "FILEDOWNLOAD":
                            access = user.Profile.ProfileXForm.Any(x => x.Form.Name.Equals(controllerName) && x.FlUpdate == true);
                            if (access)
                            {
                                ViewBag.btnSubmit = user.Profile.ProfileXForm.Any(x => x.Form.Name.Equals(controllerName) && x.FlUpdate == true);
                            }
                            break;
                        case "EXPORTTOEXCEL":
                        case "EXPORT":
                            access = user.Profile.ProfileXForm.Any(x => x.Form.Name.Equals(controllerName) && x.FlSearch == true);
                            if (access)
                            {
                                ViewBag.btnExport = user.Profile.ProfileXForm.Any(x => x.Form.Name.Equals(controllerName) && x.FlSearch == true);
                            }
                            break;
                        // GetPageByIdMap and Detail are allowed for any signed-in user without a
                        // profile lookup.
                        case "GETPAGEBYIDMAP":
                            access = true;
                            ViewBag.btnExport = true;
                            break;
                        case "DETAIL":
                            access = true;
                            ViewBag.btnExport = true;
                            break;
                    }

                    // Any action name not listed in the switch leaves access false and is
                    // redirected. Setting filterContext.Result stops the requested action from
                    // running.
                    if (!access)
                    {
                        filterContext.Result = new RedirectResult("~/Home/AccessDenied");
                        base.OnActionExecuting(filterContext);
                    }
                }
            }
            else if (user != null)
            {
                idUserCurrent = user.IdUser;
                ViewBag.btnSubmit = true;
            }

            // Runs for every controller, including the three exempt ones, whenever a user is
            // present. The list is scoped by the user's IdCompany.
            if (user != null)
            {
                ViewBag.ListaPrazoExperiencia = _funcionarioApplication.PrazoDeExperienciaProximoDoVencimento(user.IdCompany);
            }
        }


        /// <summary>
        /// Renders an HTML string into an A4 PDF with a margin of 20 through HtmlRenderer for
        /// PdfSharp. The document is saved into an in-memory stream and its bytes are returned.
        /// </summary>
        public static byte[] PdfSharpConvert(string html)
        {
            byte[] res = null;
            using (MemoryStream ms = new MemoryStream())
            {
                var pdf = PdfGenerator.GeneratePdf(html, PdfSharp.PageSize.A4, 20);
                pdf.Save(ms);
                res = ms.ToArray();
            }
            return res;
        }

        /// <summary>
        /// Renders a partial view with the given model into a string, for example as input to
        /// PdfSharpConvert.
        /// </summary>
        public string RenderRazorViewToString(string viewName, object model)
        {
            // Assigning ViewData.Model changes the controller's own ViewData, so the model stays
            // set for the rest of the request.
            ViewData.Model = model;
            using (var sw = new StringWriter())
            {
                // The name must resolve to a partial view. viewResult.View is used below without a
                // null check.
                var viewResult = ViewEngines.Engines.FindPartialView(ControllerContext, viewName);
                var viewContext = new ViewContext(ControllerContext, viewResult.View, ViewData, TempData, sw);
                viewResult.View.Render(viewContext, sw);
                // The view is released back to the engine that found it before the rendered text
                // is returned.
                viewResult.ViewEngine.ReleaseView(ControllerContext, viewResult.View);
                return sw.GetStringBuilder().ToString();
            }
        }

        public SelectList DDLExperienviaVencer(int? idExperienviaVencer = -1, bool isSearch = true)
        {
            var lstExperienviaVencer = new List<Domain.Entities.ExperienviaVencer>();

            if (isSearch)
            {
                lstExperienviaVencer.Add(new Domain.Entities.ExperienviaVencer() { IdExperienviaVencer = -1, Nome = "Todos" });
            }
            else
            {
                lstExperienviaVencer.Add(new Domain.Entities.ExperienviaVencer() { IdExperienviaVencer = -1, Nome = "Selecione" });
            }

            // Items here come from the entity's static Get rather than from a service.
            lstExperienviaVencer.AddRange(Domain.Entities.ExperienviaVencer.Get());

            return new SelectList(lstExperienviaVencer, "IdExperienviaVencer", "Nome", idExperienviaVencer);
        }

        public SelectList DDLEstado(int? idEstado = -1, bool isSearch = true)
        {
            var lstState = new List<Domain.Entities.Estado>();

            if (isSearch)
            {
                lstState.Add(new Domain.Entities.Estado() { IdEstado = -1, Nome = "Todos" });
            }
            else
            {
                lstState.Add(new Domain.Entities.Estado() { IdEstado = -1, Nome = "Selecione" });
            }

            lstState.AddRange(Domain.Entities.Estado.Get());

            return new SelectList(lstState, "IdEstado", "Nome", idEstado);
        }

        public SelectList DDLTipoConta(int? idTipoConta = -1, bool isSearch = true)
        {
            var lstTipoConta = new List<Domain.Entities.TipoConta>();

            if (isSearch)
            {
                lstTipoConta.Add(new Domain.Entities.TipoConta() { IdTipoConta = -1, Nome = "Todos" });
            }
            else
            {
                lstTipoConta.Add(new Domain.Entities.TipoConta() { IdTipoConta = -1, Nome = "Selecione" });
            }

            lstTipoConta.AddRange(Domain.Entities.TipoConta.Get());

            return new SelectList(lstTipoConta, "IdTipoConta", "Nome", idTipoConta);
        }

        public SelectList DDLEstadoCivil(int? idEstadoCivil = -1, bool isSearch = true)
        {
            var lstEstadoCivil = new List<Domain.Entities.EstadoCivil>();

            if (isSearch)
            {
                lstEstadoCivil.Add(new Domain.Entities.EstadoCivil() { IdEstadoCivil = -1, Nome = "Todos" });
            }
            else
            {
                lstEstadoCivil.Add(new Domain.Entities.EstadoCivil() { IdEstadoCivil = -1, Nome = "Selecione" });
            }

            lstEstadoCivil.AddRange(Domain.Entities.EstadoCivil.Get());

            return new SelectList(lstEstadoCivil, "IdEstadoCivil", "Nome", idEstadoCivil);
        }

        public SelectList DDLSexo(int? idSexo = -1, bool isSearch = true)
        {
            var lstSexo = new List<Domain.Entities.Sexo>();

            if (isSearch)
            {
                lstSexo.Add(new Domain.Entities.Sexo() { IdSexo = -1, Nome = "Todos" });
            }
            else
            {
                lstSexo.Add(new Domain.Entities.Sexo() { IdSexo = -1, Nome = "Selecione" });
            }

            lstSexo.AddRange(Domain.Entities.Sexo.Get());

            return new SelectList(lstSexo, "IdSexo", "Nome", idSexo);
        }

        public SelectList DDLProfile(int? idProfile = -1, bool isSearch = true)
        {
            var lstProfile = new List<Domain.Entities.Profile>();

            if (isSearch)
            {
                lstProfile.Add(new Domain.Entities.Profile() { IdProfile = -1, Name = "Todos" });
            }
            else
            {
                lstProfile.Add(new Domain.Entities.Profile() { IdProfile = -1, Name = "Selecione" });
            }

            // Needs _profileApplication, which only the six- and seven-argument constructors
            // assign.
            lstProfile.AddRange(_profileApplication.Get());

            return new SelectList(lstProfile, "IdProfile", "Name", idProfile);
        }

        public SelectList DDLForm(int? idForm = -1, bool isSearch = true)
        {
            var lstForm = new List<Domain.Entities.Form>();

            if (isSearch)
            {
                lstForm.Add(new Domain.Entities.Form() { IdForm = -1, Descricao = "Todos" });
            }
            else
            {
                lstForm.Add(new Domain.Entities.Form() { IdForm = -1, Descricao = "Selecione" });
            }

            // Needs _formApplication, so the same constructor rule as DDLProfile applies. The text
            // field is Descricao, not Name.
            lstForm.AddRange(_formApplication.Get());

            return new SelectList(lstForm, "IdForm", "Descricao", idForm);
        }

        public SelectList DDLCargo(int? idCargo = -1, bool isSearch = true)
        {
            var lstCargo = new List<Domain.Entities.Cargo>();

            if (isSearch)
            {
                lstCargo.Add(new Domain.Entities.Cargo() { IdCargo = -1, Nome = "Todos" });
            }
            else
            {
                lstCargo.Add(new Domain.Entities.Cargo() { IdCargo = -1, Nome = "Selecione" });
            }

            // Uses the inline-created cargo service, so it works with any constructor.
            lstCargo.AddRange(_cargoApplication.Get());

            return new SelectList(lstCargo, "IdCargo", "Nome", idCargo);
        }

        public SelectList DDLoja(int? idLoja = -1, bool isSearch = true)
        {
            var lstLoja = new List<Domain.Entities.Loja>();

            if (isSearch)
            {
                lstLoja.Add(new Domain.Entities.Loja() { IdLoja = -1, Nome = "Todos" });
            }
            else
            {
                lstLoja.Add(new Domain.Entities.Loja() { IdLoja = -1, Nome = "Selecione" });
            }

            // Uses the inline-created store service, so it works with any constructor.
            lstLoja.AddRange(_lojaApplication.Get());

            return new SelectList(lstLoja, "IdLoja", "Nome", idLoja);
        }

        public SelectList DDLCustomer(int? idCustomer = -1, bool isSearch = true)
        {
            var lstCustomer = new List<Domain.Entities.Funcionario>();

            if (isSearch)
            {
                lstCustomer.Add(new Domain.Entities.Funcionario() { IdFuncionario = -1, Nome = "Todos" });
            }
            else
            {
                lstCustomer.Add(new Domain.Entities.Funcionario() { IdFuncionario = -1, Nome = "Selecione" });
            }

            // Items are Funcionario entities from the employee service, with the placeholder keyed
            // by IdFuncionario.
            lstCustomer.AddRange(_funcionarioApplication.Get());

            return new SelectList(lstCustomer, "IdCustomer", "Name", idCustomer);
        }
    }
}
