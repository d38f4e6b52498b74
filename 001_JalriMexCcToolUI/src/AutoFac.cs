using Autofac;
using System;
using System.Reflection;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// The tool's container: every form (Frm*) and BLL class of this assembly, as itself and as its
    /// interfaces, with its public properties of those types filled in.
    /// </summary>
    public class AutoFac
    {
        private static IContainer _container;

        public static void Init()
        {
            var builder = new ContainerBuilder();
            builder.RegisterAssemblyTypes(Assembly.GetExecutingAssembly()).Where(t => t.Name.StartsWith("Frm") || t.Name.EndsWith("BLL")).AsImplementedInterfaces().AsSelf().PropertiesAutowired();
            _container = builder.Build();
        }

        public static T Resolve<T>()
        {
            try
            {
                if (_container == null)
                {
                    Init();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("IOC实例化出错!" + ex.Message);
            }
            return _container.Resolve<T>();
        }
    }
}
