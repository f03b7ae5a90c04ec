namespace ChakraHost.Hosting
{
    /// <summary>
    /// A reference to a value of the current context. It lives only as long as the engine keeps it,
    /// so a host that stores one outside the call it got it in must AddRef it and Release it later.
    /// </summary>
    public struct JavaScriptValue
    {
        internal readonly nint reference;

        internal JavaScriptValue(nint reference)
        {
            this.reference = reference;
        }

        public static JavaScriptValue Invalid
        {
            get { return new JavaScriptValue(0); }
        }

        public static JavaScriptValue Null
        {
            get
            {
                Native.ThrowIfError(Native.JsGetNullValue(out JavaScriptValue value));
                return value;
            }
        }

        public static JavaScriptValue True
        {
            get
            {
                Native.ThrowIfError(Native.JsGetTrueValue(out JavaScriptValue value));
                return value;
            }
        }

        public static JavaScriptValue GlobalObject
        {
            get
            {
                Native.ThrowIfError(Native.JsGetGlobalObject(out JavaScriptValue value));
                return value;
            }
        }

        public bool IsValid
        {
            get { return reference != 0; }
        }

        public JavaScriptValueType ValueType
        {
            get
            {
                Native.ThrowIfError(Native.JsGetValueType(this, out JavaScriptValueType type));
                return type;
            }
        }

        public static JavaScriptValue FromInt32(int value)
        {
            Native.ThrowIfError(Native.JsIntToNumber(value, out JavaScriptValue reference));
            return reference;
        }

        public static JavaScriptValue FromString(string value)
        {
            Native.ThrowIfError(Native.JsPointerToString(value, (nuint)value.Length, out JavaScriptValue reference));
            return reference;
        }

        public static JavaScriptValue CreateObject()
        {
            Native.ThrowIfError(Native.JsCreateObject(out JavaScriptValue reference));
            return reference;
        }

        /// <summary>
        /// The engine keeps no managed reference to function: the caller must keep the delegate alive.
        /// </summary>
        public static JavaScriptValue CreateFunction(JavaScriptNativeFunction function, nint callbackData)
        {
            Native.ThrowIfError(Native.JsCreateFunction(function, callbackData, out JavaScriptValue reference));
            return reference;
        }

        public uint AddRef()
        {
            Native.ThrowIfError(Native.JsAddRef(this, out uint count));
            return count;
        }

        public uint Release()
        {
            Native.ThrowIfError(Native.JsRelease(this, out uint count));
            return count;
        }

        /// <summary>
        /// The To* members read a value of their own type only and throw for any other; the
        /// ConvertTo* members convert as JavaScript does.
        /// </summary>
        public bool ToBoolean()
        {
            Native.ThrowIfError(Native.JsBooleanToBool(this, out bool value));
            return value;
        }

        public double ToDouble()
        {
            Native.ThrowIfError(Native.JsNumberToDouble(this, out double value));
            return value;
        }

        public int ToInt32()
        {
            Native.ThrowIfError(Native.JsNumberToInt(this, out int value));
            return value;
        }

        public new string ToString()
        {
            Native.ThrowIfError(Native.JsStringToPointer(this, out string value, out nuint length));
            return value;
        }

        public JavaScriptValue ConvertToBoolean()
        {
            Native.ThrowIfError(Native.JsConvertValueToBoolean(this, out JavaScriptValue value));
            return value;
        }

        public JavaScriptValue ConvertToNumber()
        {
            Native.ThrowIfError(Native.JsConvertValueToNumber(this, out JavaScriptValue value));
            return value;
        }

        public JavaScriptValue ConvertToString()
        {
            Native.ThrowIfError(Native.JsConvertValueToString(this, out JavaScriptValue value));
            return value;
        }

        public JavaScriptValue ConvertToObject()
        {
            Native.ThrowIfError(Native.JsConvertValueToObject(this, out JavaScriptValue value));
            return value;
        }

        public JavaScriptValue GetProperty(JavaScriptPropertyId id)
        {
            Native.ThrowIfError(Native.JsGetProperty(this, id, out JavaScriptValue value));
            return value;
        }

        public void SetProperty(JavaScriptPropertyId id, JavaScriptValue value, bool useStrictRules)
        {
            Native.ThrowIfError(Native.JsSetProperty(this, id, value, useStrictRules));
        }

        /// <summary>
        /// index may be a number or a string key: either names a property of this object.
        /// </summary>
        public bool HasIndexedProperty(JavaScriptValue index)
        {
            Native.ThrowIfError(Native.JsHasIndexedProperty(this, index, out bool hasProperty));
            return hasProperty;
        }

        public JavaScriptValue GetIndexedProperty(JavaScriptValue index)
        {
            Native.ThrowIfError(Native.JsGetIndexedProperty(this, index, out JavaScriptValue value));
            return value;
        }
    }
}
