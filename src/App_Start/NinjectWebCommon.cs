/*
 * Sets up the Ninject container for the web app. WebActivatorEx calls Start before the application
 * starts, which registers two HTTP modules and builds the kernel through CreateKernel. It calls
 * Stop at shutdown to dispose that kernel. Services, application classes and repositories resolve
 * as new instances per request for them, except FormService, which is kept per thread, and DBCore,
 * which is shared within one HTTP request.
 */
using CORE.Domain.Interfaces.Repositories;
using CORE.Domain.Interfaces.Services;
using CORE.Domain.Service;
using CORE.Infrastructure;
using CORE.Infrastructure.Repositories;
using CORE.BackOffice.UI.App_Start;
using Microsoft.Web.Infrastructure.DynamicModuleHelper;
using Ninject;
using Ninject.Web.Common;
using System;
using System.Web;
using CORE.Application.Interfaces;
using CORE.Application.Services;

[assembly: WebActivatorEx.PreApplicationStartMethod(typeof(NinjectWebCommon), "Start")]
[assembly: WebActivatorEx.ApplicationShutdownMethod(typeof(NinjectWebCommon), "Stop")]

namespace CORE.BackOffice.UI.App_Start
{
    public static class NinjectWebCommon
    {
        private static readonly Bootstrapper bootstrapper = new Bootstrapper();

        /// <summary>
        /// Starts the application
        /// </summary>
        public static void Start()
        {
            // This module ends each request's scope, which is what releases the InRequestScope
            // DBCore instance after the request.
            DynamicModuleUtility.RegisterModule(typeof(OnePerRequestHttpModule));
            DynamicModuleUtility.RegisterModule(typeof(NinjectHttpModule));
            // Initialize calls CreateKernel once and keeps the resulting kernel for the
            // application's lifetime.
            bootstrapper.Initialize(CreateKernel);
        }

        /// <summary>
        /// Stops the application.
        /// </summary>
        public static void Stop()
        {
            // Disposes the kernel built in Start, along with any instances it still tracks.
            bootstrapper.ShutDown();
        }

        /// <summary>
        /// Creates the kernel that will manage your application.
        /// </summary>
        /// <returns>The created kernel.</returns>
        private static IKernel CreateKernel()
        {
            var kernel = new StandardKernel();

            try
            {
                // Lets classes ask for the kernel lazily; each call reads the kernel that
                // Bootstrapper holds rather than building a new one.
                kernel.Bind<Func<IKernel>>().ToMethod(ctx => () => new Bootstrapper().Kernel);
                kernel.Bind<IHttpModule>().To<HttpApplicationInitializationHttpModule>();
                RegisterServices(kernel);
                return kernel;
            }
            catch
            {
                // A failing binding would otherwise leave a half-built kernel undisposed;
                // rethrowing makes application startup fail visibly.
                kernel.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Load your modules or register your services here!
        /// </summary>
        /// <param name="kernel">The kernel.</param>
        private static void RegisterServices(IKernel kernel)
        {

            // Bindings without a scope are transient, so every resolution creates a fresh
            // instance.
            kernel.Bind<IUserApplication>().To<UserApplication>();
            kernel.Bind<IFuncionarioApplication>().To<FuncionarioApplication>();
            kernel.Bind<IFormApplication>().To<FormApplication>();
            kernel.Bind<IProfileApplication>().To<ProfileApplication>();
            kernel.Bind<IProfileXFormApplication>().To<ComputerProductApplication>();
            kernel.Bind<IConfigurationApplication>().To<ConfigurationApplication>();
            kernel.Bind<IDocumentoApplication>().To<DocumentoApplication>();
            kernel.Bind<IMapApplication>().To<MapApplication>();

            kernel.Bind<IUserService>().To<UserService>();
            kernel.Bind<IFuncionarioService>().To<FuncionarioService>();
            // One FormService per thread, reused by any request that runs on the same pooled
            // thread, unlike the per-resolution bindings around it.
            kernel.Bind<IFormService>().To<FormService>().InThreadScope();
            kernel.Bind<IProfileService>().To<ProfileService>();
            kernel.Bind<IProfileXFormService>().To<ProfileXFormService>();
            kernel.Bind<IConfigurationService>().To<ConfigurationService>();
            kernel.Bind<IDocumentoService>().To<DocumentoService>();

            // ACESSO A DADOS
            kernel.Bind<IUserRepository>().To<UserRepository>();
            kernel.Bind<IFuncionarioRepository>().To<FuncionarioRepository>();
            kernel.Bind<IFormRepository>().To<FormRepository>();
            kernel.Bind<IProfileRepository>().To<ProfileRepository>();
            kernel.Bind<IProfileXFormRepository>().To<ProfileXFormRepository>();
            kernel.Bind<IConfigurationRepository>().To<ConfigurationRepository>();
            kernel.Bind<IDocumentoRepository>().To<DocumentoRepository>();

            // One DBCore per HTTP request, so every repository resolved during that request shares
            // the same instance.
            kernel.Bind<DBCore>().ToSelf().InRequestScope();
        }
    }
}
