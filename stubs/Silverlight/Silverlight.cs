// Plain stand-in for the Silverlight plug-in and its System.Windows library: runs the UI queue, loads XAML, draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows {
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);
    public class StartupEventArgs : EventArgs { }
    public class RoutedEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs(Exception exceptionObject) : EventArgs {
        public Exception ExceptionObject { get; } = exceptionObject;
        public bool Handled { get; set; }
    }

    public class Deployment {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class FrameworkElement {
        internal readonly Dictionary<string, object> names = new Dictionary<string, object>();
        public event EventHandler<RoutedEventArgs> Loaded;
        public object FindName(string name) => names.GetValueOrDefault(name);
        internal void RaiseLoaded() => Loaded?.Invoke(this, new RoutedEventArgs());
    }

    public class Application {
        public event StartupEventHandler Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        public FrameworkElement RootVisual { get; set; }

        // The plug-in's part: start, load the root visual, run the UI queue, exit.
        public void Run() {
            Dispatcher dispatcher = Deployment.Current.Dispatcher;
            dispatcher.BeginInvoke(() => Startup?.Invoke(this, new StartupEventArgs()));
            dispatcher.BeginInvoke(() => RootVisual.RaiseLoaded());
            while (dispatcher.queue.TryDequeue(out Action call)) {
                try {
                    call();
                }
                catch (Exception exception) {
                    var e = new ApplicationUnhandledExceptionEventArgs(exception);
                    UnhandledException?.Invoke(this, e);
                    if (!e.Handled)
                        throw;
                }
            }
            Exit?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only Name and event attributes are applied and property elements are skipped, so any
        /// other value set in the XAML stays at its default here, whereas Silverlight's loader sets
        /// every property the markup gives.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator) {
            string[] path = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using var stream = Assembly.Load(path[0]).GetManifestResourceStream(path[1]);
            Build(component, component, XElement.Load(stream));
        }

        static void Build(object component, object element, XElement xaml) {
            foreach (XAttribute attribute in xaml.Attributes()) {
                if (attribute.Name.LocalName == "Name")
                    ((FrameworkElement)component).names[attribute.Value] = element;
                else if (attribute.Name.Namespace == XNamespace.None && element.GetType().GetEvent(attribute.Name.LocalName) is EventInfo e)
                    e.AddEventHandler(element, Delegate.CreateDelegate(e.EventHandlerType, component, attribute.Value));
            }
            foreach (XElement childXaml in xaml.Elements().Where(x => !x.Name.LocalName.Contains('.'))) {
                string ns = childXaml.Name.NamespaceName;
                Type type = ns.StartsWith("clr-namespace:")
                    ? Assembly.Load(ns.Split("assembly=")[1]).GetType(ns.Split(':', ';')[1] + "." + childXaml.Name.LocalName)
                    : typeof(Grid).Assembly.GetType("System.Windows.Controls." + childXaml.Name.LocalName);
                var child = (FrameworkElement)Activator.CreateInstance(type);
                if (element is Grid grid)
                    grid.Children.Add(child);
                else
                    ((UserControl)element).Content = child;
                Build(component, child, childXaml);
            }
        }
    }
}

namespace System.Windows.Threading {
    public class Dispatcher {
        internal readonly Queue<Action> queue = new Queue<Action>();
        /// <summary>
        /// Nothing runs until Application.Run drains the queue, and no DispatcherOperation is
        /// returned, unlike Silverlight, whose BeginInvoke returns one and runs the call from the
        /// UI thread's message loop.
        /// </summary>
        public void BeginInvoke(Action a) => queue.Enqueue(a);
    }
}

namespace System.Windows.Controls {
    public class UserControl : FrameworkElement {
        public FrameworkElement Content { get; set; }
    }

    public class Grid : FrameworkElement {
        public List<FrameworkElement> Children { get; } = new List<FrameworkElement>();
    }
}

namespace System.Windows.Browser {
    public static class HtmlPage {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    // The hosting page is a plain stand-in: the script goes to standard error, its console here.
    public class HtmlWindow {
        public object Eval(string code) {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}
