/*
 * Warms up code before its first use. Precompile JIT-compiles every declared method of each type
 * in the named assemblies through RuntimeHelpers.PrepareMethod, with each call wrapped in
 * Tryer.Try. PrecompileDevExpress finds DevExpress types that the executing assembly uses as a
 * base type, property type or field type. It creates and disposes one instance of each, so their
 * construction code runs early. Failures in constructing or disposing an instance are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using IxdaTor.Util;
namespace IxdaTor.WinForms {
  public static class Precompiler {
    public static void Precompile(IEnumerable<string> assemblyNames) {
      if (assemblyNames == null) {
        throw new ArgumentNullException("assemblyNames");
      }
      List<Type> types = new List<Type>();
      foreach (var name in assemblyNames) {
        // Loading is not wrapped, so an assembly name that cannot be loaded ends the whole method
        // with an exception.
        types.AddRange(Assembly.Load(name).GetTypes());
      }
      // DeclaredOnly keeps inherited methods from being prepared again for each derived type.
      // Static and instance methods of any visibility are included. GetMethods does not return
      // constructors.
      BindingFlags flags
          = BindingFlags.DeclaredOnly
          | BindingFlags.Instance
          | BindingFlags.Static
          | BindingFlags.Public
          | BindingFlags.NonPublic;
      // Open generic types are skipped because their methods cannot be prepared without concrete
      // type arguments.
      foreach (Type type in types.Where(o => !o.ContainsGenericParameters)) {
        foreach (MethodInfo method in type.GetMethods(flags)) {
          Tryer.Try(() => RuntimeHelpers.PrepareMethod(method.MethodHandle));
        }
      }
    }
    public static void PrecompileDevExpress() {
      foreach (Type type in GetCreatableDevExpressTypes()) {
        try {
          // IsCreatableDevExpressType guarantees a public parameterless constructor. The instance
          // is disposed at once, and failures are swallowed for each type separately.
          object component = Activator.CreateInstance(type);
          if (component is IDisposable) {
            (component as IDisposable).Dispose();
          }
        } catch {  // ignore
        }
      }
    }
    private static IEnumerable<Type> GetCreatableDevExpressTypes() {
      List<Type> result = new List<Type>();
      const BindingFlags DeveloperExpressFormsBindingFlags
          = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
      // GetExecutingAssembly is the assembly holding Precompiler, not the caller's assembly.
      foreach (Type type in Assembly.GetExecutingAssembly().GetTypes()) {
        // base
        if (IsCreatableDevExpressType(type.BaseType)) {
          result.Add(type.BaseType);
        }
        // property
        foreach (PropertyInfo property in type.GetProperties(DeveloperExpressFormsBindingFlags)) {
          if (IsCreatableDevExpressType(property.PropertyType)) {
            result.Add(property.PropertyType);
          }
        }
        // field
        foreach (FieldInfo field in type.GetFields(DeveloperExpressFormsBindingFlags)) {
          if (IsCreatableDevExpressType(field.FieldType)) {
            result.Add(field.FieldType);
          }
        }
      }
      // Distinct removes the repeats that arise when several members share a type.
      return result.Distinct();
    }
    private static bool IsCreatableDevExpressType(Type type) {
      // A type matches when its full name contains "DevExpress" in any case, it is not abstract,
      // and it has a public parameterless constructor, since GetConstructor with EmptyTypes
      // searches public constructors only.
      return type != null
          && type.FullName != null
          && type.FullName.ContainsIgnoreCase("DevExpress")
          && !type.IsAbstract
          && type.GetConstructor(Type.EmptyTypes) != null;
    }
  }
}
