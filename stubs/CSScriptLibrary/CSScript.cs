// Stand-in for CS-Script's CSScriptLibrary (not served by any registry): compiles a C# script file in memory with
// the framework's CodeDom C# compiler (Microsoft.CSharp.CSharpCodeProvider; under Mono it runs mcs), referencing the
// assemblies loaded in the application domain and those named through ReferenceAssembly, and returns an instance
// of the script's first public class.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.CSharp;

namespace CSScriptLibrary
{
    public enum EvaluatorEngine
    {
        Roslyn,
        Mono,
        CodeDom
    }

    public class EvaluatorConfig
    {
        public EvaluatorEngine Engine { get; set; } = EvaluatorEngine.CodeDom;
    }

    public interface IEvaluator
    {
        IEvaluator ReferenceAssembly(string assembly);

        dynamic LoadFile(string scriptFile, params object[] args);
    }

    public static class CSScript
    {
        public static EvaluatorConfig EvaluatorConfig { get; } = new EvaluatorConfig();

        /// <summary>A new evaluator of the configured engine; only CodeDom is available here.</summary>
        public static IEvaluator Evaluator
        {
            get
            {
                // Only the CodeDom engine works in this stub: asking for Roslyn or Mono throws
                // NotSupportedException, while CS-Script builds evaluators for those engines as
                // well.
                if (EvaluatorConfig.Engine != EvaluatorEngine.CodeDom)
                    throw new NotSupportedException($"The {EvaluatorConfig.Engine} evaluator is not available; use {EvaluatorEngine.CodeDom}.");
                return new CodeDomEvaluator();
            }
        }
    }

    public class CompilerException : ApplicationException
    {
        public CompilerException(string message) : base(message) { }
    }

    internal class CodeDomEvaluator : IEvaluator
    {
        private readonly List<string> references = new List<string>();

        public IEvaluator ReferenceAssembly(string assembly)
        {
            if (!references.Contains(assembly, StringComparer.OrdinalIgnoreCase))
                references.Add(assembly);
            return this;
        }

        public dynamic LoadFile(string scriptFile, params object[] args)
        {
            var parameters = new CompilerParameters { GenerateInMemory = true, GenerateExecutable = false, IncludeDebugInformation = false };
            var domainAssemblies = AppDomain.CurrentDomain.GetAssemblies()
                .Where(o => !o.IsDynamic && !string.IsNullOrEmpty(o.Location))
                .Select(o => o.Location);
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var path in new[] { "System.dll", "System.Core.dll", "Microsoft.CSharp.dll", "System.Data.dll", "System.Xml.dll", "System.Drawing.dll" }
                     .Concat(domainAssemblies).Concat(references))
            {
                if (names.Add(Path.GetFileName(path)))
                    parameters.ReferencedAssemblies.Add(path);
            }

            CompilerResults results;
            using (var provider = new CSharpCodeProvider())
                results = provider.CompileAssemblyFromFile(parameters, scriptFile);
            var errors = results.Errors.Cast<CompilerError>().Where(o => !o.IsWarning).ToList();
            if (errors.Any())
                throw new CompilerException(string.Join(Environment.NewLine, errors.Select(o => $"{o.FileName}({o.Line},{o.Column}): error {o.ErrorNumber}: {o.ErrorText}")));

            var type = results.CompiledAssembly.GetTypes().FirstOrDefault(o => o.IsClass && o.IsPublic && !o.IsAbstract)
                       ?? throw new CompilerException($"{scriptFile} holds no public class.");
            return Activator.CreateInstance(type, args);
        }
    }
}
