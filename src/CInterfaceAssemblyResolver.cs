using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Reflection;

namespace c
{
    /// <summary>
    /// Provide the mechanism to redirect the loading of the NationalInstruments.LabVIEW dll
    /// to the version next to the source that contstructs the class (typically in the building directory).
    /// </summary>
    sealed class CInterfaceAssemblyResolver
    {
        private static string m_path;
        private static AssemblyName m_assemblyName;
        /// <summary>
        /// The setter takes a folder and appends the file name; the getter returns the full file
        /// path.
        /// </summary>
        public static string Path { set { m_path = value + @"\NationalInstruments.LabVIEW90.dll"; } get { return m_path; } }

        public static Assembly Resolver(object _, ResolveEventArgs args)
        {
            Assembly rv = null;
            try 
            {
                var assyName = args.Name;
                if (!string.IsNullOrEmpty(assyName))
                {
                    assyName = assyName.Trim();
                    // Case-insensitive prefix test, so any version, culture or key token of this
                    // library name is answered from the same file.
                    if (assyName.ToLower().StartsWith("nationalinstruments.labview90"))
                        rv = Assembly.LoadFrom(m_path);
                }
            } 
            catch (Exception) { rv = null; }
            return rv;
        }
    }
}
