/*
 * Wraps a native IL2CPP Zenject installer that keeps a reference to a Transform, exposed here as
 * _playerFootTransform. The static constructor looks up handles for the class, that field and two
 * methods once. The constructors and InstallBindings then invoke native methods through those
 * handles, while the property reads and writes the native field in place.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Attributes;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using UnityEngine;
using UnityEngine.Internal;
using UnityEngine.Scripting;
using CriWare;
using Zenject;

namespace MELRERO.Sounds.Installer;

public class PlayerDefaultSoundInstaller : MonoInstaller
{
	public unsafe override void InstallBindings()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr nativeException = IntPtr.Zero;
		// The method is resolved through the virtual table, so a native override runs, and any
		// native exception comes back in nativeException.
		IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), PlayerDefaultSoundInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref nativeException);
		// When the invoke reports no exception, nativeException stays zero and execution simply
		// continues. Otherwise the native exception is thrown as a managed one.
		Il2CppException.RaiseExceptionIfNecessary(nativeException);
	}

	/// <summary>
	/// The native object is allocated and wrapped before the native constructor runs on it. A
	/// failure in that constructor is rethrown after the wrapper already exists.
	/// </summary>
	public unsafe PlayerDefaultSoundInstaller() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<PlayerDefaultSoundInstaller>.NativeClassPtr))
	{
		IntPtr nativeException = IntPtr.Zero;
		IL2CPP.il2cpp_runtime_invoke(PlayerDefaultSoundInstaller.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref nativeException);
		Il2CppException.RaiseExceptionIfNecessary(nativeException);
	}

	static PlayerDefaultSoundInstaller()
	{
		// Every later lookup takes this class handle, so it has to be stored first, followed by
		// native class initialization.
		Il2CppClassPointerStore<PlayerDefaultSoundInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.Sound.Installer.dll", "MELRERO.Sounds.Installer", "PlayerDefaultSoundInstaller");
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<PlayerDefaultSoundInstaller>.NativeClassPtr);
		// The field is found by its native name. The two methods after it are found by numeric
		// token.
		PlayerDefaultSoundInstaller.NativeFieldInfoPtr__playerFootTransform = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<PlayerDefaultSoundInstaller>.NativeClassPtr, "_playerFootTransform");
		PlayerDefaultSoundInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PlayerDefaultSoundInstaller>.NativeClassPtr, 100663303);
		PlayerDefaultSoundInstaller.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PlayerDefaultSoundInstaller>.NativeClassPtr, 100663304);
	}

	/// <summary>
	/// Wraps an existing native object directly, without running the native constructor.
	/// </summary>
	public PlayerDefaultSoundInstaller(IntPtr pointer) : base(pointer)
	{
	}

	public unsafe Transform _playerFootTransform
	{
		get
		{
			// The field lives at the object's native address plus its runtime offset. For example,
			// an offset of 32 from address A means the pointer is read from A + 32.
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(PlayerDefaultSoundInstaller.NativeFieldInfoPtr__playerFootTransform);
			IntPtr intPtr2 = *(IntPtr*)((void*)intPtr);
			// An unset field yields null. A set field yields a new Transform wrapper on every
			// read.
			return (intPtr2 != IntPtr.Zero) ? new Transform(intPtr2) : null;
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// The offset is recomputed on each write. The store goes through the GC write barrier,
			// so the collector sees the reference the native object now holds.
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, intPtr + (int)IL2CPP.il2cpp_field_get_offset(PlayerDefaultSoundInstaller.NativeFieldInfoPtr__playerFootTransform), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	/// <summary>
	/// Set once in the static constructor and read on every property access to find the field's
	/// offset.
	/// </summary>
	private static readonly IntPtr NativeFieldInfoPtr__playerFootTransform;

	private static readonly IntPtr NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

	private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
}
