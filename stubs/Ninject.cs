// Substituto pequeno do Ninject, do Ninject.Web.Common e do resolvedor MVC do Ninject.MVC5, que nenhum registro serve:
// só os membros que App_Start/NinjectWebCommon.cs chama. Injeção pelo construtor de mais parâmetros; escopos transiente,
// por thread e por requisição; o MVC constrói os controllers pelo DependencyResolver ligado ao kernel.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject
{
    public interface IContext
    {
        IKernel Kernel { get; }
    }

    public interface IKernel : IDisposable
    {
        BindingBuilder<T> Bind<T>();
        object TryGet(Type service);
    }

    public class StandardKernel : IKernel, IContext
    {
        private readonly Dictionary<Type, Binding> bindings = new Dictionary<Type, Binding>();

        public IKernel Kernel { get { return this; } }

        public BindingBuilder<T> Bind<T>()
        {
            var binding = new Binding { Implementation = typeof(T) };
            // A second Bind for the same service replaces the first one here, whereas Ninject
            // keeps both bindings and then refuses to resolve the service as ambiguous.
            bindings[typeof(T)] = binding;
            return new BindingBuilder<T>(binding);
        }

        /// <summary>
        /// A instância do serviço: pela ligação feita com Bind, ou, para uma classe concreta sem ligação, ela mesma; null se não houver
        /// </summary>
        public object TryGet(Type service)
        {
            Binding binding;
            if (!bindings.TryGetValue(service, out binding))
            {
                if (service.IsAbstract || service.IsInterface || service.ContainsGenericParameters || service.IsValueType || service == typeof(string))
                    return null;
                binding = new Binding { Implementation = service };
            }
            return binding.Resolve(this);
        }

        internal object Create(Type type)
        {
            // Only the constructor with the most parameters is tried, whether or not its
            // parameters resolve and ignoring [Inject]. Ninject prefers an [Inject] constructor
            // and otherwise the one with the most resolvable parameters. No property or method
            // injection follows here.
            var constructor = type.GetConstructors().OrderByDescending(x => x.GetParameters().Length).First();
            var arguments = constructor.GetParameters().Select(x =>
            {
                var argument = TryGet(x.ParameterType);
                // A dependency that cannot be resolved throws InvalidOperationException here,
                // where Ninject throws ActivationException.
                if (argument == null)
                    throw new InvalidOperationException("Ninject: nenhuma ligação para " + x.ParameterType + " em " + type);
                return argument;
            }).ToArray();
            return constructor.Invoke(arguments);
        }

        public void Dispose()
        {
            bindings.Clear();
        }
    }

    public enum Scope { Transient, Thread, Request }

    public class Binding
    {
        [ThreadStatic]
        private static Dictionary<Binding, object> perThread;

        public Type Implementation { get; set; }
        public Func<IContext, object> Method { get; set; }
        public Scope Scope { get; set; }

        internal object Resolve(StandardKernel kernel)
        {
            var cache = Scope == Scope.Thread ? (perThread = perThread ?? new Dictionary<Binding, object>())
                : Scope == Scope.Request && HttpContext.Current != null ? Web.Common.OnePerRequestHttpModule.Instances(HttpContext.Current)
                : null;
            object instance;
            if (cache != null && cache.TryGetValue(this, out instance))
                return instance;
            instance = Method != null ? Method(kernel) : kernel.Create(Implementation);
            if (cache != null)
                cache[this] = instance;
            return instance;
        }
    }

    public class BindingBuilder<T>
    {
        private readonly Binding binding;

        public BindingBuilder(Binding binding)
        {
            this.binding = binding;
        }

        public BindingBuilder<T> To<TImplementation>() where TImplementation : T
        {
            binding.Implementation = typeof(TImplementation);
            return this;
        }

        public BindingBuilder<T> ToSelf()
        {
            return this;
        }

        public BindingBuilder<T> ToMethod(Func<IContext, T> method)
        {
            binding.Method = context => method(context);
            return this;
        }

        public BindingBuilder<T> InThreadScope()
        {
            binding.Scope = Scope.Thread;
            return this;
        }

        public BindingBuilder<T> InRequestScope()
        {
            binding.Scope = Scope.Request;
            return this;
        }
    }
}

namespace Ninject.Web.Common
{
    /// <summary>
    /// Guarda o kernel da aplicação e liga o MVC a ele
    /// </summary>
    public class Bootstrapper
    {
        private static IKernel kernel;

        public IKernel Kernel { get { return kernel; } }

        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernel = createKernelCallback();
            DependencyResolver.SetResolver(new NinjectDependencyResolver(kernel));
        }

        public void ShutDown()
        {
            if (kernel != null)
                kernel.Dispose();
            kernel = null;
        }
    }

    public class NinjectDependencyResolver : IDependencyResolver
    {
        private readonly IKernel kernel;

        public NinjectDependencyResolver(IKernel kernel)
        {
            this.kernel = kernel;
        }

        public object GetService(Type serviceType)
        {
            return kernel.TryGet(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            // At most one instance comes back, since this kernel keeps one binding per service;
            // Ninject's resolver returns an instance for every matching binding.
            var service = kernel.TryGet(serviceType);
            return service == null ? new object[0] : new[] { service };
        }
    }

    /// <summary>
    /// Instâncias de escopo de requisição: descartadas no fim da requisição
    /// </summary>
    public class OnePerRequestHttpModule : IHttpModule
    {
        internal static Dictionary<Binding, object> Instances(HttpContext context)
        {
            var instances = context.Items[typeof(OnePerRequestHttpModule)] as Dictionary<Binding, object>;
            if (instances == null)
                context.Items[typeof(OnePerRequestHttpModule)] = instances = new Dictionary<Binding, object>();
            return instances;
        }

        public void Init(HttpApplication application)
        {
            application.EndRequest += (sender, e) =>
            {
                foreach (var instance in Instances(((HttpApplication)sender).Context).Values.OfType<IDisposable>())
                    instance.Dispose();
            };
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Inicia, em cada HttpApplication, o módulo ligado a IHttpModule no kernel
    /// </summary>
    public class NinjectHttpModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            // Only the single IHttpModule binding is initialized, while Ninject initializes every
            // module bound to IHttpModule.
            var module = new Bootstrapper().Kernel.TryGet(typeof(IHttpModule)) as IHttpModule;
            if (module != null)
                module.Init(application);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// No Ninject injeta membros [Inject] da HttpApplication; a aplicação não tem nenhum, então não há o que fazer
    /// </summary>
    public class HttpApplicationInitializationHttpModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
        }

        public void Dispose()
        {
        }
    }
}
