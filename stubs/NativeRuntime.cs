// Plain managed stand-in for the game's native IL2CPP runtime, which belongs to the host and is not
// rebuilt here. Native objects are zeroed unmanaged memory with their class in the first word;
// classes, fields, methods and exception messages are managed records handed out as GCHandle pointers.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Il2CppNative;

/// <summary>
/// One native call: the method's name, as Class::Method, and the object it ran on.
/// </summary>
public sealed record NativeCall(string Method, IntPtr Object);

public static unsafe class NativeRuntime
{
	private sealed class NativeClass
	{
		public string Image, Namespace, Name;
		public NativeClass Parent;
		public int Size;
		public readonly Dictionary<string, IntPtr> Fields = new();
		public readonly List<NativeMethod> Methods = new();
		public IntPtr Pointer;
	}

	private sealed record NativeMethod(NativeClass Owner, string Name, int Token, Action<IntPtr> Body)
	{
		public IntPtr Pointer;
	}

	private static readonly List<NativeClass> Classes = new();

	private static readonly List<NativeCall> CallList = new();

	private static readonly IntPtr ExceptionClass;

	private static readonly int ExceptionMessageOffset;

	static NativeRuntime()
	{
		// The game's classes that src/ looks up, with the fields and method tokens that it names.
		const string image = "MELRERO.Sound.Installer.dll", installers = "MELRERO.Sounds.Installer";
		DefineClass(image, installers, "CombatMusicInstaller", IntPtr.Zero, new[] { "_criAtomSource" }, ("InstallBindings", 100663297, null), (".ctor", 100663298, null));
		DefineClass(image, installers, "CriAtomSourceInstaller", IntPtr.Zero, new[] { "criAtomSource" }, ("InstallBindings", 100663299, null), (".ctor", 100663300, null));
		DefineClass(image, installers, "CriWareProjectInstaller", IntPtr.Zero, new[] { "criAtom", "criWareInitializer", "criAtomSource" }, ("InstallBindings", 100663301, null), (".ctor", 100663302, null));
		DefineClass(image, installers, "PlayerDefaultSoundInstaller", IntPtr.Zero, new[] { "_playerFootTransform" }, ("InstallBindings", 100663303, null), (".ctor", 100663304, null));
		// The classes of the objects that a caller puts into those fields.
		DefineClass("CriWare.dll", "CriWare", "CriAtom", IntPtr.Zero, new string[0]);
		DefineClass("CriWare.dll", "CriWare", "CriAtomSource", IntPtr.Zero, new string[0]);
		DefineClass("CriWare.dll", "CriWare", "CriWareInitializer", IntPtr.Zero, new string[0]);
		DefineClass("UnityEngine.CoreModule.dll", "UnityEngine", "Transform", IntPtr.Zero, new string[0]);
		ExceptionClass = DefineClass("mscorlib.dll", "System", "Exception", IntPtr.Zero, new[] { "_message" });
		ExceptionMessageOffset = (int)FieldOffset(FindField(ExceptionClass, "_message"));
	}

	/// <summary>
	/// The native calls made so far, oldest first.
	/// </summary>
	public static IReadOnlyList<NativeCall> Calls => CallList;

	/// <summary>
	/// Defines a native class with pointer-sized fields after its parent's, and methods whose bodies
	/// get the object they run on (a null body does nothing). Returns the class pointer.
	/// </summary>
	public static IntPtr DefineClass(string image, string namespaceName, string name, IntPtr parent, string[] fields, params (string Name, int Token, Action<IntPtr> Body)[] methods)
	{
		NativeClass parentClass = parent == IntPtr.Zero ? null : Get<NativeClass>(parent);
		// The first two words are the object's header: its class, then a word left unused here.
		NativeClass nativeClass = new() { Image = image, Namespace = namespaceName, Name = name, Parent = parentClass, Size = parentClass?.Size ?? 2 * IntPtr.Size };
		nativeClass.Pointer = Handle(nativeClass);
		foreach (string field in fields)
		{
			nativeClass.Fields[field] = Handle((uint)nativeClass.Size);
			nativeClass.Size += IntPtr.Size;
		}
		foreach ((string methodName, int token, Action<IntPtr> body) in methods)
		{
			NativeMethod method = new(nativeClass, methodName, token, body);
			method.Pointer = Handle(method);
			nativeClass.Methods.Add(method);
		}
		Classes.Add(nativeClass);
		return nativeClass.Pointer;
	}

	internal static IntPtr FindClass(string image, string namespaceName, string name) =>
		Classes.Find(nativeClass => nativeClass.Image == image && nativeClass.Namespace == namespaceName && nativeClass.Name == name)?.Pointer ?? IntPtr.Zero;

	internal static IntPtr FindField(IntPtr klass, string name) =>
		Get<NativeClass>(klass).Fields.TryGetValue(name, out IntPtr field) ? field : IntPtr.Zero;

	internal static uint FieldOffset(IntPtr field) => Get<uint>(field);

	internal static IntPtr FindMethod(IntPtr klass, int token) =>
		Get<NativeClass>(klass).Methods.Find(method => method.Token == token)?.Pointer ?? IntPtr.Zero;

	internal static IntPtr NewObject(IntPtr klass)
	{
		IntPtr obj = (IntPtr)NativeMemory.AllocZeroed((nuint)Get<NativeClass>(klass).Size);
		*(IntPtr*)obj = klass;
		return obj;
	}

	/// <summary>
	/// Walks from the object's own class up through its parents to the first method of the same name.
	/// </summary>
	internal static IntPtr FindOverride(IntPtr obj, IntPtr method)
	{
		string name = Get<NativeMethod>(method).Name;
		for (NativeClass nativeClass = Get<NativeClass>(*(IntPtr*)obj); nativeClass != null; nativeClass = nativeClass.Parent)
		{
			NativeMethod found = nativeClass.Methods.Find(candidate => candidate.Name == name);
			if (found != null)
				return found.Pointer;
		}
		return IntPtr.Zero;
	}

	/// <summary>
	/// Runs the method's body on obj; when it fails, a native exception object comes back through exc.
	/// </summary>
	internal static IntPtr Invoke(IntPtr method, IntPtr obj, ref IntPtr exc)
	{
		NativeMethod nativeMethod = Get<NativeMethod>(method);
		CallList.Add(new NativeCall(nativeMethod.Owner.Name + "::" + nativeMethod.Name, obj));
		try
		{
			nativeMethod.Body?.Invoke(obj);
		}
		catch (Exception failure)
		{
			exc = NewObject(ExceptionClass);
			*(IntPtr*)(exc + ExceptionMessageOffset) = Handle(failure.Message);
		}
		return IntPtr.Zero;
	}

	internal static string ExceptionMessage(IntPtr exception) =>
		Get<string>(*(IntPtr*)(exception + ExceptionMessageOffset));

	private static IntPtr Handle(object value) => GCHandle.ToIntPtr(GCHandle.Alloc(value));

	private static T Get<T>(IntPtr handle) => (T)GCHandle.FromIntPtr(handle).Target;
}
