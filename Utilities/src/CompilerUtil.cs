/*
 * Compiles C# source text into an in-memory assembly and returns a new instance of the named class
 * from it. If compilation fails, the source and every compiler error are logged together and
 * thrown as one ArgumentException.
 */
using System.CodeDom.Compiler;
using System;
using log4net;
using System.Text;

namespace Utilities
{
    public class CompilerUtil
    {
        private static ILog logger = LogManager.GetLogger(typeof(CompilerUtil));

        public static object CompileClassAndCreateInstance(string classname, string source, params string[] referencedAssemblies)
        {
            CodeDomProvider provider = CodeDomProvider.CreateProvider("CSharp");

            CompilerParameters parameters = new CompilerParameters();
            parameters.GenerateExecutable = false;
            // The assembly is compiled in memory, not written to disk, so the CompiledAssembly
            // read below is already loaded.
            parameters.GenerateInMemory = true;
            parameters.ReferencedAssemblies.AddRange(referencedAssemblies);

            CompilerResults results = provider.CompileAssemblyFromSource(parameters, source);

            // Check for failure
            if (results.Errors.HasErrors)
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine();
                builder.AppendLine(source);
                foreach (CompilerError err in results.Errors)
                {
                    builder.AppendLine(err.ToString());
                }
                logger.Error(builder.ToString());
                throw new ArgumentException("Fehler in Formelausdruck", builder.ToString());
            }

            // Assembly.CreateInstance needs the namespace-qualified class name and a public
            // parameterless constructor, and returns null when no type of that name exists.
            return results.CompiledAssembly.CreateInstance(classname);
        }
    }
}
