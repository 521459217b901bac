/*
 * Compiles a small Calculator class with ScriptCompiler and runs it two ways: in ThemePark from
 * the in-memory assembly, and in Sandbox from a compiled dll. Both are called by instance key,
 * method name and arguments, and a lookup that fails returns null instead of throwing. Only one
 * CreateSingle sandbox may exist until it is unloaded. The tests also cover compile errors, which
 * leave no dll, and debug output, which writes the source beside the dll.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ScriptEngine;
using Xunit;

namespace NORRANIA.Tests
{
    public class ScriptEngineTests
    {
        const string Script = @"
public class Calculator
{
    public int Add(int a, int b) { return a + b; }
    public string Name() { return ""calc""; }
}";

        /// <summary>
        /// Built once and shared by every compile in the class.
        /// </summary>
        static readonly List<string> References = ScriptCompiler.GetAssemblies(typeof(object));

        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "scriptengine-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Compiles to a dll in a new folder, fails on any error, loads the file and creates the
        /// instance under key "calc". Callers must call Unload, which is why they wrap their use in
        /// finally.
        /// </summary>
        static Sandbox LoadedSandbox(bool single = false)
        {
            string dll = Path.Combine(NewFolder(), "Calculator.dll");
            // The last argument turns off debug information, so no source file is written.
            ScriptCompilerResult result = ScriptCompiler.CompileCode(Script, dll, References, false);
            Assert.False(result.CompilerResults.Errors.HasErrors);
            Sandbox sandbox = single ? Sandbox.CreateSingle() : Sandbox.Create();
            sandbox.Load(result.AssemblyLocation);
            sandbox.CreateInstance("calc", "Calculator");
            return sandbox;
        }

        [Fact]
        public void ThemeParkRunsAScriptCompiledInMemory()
        {
            // A null output path compiles in memory, so the assembly is handed to the park
            // directly.
            ScriptCompilerResult result = ScriptCompiler.CompileCode(Script, null, References, false);
            Assert.False(result.CompilerResults.Errors.HasErrors);

            ThemePark park = ThemePark.Create();
            park.Load(result.CompilerResults.CompiledAssembly);
            park.CreateInstance("calc", "Calculator");

            // The method result comes back boxed. An unknown key or an unknown method gives null.
            Assert.Equal(5, park.ExecuteInstance("calc", "Add", 2, 3));
            Assert.Null(park.ExecuteInstance("other", "Add", 2, 3));
            Assert.Null(park.ExecuteInstance("calc", "Missing"));
        }

        [Fact]
        public void SandboxRunsAScriptFromADll()
        {
            Sandbox sandbox = LoadedSandbox();
            try
            {
                Assert.Equal(5, sandbox.ExecuteInstance("calc", "Add", 2, 3));
                Assert.Equal("calc", sandbox.ExecuteInstance("calc", "Name"));
            }
            finally
            {
                Sandbox.Unload(sandbox);
            }
        }

        [Fact]
        public void SandboxFindsOnlyKnownKeysAndExactSignatures()
        {
            Sandbox sandbox = LoadedSandbox();
            try
            {
                Assert.Null(sandbox.ExecuteInstance("other", "Add", 2, 3));
                Assert.Null(sandbox.ExecuteInstance("calc", "Missing"));

                Assert.True(sandbox.InstanceContainsMethod("calc", "Add", 2, 3));
                // Arguments are matched by their runtime types. Two longs do not match the (int,
                // int) signature, and neither does a single int.
                Assert.False(sandbox.InstanceContainsMethod("calc", "Add", 2L, 3L));
                Assert.False(sandbox.InstanceContainsMethod("calc", "Add", 2));
                Assert.Null(sandbox.ExecuteInstance("calc", "Add", 2L, 3L));

                Assert.True(sandbox.ContainsInstance("calc"));
                sandbox.RemoveInstance("calc");
                Assert.False(sandbox.ContainsInstance("calc"));
                // After RemoveInstance the key no longer exists, so calls through it give null.
                Assert.Null(sandbox.ExecuteInstance("calc", "Name"));
            }
            finally
            {
                Sandbox.Unload(sandbox);
            }
        }

        [Fact]
        public void CreateSingleThrowsUntilUnloaded()
        {
            Sandbox first = LoadedSandbox(true);
            // While one single sandbox is loaded, another CreateSingle throws. After Unload it
            // succeeds.
            Assert.Throws<Exception>(() => Sandbox.CreateSingle());
            Sandbox.Unload(first);

            Sandbox second = Sandbox.CreateSingle();
            Sandbox.Unload(second);
        }

        [Fact]
        public void CompileErrorsComeBackWithoutAnAssembly()
        {
            string dll = Path.Combine(NewFolder(), "Broken.dll");
            ScriptCompilerResult result = ScriptCompiler.CompileCode("public class Broken { int x = ; }", dll, References, false);

            Assert.True(result.CompilerResults.Errors.HasErrors);
            // A failed compile writes no dll to the output path.
            Assert.False(File.Exists(dll));
        }

        [Fact]
        public void DebugInformationWritesTheSourceBesideTheDll()
        {
            string dll = Path.Combine(NewFolder(), "Calculator.dll");
            ScriptCompilerResult result = ScriptCompiler.CompileCode(Script, dll, References, true);

            string source = Path.ChangeExtension(dll, ".cs");
            Assert.Equal(new[] { source }, result.DebugFiles);
            Assert.Equal(Script, File.ReadAllText(source));
            Assert.False(result.CompilerResults.Errors.HasErrors);
            Assert.True(File.Exists(dll));
        }
    }
}
