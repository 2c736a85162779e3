/*
 * The static constructor hooks the resolve events and then loads an assembly named after this
 * one's simple name plus '&'. That load fails normally, so OnAssemblyResolve reads the embedded
 * resource of the same name and loads all but its first 97 bytes from memory. Resource lookups
 * that fail afterwards are answered from that assembly when it holds a resource with the requested
 * name.
 */
using System;
using System.Reflection;
using System.IO;

namespace Launcher
{
    internal class AssemblyResolver
    {
        private static readonly Assembly resourceAssembly;

        static AssemblyResolver()
        {
            // Both handlers must be registered before the Assembly.Load below, since that load
            // depends on OnAssemblyResolve.
            AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(AssemblyResolver.OnResourceResolve);
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);

            Assembly assembly = Assembly.GetExecutingAssembly();
            string text = GetResourceName(assembly);
            AssemblyResolver.resourceAssembly = Assembly.Load(text);
        }

        /// <summary>
        /// Empty on purpose: calling it forces the static constructor to run.
        /// </summary>
        internal static void EnsureInitialized()
        {
        }

        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string text = GetResourceName(assembly);
            if (args.Name == text)
            {
                Stream manifestResourceStream = assembly.GetManifestResourceStream(text);
                byte[] buffer = new byte[manifestResourceStream.Length - 97L];
                manifestResourceStream.Seek(97L, SeekOrigin.Begin);
                manifestResourceStream.Read(buffer, 0, buffer.Length);
                manifestResourceStream.Close();
                return Assembly.Load(buffer);
            }
            return null;
        }

        private static string GetResourceName(Assembly assembly)
        {
            string fullName = assembly.FullName;
            int num = fullName.IndexOf(',');
            if (num >= 0)
            {
                fullName = fullName.Substring(0, num);
            }
            return fullName + '&';
        }

        private static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
        {
            if (AssemblyResolver.resourceAssembly != null)
            {
                foreach (string name in AssemblyResolver.resourceAssembly.GetManifestResourceNames())
                {
                    if (name == args.Name)
                    {
                        return AssemblyResolver.resourceAssembly;
                    }
                }
                // Returns null when no resource name matches, so the runtime reports the resource
                // as not found.
                return null;
            }
            return AssemblyResolver.resourceAssembly;
        }
    }
}
