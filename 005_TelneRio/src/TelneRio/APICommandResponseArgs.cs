using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using WinRT;
using ABI.TelneRio;

#pragma warning disable CS0169 // The field 'xxx' is never used
#pragma warning disable CS0649 // Field 'xxx' is never assigned to, and will always have its default value
#pragma warning disable CS8019 // similar warning for using directives
#pragma warning disable CS8305 // Type is for evaluation purposes only and is subject to change or removal in future updates. (https://github.com/dotnet/csharplang/blob/main/proposals/csharp-12.0/params-collections.md)
#nullable enable

namespace TelneRio
{
    [global::WinRT.WindowsRuntimeTypeAttribute("TelneRio")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.TelneRio.APICommandResponseArgs))]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(IAPICommandResponseArgs))]
    [global::WinRT.ObjectReferenceWrapperAttribute("_inner")]
#if EMBED
    internal
#else
    public
#endif
    sealed partial class APICommandResponseArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<APICommandResponseArgs>
    {
        private WinRT.IObjectReference _inner;
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((IWinRTObject)this).NativeObject.ThisPtr;

        private WinRT.IObjectReference _objRef_global__TelneRio_IAPICommandResponseArgs => _inner;
        private IAPICommandResponseArgs _default => null;

        /// <summary>
        /// Creates an instance with the Default constructor.
        /// </summary>
        public APICommandResponseArgs() :
            this(ActivationFactory<APICommandResponseArgs>.ActivateInstance<global::WinRT.Interop.IUnknownVftbl>())
        {
            ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Activate an instance of the <see cref="APICommandResponseArgs"/> runtime class.
        /// </summary>
        public @APICommandResponseArgs(int toyId, byte did, byte cid, byte[] data, uint dataLen, byte source)
        {
            IntPtr __thisPtr = _IAPICommandResponseArgsFactory.Instance.CreateInstance(toyId, did, cid, data, dataLen, source);
            try
            {
                _inner = ComWrappersSupport.GetObjectReferenceForInterface(__thisPtr);
            }
            finally
            {
                WinRT.MarshalInspectable<object>.DisposeAbi(__thisPtr);
            }
            ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Creates a <see cref="APICommandResponseArgs"/> from the specified native pointer.
        /// </summary>
        /// <param name="thisPtr">Pointer to the native object.</param>
        /// <returns>The <see cref="APICommandResponseArgs"/> instance, or <see langword="null"/> if <paramref name="thisPtr" /> is <see langword="null"/>.</returns>
        public static APICommandResponseArgs? FromAbi(nint thisPtr) => thisPtr == default ? null : MarshalInspectable<APICommandResponseArgs>.FromAbi(thisPtr);

        internal APICommandResponseArgs(WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.TelneRio.IAPICommandResponseArgsMethods.IID);
        }

        /// <summary>
        /// Compares the instances for reference equality.
        /// </summary>
        public static bool operator ==(APICommandResponseArgs x, APICommandResponseArgs y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);

        /// <summary>
        /// Returns the inverse of the result of comparing for reference equality.
        /// </summary>
        public static bool operator !=(APICommandResponseArgs x, APICommandResponseArgs y) => !(x == y);

        /// <summary>
        /// Determines whether the specified <see cref="APICommandResponseArgs"/> instance is equal to the current instance.
        /// </summary>
        public bool Equals(APICommandResponseArgs? other) => this == other;

        /// <summary>
        /// Determines whether the specified <see cref="object"/> instance is a <see cref="APICommandResponseArgs"/> and is equal to the current instance.
        /// </summary>
        public override bool Equals(object obj) => obj is APICommandResponseArgs other && this == other;

        /// <summary>
        /// Returns a hash code for the current instance.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool IWinRTObject.HasUnwrappableNativeObject { get; } = true;
        WinRT.IObjectReference IWinRTObject.NativeObject => _inner;

        private ConcurrentDictionary<RuntimeTypeHandle, WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        ConcurrentDictionary<RuntimeTypeHandle, WinRT.IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile ConcurrentDictionary<RuntimeTypeHandle, WinRT.IObjectReference> _queryInterfaceCache;

        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            Interlocked.CompareExchange(ref _additionalTypeData, new (), null);
            return _additionalTypeData;
        }
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        private volatile ConcurrentDictionary<RuntimeTypeHandle, object> _additionalTypeData;

        public byte[] GetData()
        {
            return ABI.TelneRio.IAPICommandResponseArgsMethods.GetData(_objRef_global__TelneRio_IAPICommandResponseArgs);

        }

        public byte Cid => ABI.TelneRio.IAPICommandResponseArgsMethods.get_Cid(_objRef_global__TelneRio_IAPICommandResponseArgs);

        public uint DataLen => ABI.TelneRio.IAPICommandResponseArgsMethods.get_DataLen(_objRef_global__TelneRio_IAPICommandResponseArgs);

        public byte Did => ABI.TelneRio.IAPICommandResponseArgsMethods.get_Did(_objRef_global__TelneRio_IAPICommandResponseArgs);

        public byte Source => ABI.TelneRio.IAPICommandResponseArgsMethods.get_Source(_objRef_global__TelneRio_IAPICommandResponseArgs);

        public int ToyId => ABI.TelneRio.IAPICommandResponseArgsMethods.get_ToyId(_objRef_global__TelneRio_IAPICommandResponseArgs);

        private bool IsOverridableInterface(Guid iid)
        {
            return false;
        }

        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(iid) || InterfaceIIDs.IInspectable_IID == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }

        internal sealed partial class _IAPICommandResponseArgsFactory
        {
            WinRT.IObjectReference _obj;
            private nint ThisPtr => _obj.ThisPtr;

            public _IAPICommandResponseArgsFactory()
            {
                var activationFactoryObjectReference = ActivationFactory<APICommandResponseArgs>.As(ABI.TelneRio.IAPICommandResponseArgsFactoryMethods.IID);

                _obj = activationFactoryObjectReference;
            }

            internal static _IAPICommandResponseArgsFactory Instance { get; } = new _IAPICommandResponseArgsFactory();
        }
    }
}
#pragma warning restore CS0169
#pragma warning restore CS0649
#pragma warning restore CS8019
#pragma warning restore CS8305
