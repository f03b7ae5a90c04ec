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
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.TelneRio.ConvenienceFacade))]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(IConvenienceFacade))]
    [global::WinRT.ObjectReferenceWrapperAttribute("_inner")]
#if EMBED
    internal
#else
    public
#endif
    sealed class ConvenienceFacade : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<ConvenienceFacade>
    {
        private WinRT.IObjectReference _inner;
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((IWinRTObject)this).NativeObject.ThisPtr;

        private WinRT.IObjectReference _objRef_global__TelneRio_IConvenienceFacade => _inner;
        private IConvenienceFacade _default => null;

        /// <summary>
        /// Creates an instance with the Default constructor.
        /// </summary>
        public ConvenienceFacade() :
            this(ActivationFactory<ConvenienceFacade>.ActivateInstance<global::WinRT.Interop.IUnknownVftbl>())
        {
            ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Creates a <see cref="ConvenienceFacade"/> from the specified native pointer.
        /// </summary>
        /// <param name="thisPtr">Pointer to the native object.</param>
        /// <returns>The <see cref="ConvenienceFacade"/> instance, or <see langword="null"/> if <paramref name="thisPtr" /> is <see langword="null"/>.</returns>
        public static ConvenienceFacade? FromAbi(nint thisPtr) => thisPtr == default ? null : MarshalInspectable<ConvenienceFacade>.FromAbi(thisPtr);

        internal ConvenienceFacade(WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.TelneRio.IConvenienceFacadeMethods.IID);
        }

        /// <summary>
        /// Compares the instances for reference equality.
        /// </summary>
        public static bool operator ==(ConvenienceFacade x, ConvenienceFacade y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);

        /// <summary>
        /// Returns the inverse of the result of comparing for reference equality.
        /// </summary>
        public static bool operator !=(ConvenienceFacade x, ConvenienceFacade y) => !(x == y);

        /// <summary>
        /// Determines whether the specified <see cref="ConvenienceFacade"/> instance is equal to the current instance.
        /// </summary>
        public bool Equals(ConvenienceFacade? other) => this == other;

        /// <summary>
        /// Determines whether the specified <see cref="object"/> instance is a <see cref="ConvenienceFacade"/> and is equal to the current instance.
        /// </summary>
        public override bool Equals(object obj) => obj is ConvenienceFacade other && this == other;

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

        public int Init()
        {
            return ABI.TelneRio.IConvenienceFacadeMethods.Init(_objRef_global__TelneRio_IConvenienceFacade);

        }

        public void Final()
        {
            ABI.TelneRio.IConvenienceFacadeMethods.Final(_objRef_global__TelneRio_IConvenienceFacade);

        }

        public int CreateObject(int objectType)
        {
            return ABI.TelneRio.IConvenienceFacadeMethods.CreateObject(_objRef_global__TelneRio_IConvenienceFacade,objectType);

        }

        public int DestroyObject(int id, int objectType)
        {
            return ABI.TelneRio.IConvenienceFacadeMethods.DestroyObject(_objRef_global__TelneRio_IConvenienceFacade,id,objectType);

        }

        public ConvenienceResponse SendSistr(int sistrId, string sistr)
        {
            return ABI.TelneRio.IConvenienceFacadeMethods.SendSistr(_objRef_global__TelneRio_IConvenienceFacade,sistrId,sistr);

        }

        public int SendAPICommand(int toyId, byte did, byte cid, byte[] data, int dataLen, byte target)
        {
            return ABI.TelneRio.IConvenienceFacadeMethods.SendAPICommand(_objRef_global__TelneRio_IConvenienceFacade,toyId, did, cid, data, dataLen, target);

        }

        public event EventHandler<APICommandFailureArgs> APICommandFailureHandler
        {
            add => ABI.TelneRio.IConvenienceFacadeMethods.Get_APICommandFailureHandler(_objRef_global__TelneRio_IConvenienceFacade, this).Item1.Invoke(value);
            remove => ABI.TelneRio.IConvenienceFacadeMethods.Get_APICommandFailureHandler(_objRef_global__TelneRio_IConvenienceFacade, this).Item2.Invoke(value);
        }

        public event EventHandler<APICommandResponseArgs> APICommandResponseHandler
        {
            add => ABI.TelneRio.IConvenienceFacadeMethods.Get_APICommandResponseHandler(_objRef_global__TelneRio_IConvenienceFacade, this).Item1.Invoke(value);
            remove => ABI.TelneRio.IConvenienceFacadeMethods.Get_APICommandResponseHandler(_objRef_global__TelneRio_IConvenienceFacade, this).Item2.Invoke(value);
        }

        public event EventHandler<SistrReceivedArgs> SistrReceivedHandler
        {
            add => ABI.TelneRio.IConvenienceFacadeMethods.Get_SistrReceivedHandler(_objRef_global__TelneRio_IConvenienceFacade, this).Item1.Invoke(value);
            remove => ABI.TelneRio.IConvenienceFacadeMethods.Get_SistrReceivedHandler(_objRef_global__TelneRio_IConvenienceFacade, this).Item2.Invoke(value);
        }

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
    }
}
#pragma warning restore CS0169
#pragma warning restore CS0649
#pragma warning restore CS8019
#pragma warning restore CS8305
