/*
 * Lists the COM interfaces the database context exposes across the WinRT boundary: only
 * IDisposable, given as its ABI interface ID and vtable pointer.
 */
namespace WinRT.Sytavan_Edu_RepositoryVtableClasses
{
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0055:Fix formatting", Justification = "Generated code.")]
    sealed class Sytavan_Edu_Repository_Sql_SytavanEduDatabaseContextWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
    {
        /// <summary>
        /// A new one-entry array is built on each call.
        /// </summary>
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
            return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
            {
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
                {
                    IID = global::ABI.System.IDisposableMethods.IID,
                    Vtable = global::ABI.System.IDisposableMethods.AbiToProjectionVftablePtr
                },
            };
        }
    }
}
