// Substituto pequeno do WebActivatorEx, que nenhum registro serve: os atributos de assembly que NinjectWebCommon usa e
// o que os executa. O ASP.NET chama ActivationManager.Run antes de Application_Start (PreApplicationStartMethod deste
// assembly); Run chama os métodos de início dos assemblies da aplicação e agenda os de encerramento para a descarga do domínio.
using System;
using System.Linq;
using System.Reflection;
using System.Web.Compilation;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class PreApplicationStartMethodAttribute : Attribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName)
        {
            Type = type;
            MethodName = methodName;
        }

        public Type Type { get; private set; }
        public string MethodName { get; private set; }

        public void InvokeMethod()
        {
            Type.GetMethod(MethodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ApplicationShutdownMethodAttribute : PreApplicationStartMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName)
        {
        }
    }

    public static class ActivationManager
    {
        public static void Run()
        {
            var attributes = BuildManager.GetReferencedAssemblies().Cast<Assembly>()
                .SelectMany(x => x.GetCustomAttributes(typeof(PreApplicationStartMethodAttribute), false).Cast<PreApplicationStartMethodAttribute>())
                .ToList();

            foreach (var start in attributes.Where(x => !(x is ApplicationShutdownMethodAttribute)))
                start.InvokeMethod();

            AppDomain.CurrentDomain.DomainUnload += (sender, e) =>
            {
                foreach (var shutdown in attributes.OfType<ApplicationShutdownMethodAttribute>())
                    shutdown.InvokeMethod();
            };
        }
    }
}
