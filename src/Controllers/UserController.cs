#region Referências

using AutoMapper;
using CORE.BackOffice.UI.Filters;
using CORE.BackOffice.UI.Models;
using CORE.BackOffice.UI.ViewModels.User;
using System;
using System.Collections.Generic;
using System.Web.Mvc;

#endregion Referências

namespace CORE.BackOffice.UI.Controllers
{
	/// <summary>
	/// Controle das acoes de interface e chamadas aplicaoes para CRUD
	/// </summary>
	public class UserController : BaseController
	{
		#region "Construtores"

		/// <summary>
		/// Construtor da controller passando as aplicacoes de dominio
		/// </summary>
		/// <param name="userApplication"></param>
		/// <param name="ProfileApplication"></param>
		/// <param name="ProfileXFormApplication"></param>
		public UserController(CORE.Application.Interfaces.IUserApplication userApplication,
						      CORE.Application.Interfaces.IProfileApplication ProfileApplication,
						      CORE.Application.Interfaces.IProfileXFormApplication ProfileXFormApplication,
						      CORE.Application.Interfaces.IFuncionarioApplication funcionarioApplication,
						      CORE.Application.Interfaces.IFormApplication FormApplication,
                              CORE.Application.Interfaces.IConfigurationApplication configurationApplication)

			: base(userApplication, ProfileApplication, ProfileXFormApplication, funcionarioApplication, FormApplication, configurationApplication)
		{
		}

		#endregion "Construtores"

		#region "Action Index"

		/// <summary>
		/// Acao de load da pagina filtros e formulario de inicializacao
		/// </summary>
		/// <returns></returns>
		[HttpGet]
		public ActionResult Index()
		{
			// The filter screen builds the profile list with true as the second argument; the
			// Create and Edit forms use false.
			return View(new UserFilterViewModel
            {
                PROFILE = DDLProfile(null, true),
            });
		}

		/// <summary>
		/// Acao post de filtro do grid na pagina principal
		/// </summary>
		/// <param name="userViewModel"></param>
		/// <returns></returns>
		[HttpPost]
		public PartialViewResult Index(UserFilterViewModel userViewModel)
		{
			// Query or mapping failures return the shared error partial with the exception message
			// instead of throwing.
			try
			{
				//Recuperando a lista do banco
				var user = _userApplication.Get(Mapper.Map<UserFilterViewModel, CORE.Domain.Entities.User>(userViewModel));

				//Cast entidade para viewmodel
				List<UserViewModel> uservmList = Mapper.Map<List<CORE.Domain.Entities.User>, List<UserViewModel>>(user);

				// An empty result shows the shared "not found" partial instead of an empty grid.
				if (uservmList.Count > 0)
				{
					return PartialView("_ListUser", uservmList);
				}

				return PartialView("~/Views/Shared/_MessageRegisterNotFound.cshtml");
			}
			catch (Exception ex)
			{
				return PartialView("~/Views/Shared/_Error.cshtml", ex.Message);
			}
		}

		#endregion "Action Index"

		#region "Action Create"

		/// <summary>
		/// Metodo de chamada dos formularios de cadastro
		/// </summary>
		/// <returns></returns>
		[HttpGet]
		public ActionResult Create()
		{
			UserViewModel userViewModel = new UserViewModel
            {
                PROFILE = DDLProfile(null, false)
            };

			return View(userViewModel);
		}

		/// <summary>
		/// Metodo Post para fazer o cadastro no banco de dados
		/// </summary>
		/// <param name="user"></param>
		/// <returns></returns>
		[HttpPost]
		public JsonResult Create(UserViewModel user)
		{
			try
			{
				// CREATE_USER is overwritten with idUserCurrent before mapping, so the posted
				// value is ignored.
				user.CREATE_USER = idUserCurrent;

				//Chamando a aplicacao para cadastrar no banco de dados
				_userApplication.Create(Mapper.Map<UserViewModel, CORE.Domain.Entities.User>(user));

				StatusReturn status = StatusReturn.Success;

				return Json(new
				{
					status = status.ToString(),
					title = "Usuário",
					message = CrossCutting.Messages.CreateSuccess
				});
			}
			catch (System.ServiceModel.FaultException ex)
			{
				// FaultException is caught first because it derives from Exception. Service faults
				// show as a Warning and other failures as an Error, both passing ex.Message to the
				// client.
				StatusReturn status = StatusReturn.Warning;

				return Json(new
				{
					status = status.ToString(),
					title = "Usuário",
					message = ex.Message
				});
			}
			catch (Exception ex)
			{
				StatusReturn status = StatusReturn.Error;

				return Json(new
				{
					status = status.ToString(),
					title = "Usuário",
					message = ex.Message
				});
			}
		}

		#endregion "Action Create"

		#region "Action Edit"

		/// <summary>
		/// Metodo de chamada do formulario de edicao
		/// </summary>
		/// <param name="Id"></param>
		/// <returns></returns>
		[HttpGet]
		public ActionResult Edit(int Id)
		{
			UserViewModel userViewModel = Mapper.Map<CORE.Domain.Entities.User, UserViewModel>(_userApplication.GetById(Id));
			// The profile list is built from the loaded user's ID_PROFILE, so it can only be
			// filled after the mapping above.
			userViewModel.PROFILE = DDLProfile(userViewModel.ID_PROFILE, false);

			return View(userViewModel);
		}

		/// <summary>
		/// Metodo post para fazer a alteracao do registro no banco de dados
		/// </summary>
		/// <param name="user"></param>
		/// <returns></returns>
		[HttpPost]
		public JsonResult Edit(UserViewModel user)
		{
			try
			{
				// Edits are stamped with USER_MODIFIED from idUserCurrent, overwriting any posted
				// value.
				user.USER_MODIFIED = idUserCurrent;

				//Chamando a aplicacao para alterar o registro no banco de dados
				_userApplication.Edit(Mapper.Map<UserViewModel, CORE.Domain.Entities.User>(user));

				StatusReturn status = StatusReturn.Success;

				return Json(new
				{
					status = status.ToString(),
					title = "Usuário",
					message = CrossCutting.Messages.EditSuccess
				});
			}
			catch (System.ServiceModel.FaultException ex)
			{
				StatusReturn status = StatusReturn.Warning;

				return Json(new
				{
					status = status.ToString(),
					title = "Usuário",
					message = ex.Message
				});
			}
			catch (Exception ex)
			{
				StatusReturn status = StatusReturn.Error;

				return Json(new
				{
					status = status.ToString(),
					title = "Usuário",
					message = ex.Message
				});
			}
		}

		#endregion "Action Edit"

		#region "Action Delete"

		/// <summary>
		/// Metodo post para fazer a exclusao do registro no banco de dados
		/// </summary>
		/// <param name="Id"></param>
		/// <returns></returns>
		[HttpPost]
		public ActionResult Delete(int Id)
		{
			try
			{
				//Chamando a aplicacao para excluir o registro no banco de dados
				_userApplication.Delete(Id);

				StatusReturn status = StatusReturn.Success;

				return Json(new
				{
					status = status.ToString(),
					title = "Usuário",
					message = CrossCutting.Messages.DeleteSuccess
				});
			}
			catch (System.ServiceModel.FaultException ex)
			{
				StatusReturn status = StatusReturn.Warning;

				return Json(new
				{
					status = status.ToString(),
					title = "Usuário",
					message = ex.Message
				});
			}
			catch (Exception ex)
			{
				StatusReturn status = StatusReturn.Error;

				return Json(new
				{
					status = status.ToString(),
					title = "Usuário",
					message = ex.Message
				});
			}
		}

		#endregion "Action Delete"

		#region "Action Export"

		/// <summary>
		/// Metodo para exportar dados para PDF ou Excel conforme filtros da tela de User
		/// </summary>
		/// <param name="userViewModel"></param>
		/// <returns></returns>
		[HttpPost]
		public ActionResult Export(UserFilterViewModel userViewModel)
		{
			//Recuperando a lista do banco
			var users = _userApplication.Get(Mapper.Map<UserFilterViewModel, CORE.Domain.Entities.User>(userViewModel));

			//Cast entidade para viewmodel
			List<UserViewModel> userVmList = Mapper.Map<List<CORE.Domain.Entities.User>, List<UserViewModel>>(users);

			var typeExport = userViewModel.TYPE_EXPORT;

			// The match on TYPE_EXPORT is case-sensitive. "PDF" converts the rendered Export view,
			// "XLS" sends it as an attachment, and anything else, including null, renders it
			// inline.
			switch (typeExport)
			{
				case "PDF":

					byte[] pdfContent =
					PdfSharpConvert(RenderRazorViewToString("Export", userVmList));

					System.Web.Mvc.FileResult fileResult = new System.Web.Mvc.FileContentResult(pdfContent, "application/pdf")
					{
						FileDownloadName = "Export.pdf"
					};

					return fileResult;

				case "XLS":

					// The XLS file is the view's HTML served with an Excel content type and an
					// attachment header.
					Response.AddHeader("content-disposition", "attachment; filename=Export.xls");
					Response.ContentType = "application/ms-excel";

					return View(userVmList);

				default:
					return View(userVmList);
			}
		}

		#endregion "Action Export"
	}
}
