/*
 * Compiles one script source twice with ScriptCompiler and runs the named method on each result.
 * The first compile passes null as the path, and its CompiledAssembly is loaded into a ThemePark.
 * The second compile writes a .dll, and its AssemblyLocation is loaded into a Sandbox, which a
 * finally block always unloads. Both hosts are driven the same way: Load, then CreateInstance
 * under the key "script", then ExecuteInstance with that same key. The exit code is 2 for too few
 * arguments, 1 when either compile has errors, and 0 otherwise.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using ScriptEngine;

namespace ScriptEngineExample
{
    /// <summary>
    /// Compiles a C# script and runs one of its methods, first through ThemePark in this domain,
    /// then from a .dll inside a Sandbox.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: ScriptEngineExample <script.cs> <class> <method> [string arguments...]");
                return 2;
            }
            string script = File.ReadAllText(args[0]);
            string className = args[1];
            string method = args[2];
            // Every argument after the method name is passed on as a string. Five arguments give
            // two parameters, args[3] and args[4]. Exactly three arguments give an empty array.
            object[] parameters = new object[args.Length - 3];
            Array.Copy(args, 3, parameters, 0, parameters.Length);

            // The script may use what mscorlib and System hold.
            var references = ScriptCompiler.GetAssemblies(typeof(object), typeof(Uri));

            ScriptCompilerResult inMemory = ScriptCompiler.CompileCode(script, null, references, false);
            if (PrintErrors(inMemory.CompilerResults))
            {
                return 1;
            }
            ThemePark themePark = ThemePark.Create();
            themePark.Load(inMemory.CompilerResults.CompiledAssembly);
            themePark.CreateInstance("script", className);
            Console.WriteLine("ThemePark: " + themePark.ExecuteInstance("script", method, parameters));

            // The .dll is named after the class and placed in the application's base folder, so
            // class Greeter gives Greeter.dll there.
            string assemblyPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, className + ".dll");
            ScriptCompilerResult onDisk = ScriptCompiler.CompileCode(script, assemblyPath, references, false);
            if (PrintErrors(onDisk.CompilerResults))
            {
                return 1;
            }
            Sandbox sandbox = Sandbox.Create();
            try
            {
                sandbox.Load(onDisk.AssemblyLocation);
                sandbox.CreateInstance("script", className);
                Console.WriteLine("Sandbox: " + sandbox.ExecuteInstance("script", method, parameters));
            }
            finally
            {
                Sandbox.Unload(sandbox);
            }
            return 0;
        }

        /// <summary>
        /// Prints only the entries that are not warnings and returns HasErrors. Warnings alone are
        /// therefore neither printed nor able to stop the run.
        /// </summary>
        static bool PrintErrors(CompilerResults results)
        {
            foreach (CompilerError error in results.Errors)
            {
                if (!error.IsWarning)
                {
                    Console.WriteLine(error.ToString());
                }
            }
            return results.Errors.HasErrors;
        }
    }
}
