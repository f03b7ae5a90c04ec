/*
 * Registers two lookups with the WinRT ComWrappers support so that List and ReadOnlyCollection of
 * ISensorData can cross into WinRT as bindable vectors. The module-initializer attribute runs the
 * registration when the module loads, before its types are used. One lookup supplies the COM
 * interface vtables to expose; the other supplies the runtime class name reported for the same two
 * types.
 */
namespace WinRT.Sytavan_Edu_RepositoryGenericHelpers
{
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0055:Fix formatting", Justification = "Generated code.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Match generated interop type name.")]
    internal static class GlobalVtableLookup
    {
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        internal static void InitializeGlobalVtableLookup()
        {
            ComWrappersSupport.RegisterTypeComInterfaceEntriesLookup(LookupVtableEntries);
            ComWrappersSupport.RegisterTypeRuntimeClassNameLookup(LookupRuntimeClassName);
        }

        private static global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] LookupVtableEntries(global::System.Type type)
        {
            // Matching is by exact type-name string, with generic arity written with a backtick;
            // any other type, including a List of a different element type, gets null, meaning
            // this lookup adds nothing.
            var typeName = type.ToString();
            if (typeName == "System.Collections.Generic.List`1[Sytavan.Edu.Models.Sensor.ISensorData]" ||
                typeName == "System.Collections.ObjectModel.ReadOnlyCollection`1[Sytavan.Edu.Models.Sensor.ISensorData]")
            {
                // Exposes the non-generic IList and IEnumerable ABI interfaces, each paired with
                // its interface ID and vtable pointer.
                return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] {
                    new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
                    {
                            IID = global::ABI.System.Collections.IListMethods.IID,
                            Vtable = global::ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr
                    },
                    new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
                    {
                            IID = global::ABI.System.Collections.IEnumerableMethods.IID,
                            Vtable = global::ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr
                    },
                };
            }
            return null;
        }

        private static string LookupRuntimeClassName(global::System.Type type)
        {
            var typeName = type.ToString();
            if (typeName == "System.Collections.Generic.List`1[Sytavan.Edu.Models.Sensor.ISensorData]" ||
                typeName == "System.Collections.ObjectModel.ReadOnlyCollection`1[Sytavan.Edu.Models.Sensor.ISensorData]")
            {
                // Reported for both matched types, consistent with the IList interface exposed
                // above.
                return "Microsoft.UI.Xaml.Interop.IBindableVector";
            }
            return null;
        }
    }
}
