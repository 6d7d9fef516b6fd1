// Stand-in for Il2CppInterop.Runtime, which no registry here serves: only the members that src/ calls,
// each forwarding to the stand-in native runtime in NativeRuntime.cs.
using System;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppNative;

namespace Il2CppInterop.Runtime
{
	public static unsafe class IL2CPP
	{
		public static IntPtr GetIl2CppClass(string assemblyName, string namespaceName, string className) => NativeRuntime.FindClass(assemblyName, namespaceName, className);

		public static void il2cpp_runtime_class_init(IntPtr klass)
		{
			// The stand-in classes have no static initialiser to run.
		}

		public static IntPtr GetIl2CppField(IntPtr klass, string fieldName) => NativeRuntime.FindField(klass, fieldName);

		public static IntPtr GetIl2CppMethodByToken(IntPtr klass, int token) => NativeRuntime.FindMethod(klass, token);

		public static IntPtr il2cpp_object_new(IntPtr klass) => NativeRuntime.NewObject(klass);

		public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method) => NativeRuntime.FindOverride(obj, method);

		public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc) => NativeRuntime.Invoke(method, obj, ref exc);

		public static uint il2cpp_field_get_offset(IntPtr field) => NativeRuntime.FieldOffset(field);

		public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr value)
		{
			// The stand-in has no collector to tell, so the barrier is the plain store.
			*(IntPtr*)targetAddress = value;
		}

		public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

		public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj) => obj?.Pointer ?? throw new NullReferenceException();
	}

	public static class Il2CppClassPointerStore<T>
	{
		public static IntPtr NativeClassPtr;
	}

	public class Il2CppException : Exception
	{
		public Il2CppException(IntPtr exception) : base(NativeRuntime.ExceptionMessage(exception))
		{
		}

		public static void RaiseExceptionIfNecessary(IntPtr returnedException)
		{
			if (returnedException != IntPtr.Zero)
				throw new Il2CppException(returnedException);
		}
	}
}

namespace Il2CppInterop.Runtime.InteropTypes
{
	public class Il2CppObjectBase
	{
		public Il2CppObjectBase(IntPtr pointer)
		{
			Pointer = pointer;
		}

		public IntPtr Pointer { get; }
	}
}

// Imported by src/ and otherwise unused.
namespace Il2CppInterop.Runtime.Attributes { }
namespace Il2CppInterop.Runtime.InteropTypes.Arrays { }
