// Stand-in for the phone's platform: builds a component's elements from its XAML at run time, for
// Application.LoadComponent. Element types of the default namespace are System.Windows.Controls, a
// clr-namespace prefix names its own; an attribute is set where the element has that property, an event
// attribute is wired to the component's method of that name, {Binding Path} waits for DataContext, and
// {StaticResource ...}, attached properties and property elements that are not lists are left out.
using System.Collections;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace WindowsPhone
{
    internal static class XamlLoader
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        // "/Assembly;component/Path.xaml"
        public static void Load(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Build(component, Read(Assembly.Load(parts[0]), parts[1]), component);
        }

        public static XElement Read(Assembly assembly, string resourceName)
        {
            using var stream = assembly.GetManifestResourceStream(resourceName)
                ?? throw new InvalidOperationException($"{assembly.GetName().Name} holds no XAML at {resourceName}.");
            return XElement.Load(stream);
        }

        // Follows a property path such as "TaskName" from source; null where a step is null.
        public static object Evaluate(object source, string path)
        {
            foreach (var name in path.Split('.'))
                source = source?.GetType().GetProperty(name)?.GetValue(source);
            return source;
        }

        private static void Build(object target, XElement element, object component)
        {
            foreach (var attribute in element.Attributes())
            {
                var name = attribute.Name.LocalName;
                if (attribute.IsNamespaceDeclaration || name.Contains('.') || attribute.Value.StartsWith("{StaticResource"))
                    continue;
                if (attribute.Name.Namespace == X)
                {
                    if (name == "Name")
                        ((FrameworkElement)target).Name = attribute.Value;
                    continue;
                }
                var eventInfo = target.GetType().GetEvent(name);
                if (eventInfo != null)
                {
                    var handler = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        ?? throw new InvalidOperationException($"{component.GetType()} has no method {attribute.Value} for the event {name}.");
                    eventInfo.AddEventHandler(target, Delegate.CreateDelegate(eventInfo.EventHandlerType, component, handler));
                    continue;
                }
                var property = target.GetType().GetProperty(name);
                if (property == null || !property.CanWrite)
                    continue;
                if (attribute.Value.StartsWith("{Binding "))
                    ((FrameworkElement)target).Bindings.Add((property, attribute.Value[9..^1].Trim()));
                else if (property.PropertyType.IsAssignableFrom(typeof(string)))
                    property.SetValue(target, attribute.Value);
            }

            foreach (var childElement in element.Elements())
            {
                var name = childElement.Name.LocalName;
                if (name.Contains('.'))
                {
                    if (target.GetType().GetProperty(name[(name.IndexOf('.') + 1)..])?.GetValue(target) is IList list)
                        foreach (var item in childElement.Elements())
                            list.Add(Create(item, component));
                    continue;
                }
                var child = (FrameworkElement)Create(childElement, component);
                child.Parent = (FrameworkElement)target;
                if (target is Panel panel)
                    panel.Children.Add(child);
                else
                    ((ContentControl)target).Content = child;
            }
        }

        private static object Create(XElement element, object component)
        {
            var ns = element.Name.NamespaceName;
            var type = ns.StartsWith("clr-namespace:")
                ? Type.GetType(ClrTypeName(ns, element.Name.LocalName, component))
                : typeof(Panel).Assembly.GetType("System.Windows.Controls." + element.Name.LocalName);
            var created = Activator.CreateInstance(type ?? throw new InvalidOperationException($"No type is known for the element {element.Name}."));
            Build(created, element, component);
            return created;
        }

        // "clr-namespace:N;assembly=A" with the element Local gives "N.Local, A"; without an assembly, the component's.
        private static string ClrTypeName(string ns, string localName, object component)
        {
            var parts = ns.Substring("clr-namespace:".Length).Split(";assembly=");
            return $"{parts[0]}.{localName}, {(parts.Length > 1 ? parts[1] : component.GetType().Assembly.FullName)}";
        }
    }
}
