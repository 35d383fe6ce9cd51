using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Torleren.EnvironmentManager.Tests
{
    internal static class TestSetup
    {
        /// <summary>
        /// The program's forms are created on the test runner's threads, which run no message loop:
        /// WinForms must not make itself their SynchronizationContext, or the runner's own
        /// continuations on that thread would never run.
        /// </summary>
        [ModuleInitializer]
        internal static void Initialise()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
