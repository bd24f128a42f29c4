/*
 * Registers with Autofac the types whose names end in ViewModel. For each exported concrete
 * ViewModel that has a matching exported View class, it also registers the View as ReactiveUI's
 * IViewFor of that ViewModel.
 */
using System.Linq;
using System.Reflection;
using Autofac;
using ReactiveUI;

namespace YandexPay.Sdk.Extensions
{
    public static class ContainerBuilderExtensions
    {
        public static void RegisterAssemblyScreens(this ContainerBuilder builder, Assembly assembly)
        {
            builder.RegisterAssemblyTypes(assembly).Where(type => type.Name.EndsWith("ViewModel"));
            var viewModelTypes = assembly.GetExportedTypes().Where(type => type.Name.EndsWith("ViewModel") && !type.IsAbstract && !type.IsInterface);
            var viewTypes = assembly.GetExportedTypes().Where(type => type.Name.EndsWith("View") && !type.IsAbstract && !type.IsInterface);

            // Pairs are matched by name: Replace turns OrderViewModel into OrderView, and a
            // ViewModel with no View of that name gets no IViewFor registration.
            var screens = viewModelTypes.Join(viewTypes, vm => vm.Name.Replace("ViewModel", "View"), v => v.Name,
                (vm, v) => new { ViewModelType = vm, ViewType = v });

            foreach (var screen in screens)
            {
                var viewForType = typeof(IViewFor<>).MakeGenericType(screen.ViewModelType);
                builder.RegisterType(screen.ViewType).As(viewForType);
            }
        }
    }
}
