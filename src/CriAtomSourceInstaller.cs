/*
 * Wraps a native IL2CPP Zenject installer, built on the generic MonoInstaller base with itself as
 * the type argument, that holds one CriAtomSource reference. The static constructor resolves the
 * native class, field and method handles and caches them in static fields. Construction,
 * InstallBindings and the criAtomSource property all depend on those handles, so that setup has to
 * finish before any of them can work.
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

public class CriAtomSourceInstaller : MonoInstaller<CriAtomSourceInstaller>
{
	public unsafe override void InstallBindings()
	{
		// The returned pointer is discarded, so this line only checks this wrapper's native
		// pointer before the invoke.
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr nativeException = IntPtr.Zero;
		IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), CriAtomSourceInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref nativeException);
		Il2CppException.RaiseExceptionIfNecessary(nativeException);
	}

	/// <summary>
	/// Allocates a fresh native object and then runs the native constructor on it. The object is
	/// already wrapped before that constructor runs.
	/// </summary>
	public unsafe CriAtomSourceInstaller() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<CriAtomSourceInstaller>.NativeClassPtr))
	{
		IntPtr nativeException = IntPtr.Zero;
		IL2CPP.il2cpp_runtime_invoke(CriAtomSourceInstaller.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref nativeException);
		Il2CppException.RaiseExceptionIfNecessary(nativeException);
	}

	static CriAtomSourceInstaller()
	{
		Il2CppClassPointerStore<CriAtomSourceInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.Sound.Installer.dll", "MELRERO.Sounds.Installer", "CriAtomSourceInstaller");
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<CriAtomSourceInstaller>.NativeClassPtr);
		// Fields are looked up by their native name, while the two methods below are looked up by
		// numeric token against the same class handle.
		CriAtomSourceInstaller.NativeFieldInfoPtr_criAtomSource = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<CriAtomSourceInstaller>.NativeClassPtr, "criAtomSource");
		CriAtomSourceInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CriAtomSourceInstaller>.NativeClassPtr, 100663299);
		CriAtomSourceInstaller.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CriAtomSourceInstaller>.NativeClassPtr, 100663300);
	}

	/// <summary>
	/// Wraps an existing native object without running any native constructor. The parameterless
	/// constructor also passes through here after it allocates.
	/// </summary>
	public CriAtomSourceInstaller(IntPtr pointer) : base(pointer)
	{
	}

	public unsafe CriAtomSource criAtomSource
	{
		get
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(CriAtomSourceInstaller.NativeFieldInfoPtr_criAtomSource);
			IntPtr intPtr2 = *(IntPtr*)((void*)intPtr);
			// A zero pointer in the field becomes null. Any other value gets a new wrapper on
			// every read, so two reads give two distinct managed objects over the same native one.
			return (intPtr2 != IntPtr.Zero) ? new CriAtomSource(intPtr2) : null;
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// The offset is looked up again on each write, and the store goes through the GC write
			// barrier, so the collector registers the reference.
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, intPtr + (int)IL2CPP.il2cpp_field_get_offset(CriAtomSourceInstaller.NativeFieldInfoPtr_criAtomSource), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	private static readonly IntPtr NativeFieldInfoPtr_criAtomSource;

	private static readonly IntPtr NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

	private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
}
