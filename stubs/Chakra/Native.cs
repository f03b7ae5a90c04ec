// Stand-in for chakra.dll's JsRT exports (the Windows JavaScript engine) that the ChakraHost hosting
// wrapper and LorveRix call. Each function hands on to Jint: a runtime holds a stop token and
// its contexts, a context is one Jint engine, and every value, context and runtime the host
// gets is a handle into a table (AddRef/Release count it; disposing its runtime frees the rest).
using System.Collections.Concurrent;
using Acornima;
using Jint;
using Jint.Native;
using Jint.Native.Object;
using Jint.Runtime;
using Jint.Runtime.Interop;
using JintScriptException = Jint.Runtime.JavaScriptException;

namespace ChakraHost.Hosting
{
    public static partial class Native
    {
        private sealed class Runtime
        {
            public readonly CancellationTokenSource Stop = new CancellationTokenSource();
            public readonly List<Context> Contexts = new List<Context>();
            public int Depth;
        }

        private sealed class Context
        {
            public Runtime Runtime;
            public Engine Engine;
            public JsValue Exception;
        }

        private sealed class Handle
        {
            public object Target;
            public Runtime Owner;
            public int Count;
        }

        private static readonly ConcurrentDictionary<nint, Handle> handles = new ConcurrentDictionary<nint, Handle>();
        private static readonly ConcurrentDictionary<string, nint> propertyIds = new ConcurrentDictionary<string, nint>();
        private static readonly ConcurrentDictionary<nint, string> propertyNames = new ConcurrentDictionary<nint, string>();
        private static long lastHandle;

        [ThreadStatic]
        private static Context current;

        /// <summary>
        /// The handles made during each native function call running on this thread. Those the
        /// function did not AddRef are freed when it returns, as the engine would collect them.
        /// </summary>
        [ThreadStatic]
        private static Stack<List<nint>> callScopes;

        private static nint NewHandle(object target, Runtime owner)
        {
            var handle = (nint)Interlocked.Increment(ref lastHandle);
            handles[handle] = new Handle { Target = target, Owner = owner };
            if (callScopes?.Count > 0)
            {
                callScopes.Peek().Add(handle);
            }
            return handle;
        }

        private static T Target<T>(nint handle) where T : class
        {
            return handles.TryGetValue(handle, out Handle entry) ? entry.Target as T : null;
        }

        private static JavaScriptValue Wrap(Context context, JsValue value)
        {
            return new JavaScriptValue(NewHandle(value, context.Runtime));
        }

        /// <summary>
        /// Runs body in the current context, turning what the script throws into JsRT's codes: a
        /// thrown value becomes the context's exception until JsGetAndClearException takes it.
        /// </summary>
        private static JavaScriptErrorCode InContext(Func<Context, JavaScriptErrorCode> body)
        {
            Context context = current;
            if (context == null)
            {
                return JavaScriptErrorCode.NoCurrentContext;
            }
            if (context.Runtime.Stop.IsCancellationRequested)
            {
                return JavaScriptErrorCode.InDisabledState;
            }
            if (context.Exception != null)
            {
                return JavaScriptErrorCode.InExceptionState;
            }

            context.Runtime.Depth++;
            try
            {
                JavaScriptErrorCode error = body(context);
                // Disabled while it ran, as the host does from inside a native function: the
                // script is ended, whether or not Jint reached another statement.
                return context.Runtime.Stop.IsCancellationRequested ? JavaScriptErrorCode.ScriptTerminated : error;
            }
            catch (JintScriptException e)
            {
                context.Exception = e.Error;
                return JavaScriptErrorCode.ScriptException;
            }
            catch (ExecutionCanceledException)
            {
                return JavaScriptErrorCode.ScriptTerminated;
            }
            catch (JintException e)
            {
                // Jint's own limits (recursion depth) are errors the script could have thrown.
                context.Exception = context.Engine.Construct("RangeError", new JsString(e.Message));
                return JavaScriptErrorCode.ScriptException;
            }
            finally
            {
                context.Runtime.Depth--;
            }
        }

        private static JavaScriptErrorCode WithValue(JavaScriptValue reference, Func<Context, JsValue, JavaScriptErrorCode> body)
        {
            return InContext(context =>
            {
                JsValue value = Target<JsValue>(reference.reference);
                return value == null ? JavaScriptErrorCode.InvalidArgument : body(context, value);
            });
        }

        private static JavaScriptErrorCode WithObject(JavaScriptValue reference, Func<Context, ObjectInstance, JavaScriptErrorCode> body)
        {
            return WithValue(reference, (context, value) =>
                value is ObjectInstance instance ? body(context, instance) : JavaScriptErrorCode.ArgumentNotObject);
        }

        private static JavaScriptErrorCode Produce(out JavaScriptValue result, Func<Context, JsValue> body)
        {
            JavaScriptValue produced = JavaScriptValue.Invalid;
            JavaScriptErrorCode error = InContext(context =>
            {
                produced = Wrap(context, body(context));
                return JavaScriptErrorCode.NoError;
            });
            result = produced;
            return error;
        }

        /// <summary>
        /// The attributes and thread service callback are ignored in this stub. chakra.dll applies
        /// them, and it makes JsDisableRuntimeExecution fail with JsErrorCannotDisableExecution
        /// unless the runtime was created with JsRuntimeAttributeAllowScriptInterrupt. This stub
        /// cancels any runtime.
        /// </summary>
        public static JavaScriptErrorCode JsCreateRuntime(JavaScriptRuntimeAttributes attributes, JavaScriptThreadServiceCallback threadService, out JavaScriptRuntime runtime)
        {
            var created = new Runtime();
            runtime = new JavaScriptRuntime(NewHandle(created, created));
            return JavaScriptErrorCode.NoError;
        }

        public static JavaScriptErrorCode JsCreateContext(JavaScriptRuntime runtime, out JavaScriptContext newContext)
        {
            newContext = JavaScriptContext.Invalid;
            Runtime owner = Target<Runtime>(runtime.handle);
            if (owner == null)
            {
                return JavaScriptErrorCode.InvalidArgument;
            }

            var context = new Context
            {
                Runtime = owner,
                Engine = new Engine(options => options.CancellationToken(owner.Stop.Token).LimitRecursion(500))
            };
            owner.Contexts.Add(context);
            newContext = new JavaScriptContext(NewHandle(context, owner));
            return JavaScriptErrorCode.NoError;
        }

        public static JavaScriptErrorCode JsSetCurrentContext(JavaScriptContext context)
        {
            if (context.reference == 0)
            {
                current = null;
                return JavaScriptErrorCode.NoError;
            }

            Context target = Target<Context>(context.reference);
            if (target == null)
            {
                return JavaScriptErrorCode.InvalidArgument;
            }
            current = target;
            return JavaScriptErrorCode.NoError;
        }

        /// <summary>
        /// Jint runs promise jobs from its own queue at the end of each script and call, so the
        /// host's queue is never handed one.
        /// </summary>
        public static JavaScriptErrorCode JsSetPromiseContinuationCallback(JavaScriptPromiseContinuationCallback promiseContinuationCallback, nint callbackState)
        {
            return current == null ? JavaScriptErrorCode.NoCurrentContext : JavaScriptErrorCode.NoError;
        }

        /// <summary>
        /// Stops the runtime's running script (from any thread) and every later call into it.
        /// </summary>
        public static JavaScriptErrorCode JsDisableRuntimeExecution(JavaScriptRuntime runtime)
        {
            Runtime target = Target<Runtime>(runtime.handle);
            if (target == null)
            {
                return JavaScriptErrorCode.InvalidArgument;
            }
            target.Stop.Cancel();
            return JavaScriptErrorCode.NoError;
        }

        /// <summary>
        /// A runtime still running script, or whose context is current, is in use and stays.
        /// </summary>
        public static JavaScriptErrorCode JsDisposeRuntime(JavaScriptRuntime runtime)
        {
            Runtime target = Target<Runtime>(runtime.handle);
            if (target == null)
            {
                return JavaScriptErrorCode.InvalidArgument;
            }
            if (target.Depth > 0 || current?.Runtime == target)
            {
                return JavaScriptErrorCode.RuntimeInUse;
            }

            foreach (var entry in handles)
            {
                if (entry.Value.Owner == target)
                {
                    handles.TryRemove(entry.Key, out _);
                }
            }
            foreach (Context context in target.Contexts)
            {
                context.Engine.Dispose();
            }
            return JavaScriptErrorCode.NoError;
        }

        /// <summary>
        /// A syntax error gives JsErrorScriptCompile and, as chakra.dll does, a SyntaxError carrying
        /// line and column (from 0) and the source text of that line.
        /// </summary>
        public static JavaScriptErrorCode JsRunScript(string script, JavaScriptSourceContext sourceContext, string sourceUrl, out JavaScriptValue result)
        {
            JavaScriptValue produced = JavaScriptValue.Invalid;
            JavaScriptErrorCode error = InContext(context =>
            {
                Prepared<Acornima.Ast.Script> prepared;
                try
                {
                    prepared = Engine.PrepareScript(script, sourceUrl);
                }
                catch (ScriptPreparationException e) when (e.InnerException is ParseErrorException parseError)
                {
                    ObjectInstance compileError = context.Engine.Construct("SyntaxError", new JsString(parseError.Description));
                    string[] lines = script.Split('\n');
                    int line = Math.Clamp(parseError.LineNumber - 1, 0, lines.Length - 1);
                    compileError.Set("line", line);
                    compileError.Set("column", parseError.Column);
                    compileError.Set("source", lines[line].TrimEnd('\r'));
                    context.Exception = compileError;
                    return JavaScriptErrorCode.ScriptCompile;
                }

                produced = Wrap(context, context.Engine.Evaluate(prepared));
                return JavaScriptErrorCode.NoError;
            });
            result = produced;
            return error;
        }

        /// <summary>
        /// arguments[0] is this; the promise jobs the call queued run before it returns.
        /// </summary>
        public static JavaScriptErrorCode JsCallFunction(JavaScriptValue function, JavaScriptValue[] arguments, ushort argumentCount, out JavaScriptValue result)
        {
            JavaScriptValue produced = JavaScriptValue.Invalid;
            JavaScriptErrorCode error = WithValue(function, (context, callee) =>
            {
                if (argumentCount < 1 || arguments == null || arguments.Length < argumentCount)
                {
                    return JavaScriptErrorCode.InvalidArgument;
                }

                var values = new JsValue[argumentCount];
                for (int i = 0; i < argumentCount; i++)
                {
                    values[i] = Target<JsValue>(arguments[i].reference);
                    if (values[i] == null)
                    {
                        return JavaScriptErrorCode.InvalidArgument;
                    }
                }

                JsValue returned = context.Engine.Call(callee, values[0], values[1..]);
                context.Engine.Advanced.ProcessTasks();
                produced = Wrap(context, returned);
                return JavaScriptErrorCode.NoError;
            });
            result = produced;
            return error;
        }

        /// <summary>
        /// The native function gets this as arguments[0]. What it throws reaches the script as an
        /// Error, and an exception left in the engine by a call it made is thrown on into the script.
        /// </summary>
        public static JavaScriptErrorCode JsCreateFunction(JavaScriptNativeFunction nativeFunction, nint callbackData, out JavaScriptValue function)
        {
            return Produce(out function, context =>
            {
                ClrFunction created = null;
                created = new ClrFunction(context.Engine, "", (self, values) =>
                {
                    (callScopes ??= new Stack<List<nint>>()).Push(new List<nint>());
                    try
                    {
                        return CallNative(context, nativeFunction, created, self, values, callbackData);
                    }
                    finally
                    {
                        foreach (nint handle in callScopes.Pop())
                        {
                            if (handles.TryGetValue(handle, out Handle entry) && entry.Count == 0)
                            {
                                handles.TryRemove(handle, out _);
                            }
                        }
                    }
                });
                return created;
            });
        }

        /// <summary>
        /// Calls the host's function with this and the arguments as handles; its result is read
        /// before the handles of the call are freed.
        /// </summary>
        private static JsValue CallNative(Context context, JavaScriptNativeFunction nativeFunction, ClrFunction created, JsValue self, JsValue[] values, nint callbackData)
        {
            var arguments = new JavaScriptValue[values.Length + 1];
            arguments[0] = Wrap(context, self);
            for (int i = 0; i < values.Length; i++)
            {
                arguments[i + 1] = Wrap(context, values[i]);
            }

            JavaScriptValue returned;
            try
            {
                // isConstructCall is always false in this stub, even when the script calls the
                // function with new. chakra.dll passes true for a construct call.
                returned = nativeFunction(Wrap(context, created), false, arguments, (ushort)arguments.Length, callbackData);
            }
            catch (Exception e) when (e is not ExecutionCanceledException && context.Exception == null)
            {
                if (e is JavaScriptScriptException scriptException && Target<JsValue>(scriptException.Error.reference) is JsValue thrown)
                {
                    throw new JintScriptException(thrown);
                }
                throw new JintScriptException(context.Engine.Intrinsics.Error, e.Message);
            }
            catch (Exception) when (context.Exception != null)
            {
                returned = JavaScriptValue.Invalid;
            }

            if (context.Exception != null)
            {
                JsValue pending = context.Exception;
                context.Exception = null;
                throw new JintScriptException(pending);
            }
            return Target<JsValue>(returned.reference) ?? JsValue.Undefined;
        }

        public static JavaScriptErrorCode JsGetAndClearException(out JavaScriptValue exception)
        {
            exception = JavaScriptValue.Invalid;
            Context context = current;
            if (context == null)
            {
                return JavaScriptErrorCode.NoCurrentContext;
            }
            if (context.Exception == null)
            {
                return JavaScriptErrorCode.InvalidArgument;
            }

            exception = Wrap(context, context.Exception);
            context.Exception = null;
            return JavaScriptErrorCode.NoError;
        }

        public static JavaScriptErrorCode JsGetGlobalObject(out JavaScriptValue globalObject)
        {
            return Produce(out globalObject, context => context.Engine.Global);
        }

        public static JavaScriptErrorCode JsGetNullValue(out JavaScriptValue nullValue)
        {
            return Produce(out nullValue, context => JsValue.Null);
        }

        public static JavaScriptErrorCode JsGetTrueValue(out JavaScriptValue trueValue)
        {
            return Produce(out trueValue, context => JsBoolean.True);
        }

        public static JavaScriptErrorCode JsIntToNumber(int intValue, out JavaScriptValue value)
        {
            return Produce(out value, context => JsNumber.Create(intValue));
        }

        public static JavaScriptErrorCode JsPointerToString(string stringValue, nuint stringLength, out JavaScriptValue value)
        {
            return Produce(out value, context => new JsString(stringValue.Substring(0, (int)stringLength)));
        }

        public static JavaScriptErrorCode JsCreateObject(out JavaScriptValue obj)
        {
            return Produce(out obj, context => new JsObject(context.Engine));
        }

        public static JavaScriptErrorCode JsGetValueType(JavaScriptValue value, out JavaScriptValueType type)
        {
            JavaScriptValueType kind = JavaScriptValueType.Undefined;
            JavaScriptErrorCode error = WithValue(value, (context, target) =>
            {
                kind = target switch
                {
                    _ when target.IsUndefined() => JavaScriptValueType.Undefined,
                    _ when target.IsNull() => JavaScriptValueType.Null,
                    JsNumber => JavaScriptValueType.Number,
                    JsString => JavaScriptValueType.String,
                    JsBoolean => JavaScriptValueType.Boolean,
                    JsSymbol => JavaScriptValueType.Symbol,
                    Jint.Native.Function.Function => JavaScriptValueType.Function,
                    JsError => JavaScriptValueType.Error,
                    JsArray => JavaScriptValueType.Array,
                    JsArrayBuffer => JavaScriptValueType.ArrayBuffer,
                    JsTypedArray => JavaScriptValueType.TypedArray,
                    _ => JavaScriptValueType.Object
                };
                return JavaScriptErrorCode.NoError;
            });
            type = kind;
            return error;
        }

        public static JavaScriptErrorCode JsAddRef(JavaScriptValue reference, out uint count)
        {
            count = 0;
            if (!handles.TryGetValue(reference.reference, out Handle entry))
            {
                return JavaScriptErrorCode.InvalidArgument;
            }
            count = (uint)Interlocked.Increment(ref entry.Count);
            return JavaScriptErrorCode.NoError;
        }

        /// <summary>
        /// The handle is freed when its count comes back to 0.
        /// </summary>
        public static JavaScriptErrorCode JsRelease(JavaScriptValue reference, out uint count)
        {
            count = 0;
            if (!handles.TryGetValue(reference.reference, out Handle entry))
            {
                return JavaScriptErrorCode.InvalidArgument;
            }
            int left = Interlocked.Decrement(ref entry.Count);
            if (left <= 0)
            {
                handles.TryRemove(reference.reference, out _);
                left = 0;
            }
            count = (uint)left;
            return JavaScriptErrorCode.NoError;
        }

        public static JavaScriptErrorCode JsBooleanToBool(JavaScriptValue value, out bool boolValue)
        {
            return Read(value, out boolValue, (JsBoolean target) => TypeConverter.ToBoolean(target));
        }

        public static JavaScriptErrorCode JsNumberToDouble(JavaScriptValue value, out double doubleValue)
        {
            return Read(value, out doubleValue, (JsNumber target) => TypeConverter.ToNumber(target));
        }

        public static JavaScriptErrorCode JsNumberToInt(JavaScriptValue value, out int intValue)
        {
            return Read(value, out intValue, (JsNumber target) => TypeConverter.ToInt32(target));
        }

        public static JavaScriptErrorCode JsStringToPointer(JavaScriptValue value, out string stringValue, out nuint stringLength)
        {
            JavaScriptErrorCode error = Read(value, out stringValue, (JsString target) => target.ToString());
            stringLength = (nuint)(stringValue?.Length ?? 0);
            return error;
        }

        /// <summary>
        /// Reads a value of type TValue only; any other type is an invalid argument.
        /// </summary>
        private static JavaScriptErrorCode Read<TValue, T>(JavaScriptValue value, out T result, Func<TValue, T> read) where TValue : JsValue
        {
            T got = default;
            JavaScriptErrorCode error = WithValue(value, (context, target) =>
            {
                if (target is not TValue typed)
                {
                    return JavaScriptErrorCode.InvalidArgument;
                }
                got = read(typed);
                return JavaScriptErrorCode.NoError;
            });
            result = got;
            return error;
        }

        public static JavaScriptErrorCode JsConvertValueToBoolean(JavaScriptValue value, out JavaScriptValue booleanValue)
        {
            return Convert(value, out booleanValue, (context, target) => TypeConverter.ToBoolean(target) ? JsBoolean.True : JsBoolean.False);
        }

        public static JavaScriptErrorCode JsConvertValueToNumber(JavaScriptValue value, out JavaScriptValue numberValue)
        {
            return Convert(value, out numberValue, (context, target) => JsNumber.Create(TypeConverter.ToNumber(target)));
        }

        public static JavaScriptErrorCode JsConvertValueToString(JavaScriptValue value, out JavaScriptValue stringValue)
        {
            return Convert(value, out stringValue, (context, target) => new JsString(TypeConverter.ToString(target)));
        }

        public static JavaScriptErrorCode JsConvertValueToObject(JavaScriptValue value, out JavaScriptValue objectValue)
        {
            return Convert(value, out objectValue, (context, target) => target.IsNull() || target.IsUndefined()
                ? throw new JintScriptException(context.Engine.Intrinsics.TypeError, "Object expected")
                : context.Engine.Call(context.Engine.Intrinsics.Object, JsValue.Undefined, new[] { target }));
        }

        private static JavaScriptErrorCode Convert(JavaScriptValue value, out JavaScriptValue result, Func<Context, JsValue, JsValue> conversion)
        {
            JavaScriptValue produced = JavaScriptValue.Invalid;
            JavaScriptErrorCode error = WithValue(value, (context, target) =>
            {
                produced = Wrap(context, conversion(context, target));
                return JavaScriptErrorCode.NoError;
            });
            result = produced;
            return error;
        }

        public static JavaScriptErrorCode JsGetPropertyIdFromName(string name, out JavaScriptPropertyId propertyId)
        {
            // This stub needs no current context, and its ids are shared by all runtimes.
            // chakra.dll requires an active script context for this call and returns
            // JsErrorNoCurrentContext without one.
            nint id = propertyIds.GetOrAdd(name, key =>
            {
                var created = (nint)Interlocked.Increment(ref lastHandle);
                propertyNames[created] = key;
                return created;
            });
            propertyId = new JavaScriptPropertyId(id);
            return JavaScriptErrorCode.NoError;
        }

        public static JavaScriptErrorCode JsGetProperty(JavaScriptValue obj, JavaScriptPropertyId propertyId, out JavaScriptValue value)
        {
            JavaScriptValue produced = JavaScriptValue.Invalid;
            JavaScriptErrorCode error = WithObject(obj, (context, target) =>
            {
                if (!propertyNames.TryGetValue(propertyId.id, out string name))
                {
                    return JavaScriptErrorCode.InvalidArgument;
                }
                produced = Wrap(context, target.Get(name));
                return JavaScriptErrorCode.NoError;
            });
            value = produced;
            return error;
        }

        /// <summary>
        /// With useStrictRules a property that cannot be set throws a TypeError, as in strict mode.
        /// </summary>
        public static JavaScriptErrorCode JsSetProperty(JavaScriptValue obj, JavaScriptPropertyId propertyId, JavaScriptValue value, bool useStrictRules)
        {
            return WithObject(obj, (context, target) =>
            {
                JsValue newValue = Target<JsValue>(value.reference);
                if (newValue == null || !propertyNames.TryGetValue(propertyId.id, out string name))
                {
                    return JavaScriptErrorCode.InvalidArgument;
                }
                if (!target.Set(name, newValue, target) && useStrictRules)
                {
                    throw new JintScriptException(context.Engine.Intrinsics.TypeError, $"Cannot assign to read only property '{name}'");
                }
                return JavaScriptErrorCode.NoError;
            });
        }

        public static JavaScriptErrorCode JsHasIndexedProperty(JavaScriptValue obj, JavaScriptValue index, out bool result)
        {
            bool has = false;
            JavaScriptErrorCode error = WithObject(obj, (context, target) =>
            {
                JsValue key = Target<JsValue>(index.reference);
                if (key == null)
                {
                    return JavaScriptErrorCode.InvalidArgument;
                }
                has = target.HasProperty(TypeConverter.ToPropertyKey(key));
                return JavaScriptErrorCode.NoError;
            });
            result = has;
            return error;
        }

        public static JavaScriptErrorCode JsGetIndexedProperty(JavaScriptValue obj, JavaScriptValue index, out JavaScriptValue result)
        {
            JavaScriptValue produced = JavaScriptValue.Invalid;
            JavaScriptErrorCode error = WithObject(obj, (context, target) =>
            {
                JsValue key = Target<JsValue>(index.reference);
                if (key == null)
                {
                    return JavaScriptErrorCode.InvalidArgument;
                }
                produced = Wrap(context, target.Get(TypeConverter.ToPropertyKey(key)));
                return JavaScriptErrorCode.NoError;
            });
            result = produced;
            return error;
        }
    }
}
