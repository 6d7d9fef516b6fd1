/*
 * Wraps a native IL2CPP Zenject installer that holds three CriWare references: a CriAtom, a
 * CriWareInitializer and a CriAtomSource. The static constructor resolves the class, finds all
 * three fields by name and finds the InstallBindings and constructor methods by token, caching
 * each handle in a static field. All three properties follow one pattern: each finds its field at
 * the cached handle's runtime offset and converts between the native pointer stored there and a
 * managed wrapper. InstallBindings and the parameterless constructor call native methods and turn
 * native exceptions into managed ones.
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

public class CriWareProjectInstaller : MonoInstaller
{
	/// <summary>
	/// Zenject invokes this as part of installing its context. The work happens in the native
	/// method, which is found through the object's virtual table.
	/// </summary>
	public unsafe override void InstallBindings()
	{
		// The result is unused, so this serves only as a check on this wrapper's native pointer
		// before the invoke.
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr nativeException = IntPtr.Zero;
		IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), CriWareProjectInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref nativeException);
		Il2CppException.RaiseExceptionIfNecessary(nativeException);
	}

	/// <summary>
	/// Allocation comes before the native constructor call, because that constructor needs an
	/// object pointer to run on.
	/// </summary>
	public unsafe CriWareProjectInstaller() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<CriWareProjectInstaller>.NativeClassPtr))
	{
		IntPtr nativeException = IntPtr.Zero;
		IL2CPP.il2cpp_runtime_invoke(CriWareProjectInstaller.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref nativeException);
		Il2CppException.RaiseExceptionIfNecessary(nativeException);
	}

	static CriWareProjectInstaller()
	{
		Il2CppClassPointerStore<CriWareProjectInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("MELRERO.Sound.Installer.dll", "MELRERO.Sounds.Installer", "CriWareProjectInstaller");
		// Native class initialization must come before the field and method lookups that follow.
		// All of those lookups need the class handle stored on the line before.
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<CriWareProjectInstaller>.NativeClassPtr);
		CriWareProjectInstaller.NativeFieldInfoPtr_criAtom = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<CriWareProjectInstaller>.NativeClassPtr, "criAtom");
		CriWareProjectInstaller.NativeFieldInfoPtr_criWareInitializer = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<CriWareProjectInstaller>.NativeClassPtr, "criWareInitializer");
		CriWareProjectInstaller.NativeFieldInfoPtr_criAtomSource = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<CriWareProjectInstaller>.NativeClassPtr, "criAtomSource");
		CriWareProjectInstaller.NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CriWareProjectInstaller>.NativeClassPtr, 100663301);
		CriWareProjectInstaller.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CriWareProjectInstaller>.NativeClassPtr, 100663302);
	}

	public CriWareProjectInstaller(IntPtr pointer) : base(pointer)
	{
	}

	public unsafe CriAtom criAtom
	{
		get
		{
			// For example, an object at address A whose criAtom field sits at offset 16 has that
			// reference read from A + 16.
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(CriWareProjectInstaller.NativeFieldInfoPtr_criAtom);
			IntPtr intPtr2 = *(IntPtr*)((void*)intPtr);
			// A zero pointer in the field becomes null. Any other value is wrapped in a new
			// managed CriAtom on each read.
			return (intPtr2 != IntPtr.Zero) ? new CriAtom(intPtr2) : null;
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// The write barrier tells the collector about the new reference. A plain store at the
			// same address would bypass it.
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, intPtr + (int)IL2CPP.il2cpp_field_get_offset(CriWareProjectInstaller.NativeFieldInfoPtr_criAtom), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	public unsafe CriWareInitializer criWareInitializer
	{
		get
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(CriWareProjectInstaller.NativeFieldInfoPtr_criWareInitializer);
			IntPtr intPtr2 = *(IntPtr*)((void*)intPtr);
			// The result is null whenever the native field is unset, so callers must check it
			// before using the initializer.
			return (intPtr2 != IntPtr.Zero) ? new CriWareInitializer(intPtr2) : null;
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, intPtr + (int)IL2CPP.il2cpp_field_get_offset(CriWareProjectInstaller.NativeFieldInfoPtr_criWareInitializer), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	public unsafe CriAtomSource criAtomSource
	{
		get
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(CriWareProjectInstaller.NativeFieldInfoPtr_criAtomSource);
			IntPtr intPtr2 = *(IntPtr*)((void*)intPtr);
			// As with the other two properties, the wrapper is created per read, so comparing two
			// reads by reference does not tell whether they point at the same native source.
			return (intPtr2 != IntPtr.Zero) ? new CriAtomSource(intPtr2) : null;
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, intPtr + (int)IL2CPP.il2cpp_field_get_offset(CriWareProjectInstaller.NativeFieldInfoPtr_criAtomSource), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	/// <summary>
	/// These field handles are assigned only in the static constructor, and each property access
	/// reads one of them to get its offset.
	/// </summary>
	private static readonly IntPtr NativeFieldInfoPtr_criAtom;

	private static readonly IntPtr NativeFieldInfoPtr_criWareInitializer;

	private static readonly IntPtr NativeFieldInfoPtr_criAtomSource;

	private static readonly IntPtr NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

	private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
}
