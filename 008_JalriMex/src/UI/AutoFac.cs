/*
 * Builds one Autofac container on first use and hands out instances from it. Resolve calls Init
 * itself when needed, so callers never call Init first. Interface-typed properties on the
 * registered forms and BLL/DAL classes are filled by property injection.
 */
using Autofac;
using JalriMex.UI.Properties;
using System;
using System.Reflection;

namespace JalriMex.UI
{
    public class AutoFac
    {
        private static IContainer _container;

        public static void Init()
        {
            var builder = new ContainerBuilder();
            // Types are picked by name only: a type in this assembly is registered when its name
            // starts with "Frm" or ends with "BLL" or "DAL".
            builder.RegisterAssemblyTypes(Assembly.GetExecutingAssembly()).Where(t => t.Name.StartsWith("Frm") || t.Name.EndsWith("BLL") || t.Name.EndsWith("DAL")).AsImplementedInterfaces().AsSelf().PropertiesAutowired();
            // MiddleDAL is an IBaseDAL too: the main database's DAL is registered last, so it wins.
            builder.RegisterType<DAL.BaseDAL>().As<IDAL.IBaseDAL>();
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
