/*
 * Gives managed code a handle on a native IL2CPP Zenject installer that holds one CriAtomSource
 * reference. The static constructor resolves the native class, its _criAtomSource field and two
 * methods once, and every other member works through those cached handles. Construction allocates
 * and initializes the native object, InstallBindings forwards to the native method, and the
 * property reads and writes the native field in place.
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

public class CombatMusicInstaller : MonoInstaller
{
	/// <summary>
	/// Zenject calls this while its context installs. Nothing is bound on the managed side: the
	/// call goes straight to the native method with an empty argument list.
	/// </summary>
	public unsafe override void InstallBindings()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr nativeException = IntPtr.Zero;
		IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), CombatMusicInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref nativeException);
		// A native exception is stored in nativeException and rethrown here as a managed one.
		Il2CppException.RaiseExceptionIfNecessary(nativeException);
	}

	/// <summary>
	/// The native object is allocated first and handed to the pointer constructor, and only then
	/// does the native constructor run on it. If that constructor fails, the object is already
	/// wrapped when the managed exception is thrown.
	/// </summary>
	public unsafe CombatMusicInstaller() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<CombatMusicInstaller>.NativeClassPtr))
	{
		IntPtr nativeException = IntPtr.Zero;
		IL2CPP.il2cpp_runtime_invoke(CombatMusicInstaller.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref nativeException);
		Il2CppException.RaiseExceptionIfNecessary(nativeException);
	}

	/// <summary>
	/// The class handle is stored first because class initialization and every field and method
	/// lookup after it take that handle. Methods are found by a numeric token, and the field is
	/// found by its native name.
	/// </summary>
	static CombatMusicInstaller()
	{
		Il2CppClassPointerStore<CombatMusicInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.Sound.Installer.dll", "MELRERO.Sounds.Installer", "CombatMusicInstaller");
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<CombatMusicInstaller>.NativeClassPtr);
		CombatMusicInstaller.NativeFieldInfoPtr__criAtomSource = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<CombatMusicInstaller>.NativeClassPtr, "_criAtomSource");
		CombatMusicInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CombatMusicInstaller>.NativeClassPtr, 100663297);
		CombatMusicInstaller.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CombatMusicInstaller>.NativeClassPtr, 100663298);
	}

	public CombatMusicInstaller(IntPtr pointer) : base(pointer)
	{
	}

	public unsafe CriAtomSource _criAtomSource
	{
		get
		{
			// The field's address is the object's native address plus the field's runtime offset.
			// For example, with the object at address A and an offset of 24, the reference is read
			// from A + 24.
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(CombatMusicInstaller.NativeFieldInfoPtr__criAtomSource);
			IntPtr intPtr2 = *(IntPtr*)((void*)intPtr);
			return (intPtr2 != IntPtr.Zero) ? new CriAtomSource(intPtr2) : null;
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// The store goes through the GC write barrier, so the collector registers the new
			// reference held by the native object.
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, intPtr + (int)IL2CPP.il2cpp_field_get_offset(CombatMusicInstaller.NativeFieldInfoPtr__criAtomSource), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	private static readonly IntPtr NativeFieldInfoPtr__criAtomSource;

	private static readonly IntPtr NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

	private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
}
