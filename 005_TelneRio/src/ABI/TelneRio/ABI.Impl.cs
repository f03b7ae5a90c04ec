/*
 * Converts five runtime classes between managed objects and raw Windows Runtime interface
 * pointers, and keeps the event sources for the facade's three events. Each ABI struct turns one
 * projected type into an nint, or an array of them, and back, using the IID held by the static
 * Methods class of the same name. Every Create or From member pairs with a Dispose member that
 * releases what it produced. IConvenienceFacadeMethods lazily builds three weak tables that map an
 * owner object to one EventSource per event, so every subscription made through the same owner
 * shares that source.
 */
namespace ABI.TelneRio
{
    /// <summary>
    /// A stateless container of static marshaling helpers for APICommandFailureArgs; the attribute
    /// keeps it out of editor completion lists.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct APICommandFailureArgs
    {
        /// <summary>
        /// A null input gives null without calling the library; otherwise the reference is created
        /// for the IAPICommandFailureArgs IID, and the caller releases it with DisposeMarshaler.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::TelneRio.APICommandFailureArgs obj) => obj is not null ? global::WinRT.MarshalInspectable<global::TelneRio.APICommandFailureArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.TelneRio.IAPICommandFailureArgsMethods.IID) : null;
        /// <summary>
        /// Unlike CreateMarshaler, this does no null check of its own, so a null object goes
        /// straight to the library; FromManaged checks for null before it calls this.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::TelneRio.APICommandFailureArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.TelneRio.IAPICommandFailureArgsMethods.IID);
        /// <summary>
        /// A null reference yields the default zero pointer instead of reaching the helper, so
        /// callers can pass an absent marshaler through without a check.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        /// <summary>
        /// Delegates to the projected class, which decides how the pointer becomes a managed
        /// APICommandFailureArgs.
        /// </summary>
        public static global::TelneRio.APICommandFailureArgs FromAbi(nint thisPtr) => global::TelneRio.APICommandFailureArgs.FromAbi(thisPtr);

        /// <summary>
        /// Detach takes the pointer out of the marshaler, so the caller now owns that reference and
        /// must release it, for example with DisposeAbi; a null object gives 0 and owns nothing.
        /// </summary>
        public static nint FromManaged(global::TelneRio.APICommandFailureArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;

        /// <summary>
        /// Each element goes through CreateMarshaler2, so each array entry follows the same null
        /// handling; free the result with DisposeMarshalerArray, not DisposeAbiArray.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::TelneRio.APICommandFailureArgs>.MarshalerArray CreateMarshalerArray(global::TelneRio.APICommandFailureArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.APICommandFailureArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        /// <summary>
        /// Reads the length and data pointer out of a box made by CreateMarshalerArray, without
        /// copying or releasing anything.
        /// </summary>
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.APICommandFailureArgs>.GetAbiArray(box);
        /// <summary>
        /// Each pointer in the box is turned back into an object through FromAbi, the same path as
        /// a single value.
        /// </summary>
        public static global::TelneRio.APICommandFailureArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.APICommandFailureArgs>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Each element goes through FromManaged, so the returned block holds detached references
        /// that the caller owns and releases with DisposeAbiArray.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::TelneRio.APICommandFailureArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.APICommandFailureArgs>.FromManagedArray(array, (o) => FromManaged(o));

        /// <summary>
        /// Releases a reference from CreateMarshaler; these four Dispose members mirror the four
        /// ways a value or array is produced above.
        /// </summary>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::TelneRio.APICommandFailureArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.APICommandFailureArgs>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Same marshaling pattern as the struct above, but for APICommandResponseArgs and keyed to the
    /// IAPICommandResponseArgsMethods IID.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct APICommandResponseArgs
    {
        public static global::WinRT.IObjectReference CreateMarshaler(global::TelneRio.APICommandResponseArgs obj) => obj is not null ? global::WinRT.MarshalInspectable<global::TelneRio.APICommandResponseArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.TelneRio.IAPICommandResponseArgsMethods.IID) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::TelneRio.APICommandResponseArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.TelneRio.IAPICommandResponseArgsMethods.IID);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::TelneRio.APICommandResponseArgs FromAbi(nint thisPtr) => global::TelneRio.APICommandResponseArgs.FromAbi(thisPtr);

        /// <summary>
        /// Null gives 0; otherwise the detached pointer belongs to the caller until DisposeAbi
        /// releases it.
        /// </summary>
        public static nint FromManaged(global::TelneRio.APICommandResponseArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;

        public static global::WinRT.MarshalInterfaceHelper<global::TelneRio.APICommandResponseArgs>.MarshalerArray CreateMarshalerArray(global::TelneRio.APICommandResponseArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.APICommandResponseArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.APICommandResponseArgs>.GetAbiArray(box);
        public static global::TelneRio.APICommandResponseArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.APICommandResponseArgs>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Per-element FromManaged means every non-null entry in the block is an owned reference
        /// that DisposeAbiArray must free.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::TelneRio.APICommandResponseArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.APICommandResponseArgs>.FromManagedArray(array, (o) => FromManaged(o));

        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::TelneRio.APICommandResponseArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.APICommandResponseArgs>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Marshals the facade itself; its IID comes from IConvenienceFacadeMethods, the class that
    /// also holds the facade's event tables.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct ConvenienceFacade
    {
        /// <summary>
        /// Null facade gives a null reference; callers must not pass that result to code that
        /// expects a live pointer.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::TelneRio.ConvenienceFacade obj) => obj is not null ? global::WinRT.MarshalInspectable<global::TelneRio.ConvenienceFacade>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.TelneRio.IConvenienceFacadeMethods.IID) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::TelneRio.ConvenienceFacade obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.TelneRio.IConvenienceFacadeMethods.IID);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::TelneRio.ConvenienceFacade FromAbi(nint thisPtr) => global::TelneRio.ConvenienceFacade.FromAbi(thisPtr);

        /// <summary>
        /// The pointer returned here is owned by the caller, exactly as for the argument types.
        /// </summary>
        public static nint FromManaged(global::TelneRio.ConvenienceFacade obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;

        public static global::WinRT.MarshalInterfaceHelper<global::TelneRio.ConvenienceFacade>.MarshalerArray CreateMarshalerArray(global::TelneRio.ConvenienceFacade[] array) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.ConvenienceFacade>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.ConvenienceFacade>.GetAbiArray(box);
        public static global::TelneRio.ConvenienceFacade[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.ConvenienceFacade>.FromAbiArray(box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::TelneRio.ConvenienceFacade[] array) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.ConvenienceFacade>.FromManagedArray(array, (o) => FromManaged(o));

        /// <summary>
        /// Pair each Dispose call with the member that produced the value: DisposeMarshaler for
        /// CreateMarshaler, DisposeAbi for FromManaged.
        /// </summary>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::TelneRio.ConvenienceFacade>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.ConvenienceFacade>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Marshaling helpers for ConvenienceResponse, keyed to the IConvenienceResponseMethods IID.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct ConvenienceResponse
    {
        public static global::WinRT.IObjectReference CreateMarshaler(global::TelneRio.ConvenienceResponse obj) => obj is not null ? global::WinRT.MarshalInspectable<global::TelneRio.ConvenienceResponse>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.TelneRio.IConvenienceResponseMethods.IID) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::TelneRio.ConvenienceResponse obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.TelneRio.IConvenienceResponseMethods.IID);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::TelneRio.ConvenienceResponse FromAbi(nint thisPtr) => global::TelneRio.ConvenienceResponse.FromAbi(thisPtr);

        /// <summary>
        /// Null gives 0; a non-null result is a detached reference the caller must release.
        /// </summary>
        public static nint FromManaged(global::TelneRio.ConvenienceResponse obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;

        public static global::WinRT.MarshalInterfaceHelper<global::TelneRio.ConvenienceResponse>.MarshalerArray CreateMarshalerArray(global::TelneRio.ConvenienceResponse[] array) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.ConvenienceResponse>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.ConvenienceResponse>.GetAbiArray(box);
        public static global::TelneRio.ConvenienceResponse[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.ConvenienceResponse>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Element references in the returned block are owned by the caller until DisposeAbiArray
        /// runs.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::TelneRio.ConvenienceResponse[] array) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.ConvenienceResponse>.FromManagedArray(array, (o) => FromManaged(o));

        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::TelneRio.ConvenienceResponse>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.ConvenienceResponse>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    /// <summary>
    /// Marshaling helpers for SistrReceivedArgs, keyed to the ISistrReceivedArgsMethods IID.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct SistrReceivedArgs
    {
        public static global::WinRT.IObjectReference CreateMarshaler(global::TelneRio.SistrReceivedArgs obj) => obj is not null ? global::WinRT.MarshalInspectable<global::TelneRio.SistrReceivedArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.TelneRio.ISistrReceivedArgsMethods.IID) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::TelneRio.SistrReceivedArgs obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.TelneRio.ISistrReceivedArgsMethods.IID);
        public static nint GetAbi(global::WinRT.IObjectReference value) => value is not null ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : default;
        public static global::TelneRio.SistrReceivedArgs FromAbi(nint thisPtr) => global::TelneRio.SistrReceivedArgs.FromAbi(thisPtr);

        /// <summary>
        /// Null gives 0; otherwise ownership of the detached reference passes to the caller.
        /// </summary>
        public static nint FromManaged(global::TelneRio.SistrReceivedArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;

        public static global::WinRT.MarshalInterfaceHelper<global::TelneRio.SistrReceivedArgs>.MarshalerArray CreateMarshalerArray(global::TelneRio.SistrReceivedArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.SistrReceivedArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.SistrReceivedArgs>.GetAbiArray(box);
        public static global::TelneRio.SistrReceivedArgs[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.SistrReceivedArgs>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Each non-null element becomes an owned pointer through FromManaged; release the whole
        /// block with DisposeAbiArray.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::TelneRio.SistrReceivedArgs[] array) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.SistrReceivedArgs>.FromManagedArray(array, (o) => FromManaged(o));

        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::TelneRio.SistrReceivedArgs>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::TelneRio.SistrReceivedArgs>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        /// <summary>
        /// Releases a block from FromManagedArray, the counterpart of DisposeMarshalerArray for
        /// blocks from CreateMarshalerArray.
        /// </summary>
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
namespace ABI.TelneRio
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Runtime.InteropServices;
    using global::WinRT;
    using global::WinRT.Interop;
    using global::TelneRio;

    /// <summary>
    /// Holds the interface IID that the APICommandFailureArgs marshalers query for.
    /// </summary>
    static class IAPICommandFailureArgsMethods
    {
        /// <summary>
        /// Parsed once when the class is first used; the APICommandFailureArgs struct passes this
        /// value to each marshaler it creates.
        /// </summary>
        internal static global::System.Guid IID { get; } = global::System.Guid.Parse("C66EA65D-008F-DAFD-1F3E-9964A820885E");
    }

    static class IAPICommandFailureArgsFactoryMethods
    {
        internal static global::System.Guid IID { get; } = global::System.Guid.Parse("8F3ADAFD-005D-5EA6-8820-A864993E1F14");
    }

    static class IAPICommandResponseArgsMethods
    {
        /// <summary>
        /// Passed by the APICommandResponseArgs struct to each marshaler it creates.
        /// </summary>
        internal static global::System.Guid IID { get; } = global::System.Guid.Parse("A74E674D-E319-5CFF-BFE9-3AA6763CA727");
    }

    static class IAPICommandResponseArgsFactoryMethods
    {
        internal static global::System.Guid IID { get; } = global::System.Guid.Parse("A34E4D67-E319-5CFF-BFE9-3AA6763CA727");
    }

    /// <summary>
    /// Holds the facade IID and a lazily built table of event sources for each of the facade's
    /// three events.
    /// </summary>
    static class IConvenienceFacadeMethods
    {
        /// <summary>
        /// The ConvenienceFacade struct passes this IID to each marshaler it creates.
        /// </summary>
        internal static global::System.Guid IID { get; } = global::System.Guid.Parse("FB364752-31EE-52C4-B277-23892A1E735E");

        /// <summary>
        /// Null until the first event access; volatile so that a thread reading the field sees a
        /// table another thread published through CompareExchange. The weak table keys on the owner
        /// object, so an entry goes away once that owner is collected.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::WinRT.EventSource<global::System.EventHandler<global::TelneRio.APICommandFailureArgs>>> _APICommandFailureHandler_;
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::WinRT.EventSource<global::System.EventHandler<global::TelneRio.APICommandResponseArgs>>> _APICommandResponseHandler_;
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::WinRT.EventSource<global::System.EventHandler<global::TelneRio.SistrReceivedArgs>>> _SistrReceivedHandler_;
        /// <summary>
        /// CompareExchange stores a new table only if the field is still null. If two threads race,
        /// one table is discarded, and both return whatever the field holds, so every caller ends
        /// up with the same table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::WinRT.EventSource<global::System.EventHandler<global::TelneRio.APICommandFailureArgs>>> MakeAPICommandFailureHandlerTable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _APICommandFailureHandler_, new(), null);
            return _APICommandFailureHandler_;
        }
        /// <summary>
        /// The fast path reads the field; only the first access, while the field is still null,
        /// takes the slower creation path.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::WinRT.EventSource<global::System.EventHandler<global::TelneRio.APICommandFailureArgs>>> _APICommandFailureHandler => _APICommandFailureHandler_ ?? MakeAPICommandFailureHandlerTable();
        /// <summary>
        /// Returns the EventActions pair of the source stored for _thisObj, creating that source on
        /// first use from add and remove delegates bound to _obj.
        /// </summary>
        public static (global::System.Action<global::System.EventHandler<global::TelneRio.APICommandFailureArgs>>, global::System.Action<global::System.EventHandler<global::TelneRio.APICommandFailureArgs>>) Get_APICommandFailureHandler(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // The factory runs only when _thisObj has no entry, and only one result is stored per
            // key. A later call with the same _thisObj but a different _obj therefore still gets
            // the source bound to the first _obj.
            return _APICommandFailureHandler.GetValue(_thisObj,
         (key) =>
             global::WinRT.EventSource<global::System.EventHandler<global::TelneRio.APICommandFailureArgs>>.CreateForProjection<global::TelneRio.APICommandFailureArgs>(
             new _add_EventHandler_APICommandFailureArgs_(_obj),
             new _remove_EventHandler_APICommandFailureArgs_(_obj))).EventActions;
        }
        /// <summary>
        /// Same lazy, race-tolerant creation as the failure table, for the response event.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::WinRT.EventSource<global::System.EventHandler<global::TelneRio.APICommandResponseArgs>>> MakeAPICommandResponseHandlerTable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _APICommandResponseHandler_, new(), null);
            return _APICommandResponseHandler_;
        }
        /// <summary>
        /// The fast path reads the field; the first access builds the table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::WinRT.EventSource<global::System.EventHandler<global::TelneRio.APICommandResponseArgs>>> _APICommandResponseHandler => _APICommandResponseHandler_ ?? MakeAPICommandResponseHandlerTable();
        /// <summary>
        /// Returns the response event's action pair for _thisObj, sharing one EventSource per owner
        /// object.
        /// </summary>
        public static (global::System.Action<global::System.EventHandler<global::TelneRio.APICommandResponseArgs>>, global::System.Action<global::System.EventHandler<global::TelneRio.APICommandResponseArgs>>) Get_APICommandResponseHandler(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // The add and remove delegates capture _obj only when this owner's entry is first
            // created.
            return _APICommandResponseHandler.GetValue(_thisObj,
         (key) =>
             global::WinRT.EventSource<global::System.EventHandler<global::TelneRio.APICommandResponseArgs>>.CreateForProjection<global::TelneRio.APICommandResponseArgs>(
             new _add_EventHandler_APICommandResponseArgs_(_obj),
             new _remove_EventHandler_APICommandResponseArgs_(_obj))).EventActions;
        }
        /// <summary>
        /// Same lazy creation for the table of the third event, whose handlers take
        /// SistrReceivedArgs.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::WinRT.EventSource<global::System.EventHandler<global::TelneRio.SistrReceivedArgs>>> MakeSistrReceivedHandlerTable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _SistrReceivedHandler_, new(), null);
            return _SistrReceivedHandler_;
        }
        /// <summary>
        /// The fast path reads the field; the first access builds the table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, global::WinRT.EventSource<global::System.EventHandler<global::TelneRio.SistrReceivedArgs>>> _SistrReceivedHandler => _SistrReceivedHandler_ ?? MakeSistrReceivedHandlerTable();
        /// <summary>
        /// Returns the SistrReceivedArgs event's action pair for _thisObj, creating its EventSource
        /// on first use.
        /// </summary>
        public static (global::System.Action<global::System.EventHandler<global::TelneRio.SistrReceivedArgs>>, global::System.Action<global::System.EventHandler<global::TelneRio.SistrReceivedArgs>>) Get_SistrReceivedHandler(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // If two threads race on a new owner, only one stored source survives, and both
            // callers get its EventActions.
            return _SistrReceivedHandler.GetValue(_thisObj,
         (key) =>
             global::WinRT.EventSource<global::System.EventHandler<global::TelneRio.SistrReceivedArgs>>.CreateForProjection<global::TelneRio.SistrReceivedArgs>(
             new _add_EventHandler_SistrReceivedArgs_(_obj),
             new _remove_EventHandler_SistrReceivedArgs_(_obj))).EventActions;
        }
    }

    /// <summary>
    /// Holds the IID that the ConvenienceResponse marshalers query for.
    /// </summary>
    static class IConvenienceResponseMethods
    {
        /// <summary>
        /// Passed by the ConvenienceResponse struct to each marshaler it creates.
        /// </summary>
        internal static global::System.Guid IID { get; } = global::System.Guid.Parse("B42388B1-EDED-565E-8A58-4F080B7DC85F");
    }

    static class IConvenienceResponseFactoryMethods
    {
        internal static global::System.Guid IID { get; } = global::System.Guid.Parse("B4238801-21ED-565E-8A58-4F08037DC85F");
    }

    /// <summary>
    /// Holds the IID that the SistrReceivedArgs marshalers query for.
    /// </summary>
    static class ISistrReceivedArgsMethods
    {
        /// <summary>
        /// Passed by the SistrReceivedArgs struct to each marshaler it creates.
        /// </summary>
        internal static global::System.Guid IID { get; } = global::System.Guid.Parse("D71E59D8-6C6E-534C-A65E-7311A296DE37");
    }

    static class ISistrReceivedArgsFactoryMethods
    {
        internal static global::System.Guid IID { get; } = global::System.Guid.Parse("D7591ED8-6C6E-534C-A65E-731196DE377E");
    }
}
