using System;
using System.IO;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Microsoft.CSharp;

namespace ScriptEngine
{
    public class ScriptCompilerResult
    {
        /// <summary>
        /// Null or empty when the assembly was compiled in memory.
        /// </summary>
        public string AssemblyLocation = "";
        /// <summary>
        /// Null unless a .cs file was written for debugging.
        /// </summary>
        public string[] DebugFiles;
        public CompilerResults CompilerResults;

        public ScriptCompilerResult(string assemblyLocation, string[] debugFiles, CompilerResults compilerResults)
        {
            this.AssemblyLocation = assemblyLocation;
            this.DebugFiles = debugFiles;
            this.CompilerResults = compilerResults;
        }
    }

    public static class ScriptCompiler
    {
        /// <summary>
        /// Obtiene un ensemblado listo para buscar en su dirección la location para pasarle como referencia al compilador
        /// </summary>
        public static List<string> GetAssemblies(params Type[] types)
        {
            var assemblyLocations = new List<string>();
            if (types != null)
            {
                var addedAssemblies = new HashSet<System.Reflection.Assembly>();

                for (int i = 0; i < types.Length; i++)
                {
                    // añadir sin repetir
                    var assembly = System.Reflection.Assembly.GetAssembly(types[i]);
                    // Deduplicates because several types often live in the same assembly, such as
                    // System.String and System.Int32.
                    if (!addedAssemblies.Contains(assembly))
                    {
                        addedAssemblies.Add(assembly);
                        assemblyLocations.Add(assembly.Location);
                    }
                }
                // limpiar
                addedAssemblies.Clear();
                addedAssemblies = null;
            }
            return assemblyLocations;
        }

        /// <summary>
        /// Genera el ensemblado en memoria del programa, existiendo la posibilidad de generar adicionalmente un archivo .cs y su .pdb
        /// para debuggear
        /// </summary>
        public static ScriptCompilerResult CompileCode(string script, string outputAssemblyPath, List<string> referencedAssemblies, bool generateDebugInformation)
        {
            // quizas para las optimizaciones utilizar v4.0, no habria problema... est en la misma version que los assemblys básicos
            var csc = new Dictionary<string, string>() { { "CompilerVersion", "v4.0" } };
            
            // Asks for the v4.0 compiler, so the script may use C# language features up to that
            // toolset.
            CSharpCodeProvider provider = new CSharpCodeProvider(csc);

            // generar en memoria?
            bool generateInMemory = string.IsNullOrEmpty(outputAssemblyPath);

            CompilerParameters parameters = new CompilerParameters();

            // utilizar gemenerar en memoria
            parameters.GenerateInMemory = generateInMemory;

            // como falsa - al generar una dll no tiene el mismo comportamiento, anda lento,
            // no reconoce la clase de allí.... 
            // de todas formas ya tenía apagada esto, quizas sirva si funciona como plugin
            parameters.GenerateExecutable = false;

            string scriptCsFileLocation = null;

            if (!generateInMemory)
            {
                // debugear???
                if (generateDebugInformation)
                {
                    // The source file is placed beside the output, e.g. out/Script.dll becomes
                    // out/Script.cs, and overwrites any existing file of that name.
                    scriptCsFileLocation = outputAssemblyPath;
                    scriptCsFileLocation = Path.ChangeExtension(scriptCsFileLocation, ".cs");

                    // generar el programa separado
                    File.WriteAllText(scriptCsFileLocation, script);

                    // Compiling from the written file lets the .pdb point at a real source path a
                    // debugger can open.
                    parameters.IncludeDebugInformation = true; 
                }
                else
                {
                    // Optimization only applies to file output without debugging; in-memory builds
                    // get no options.
                    parameters.CompilerOptions = "/optimize";
                }
                // salida si se guarda
                parameters.OutputAssembly = outputAssemblyPath;
            }

            if (referencedAssemblies != null)
            {
                for (int i = 0; i < referencedAssemblies.Count; i++)
                {
                    parameters.ReferencedAssemblies.Add(referencedAssemblies[i]);
                }
            }

            // obtener el compilador y sus resultados
            CompilerResults results = null;
            // True only when a path was given and debug output was requested, because only then
            // was the source file written.
            if (generateDebugInformation && !string.IsNullOrEmpty(scriptCsFileLocation))
            {
                results = provider.CompileAssemblyFromFile(parameters, scriptCsFileLocation);
                return new ScriptCompilerResult(outputAssemblyPath, new string[] { scriptCsFileLocation }, results);
            }
            else
            {
                // Compile errors do not throw; they are reported in CompilerResults.Errors, so
                // callers must check them.
                results = provider.CompileAssemblyFromSource(parameters, script);
                return new ScriptCompilerResult(outputAssemblyPath, null, results);
            }
        }
    }
}
