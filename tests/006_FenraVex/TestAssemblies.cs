using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;

namespace FenraVex.Tests
{
    /// <summary>Writes small class libraries for the loader tests (no compiler needed).</summary>
    internal static class TestAssemblies
    {
        /// <summary>A library with one public class; with <paramref name="readsOtherProcesses"/> it also declares a P/Invoke to ReadProcessMemory;
        /// with <paramref name="unverifiable"/> it carries the unverifiable-code mark; <paramref name="publicKey"/> is put in it unsigned.</summary>
        public static string Write(string folder, string name, bool readsOtherProcesses = false, bool unverifiable = false, byte[] publicKey = null)
        {
            var assemblyName = new AssemblyName(name);
            assemblyName.SetPublicKey(publicKey);
            var builder = new PersistedAssemblyBuilder(assemblyName, typeof(object).Assembly);
            if (unverifiable)
                builder.SetCustomAttribute(new CustomAttributeBuilder(typeof(System.Security.UnverifiableCodeAttribute).GetConstructor(Type.EmptyTypes), Array.Empty<object>()));
            ModuleBuilder module = builder.DefineDynamicModule(name);
            TypeBuilder type = module.DefineType(name + ".Marker", TypeAttributes.Public | TypeAttributes.Class);
            if (readsOtherProcesses)
            {
                type.DefinePInvokeMethod("ReadProcessMemory", "kernel32.dll",
                    MethodAttributes.Public | MethodAttributes.Static | MethodAttributes.PinvokeImpl,
                    CallingConventions.Standard, typeof(bool),
                    new[] { typeof(IntPtr), typeof(IntPtr), typeof(byte[]), typeof(int), typeof(IntPtr) },
                    CallingConvention.Winapi, CharSet.Auto);
            }

            type.CreateType();
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name + ".dll");
            using (var stream = File.Create(path))
                builder.Save(stream);
            return path;
        }
    }
}
