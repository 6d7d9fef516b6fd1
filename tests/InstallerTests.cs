/*
 * Checks the installer wrappers against NativeRuntime. Creating one must allocate an object of its
 * own native class and record its .ctor call, while wrapping a pointer records no call.
 * InstallBindings must record a call on the object, and each field property must read and write
 * the pointer at the native field's offset. The tests read raw object memory through FieldAddress
 * and search the shared call log. That log keeps every call from earlier tests, so each assertion
 * matches on its own object pointer rather than on counts or order.
 */
using System;
using CriWare;
using Il2CppInterop.Runtime;
using Il2CppNative;
using MELRERO.Sounds.Installer;
using UnityEngine;
using Xunit;
using Zenject;

namespace SoundInstallers.Tests;

// One class, so that its tests run one at a time against the one stand-in runtime.
public unsafe class InstallerTests
{
	/// <summary>
	/// These are the image and namespace under which NativeRuntime registers the four installer
	/// classes, whose native names equal the managed type names.
	/// </summary>
	private const string Image = "MELRERO.Sound.Installer.dll", Namespace = "MELRERO.Sounds.Installer";

	/// <summary>
	/// Returns zero when no registered class matches all three strings.
	/// </summary>
	private static IntPtr NativeClass(string image, string namespaceName, string name) => IL2CPP.GetIl2CppClass(image, namespaceName, name);

	private static IntPtr NewNative(string image, string namespaceName, string name) => IL2CPP.il2cpp_object_new(NativeClass(image, namespaceName, name));

	/// <summary>
	/// The object pointer plus the field's byte offset. Offsets start after the two-word header, so
	/// in a 64-bit process CriWareProjectInstaller's criAtom is at 16 and its third field,
	/// criAtomSource, is at 32.
	/// </summary>
	private static IntPtr FieldAddress(MonoInstaller installer, string field) =>
		installer.Pointer + (int)IL2CPP.il2cpp_field_get_offset(IL2CPP.GetIl2CppField(NativeClass(Image, Namespace, installer.GetType().Name), field));

	/// <summary>
	/// Builds a new set on each call, so every test gets fresh native objects and fresh call-log
	/// entries.
	/// </summary>
	private static MonoInstaller[] CreateAll() => new MonoInstaller[] { new CombatMusicInstaller(), new CriAtomSourceInstaller(), new CriWareProjectInstaller(), new PlayerDefaultSoundInstaller() };

	[Fact]
	public void CreatingAllocatesTheInstallersOwnNativeClassAndRunsItsNativeConstructor()
	{
		foreach (MonoInstaller installer in CreateAll())
		{
			string name = installer.GetType().Name;
			// The first word of a native object is its class pointer, so this shows which class
			// was allocated.
			Assert.Equal(NativeClass(Image, Namespace, name), *(IntPtr*)installer.Pointer);
			// Record equality compares both the Class::Method text and the object pointer.
			Assert.Contains(new NativeCall(name + "::.ctor", installer.Pointer), NativeRuntime.Calls);
		}
	}

	[Fact]
	public void WrappingKeepsThePointerAndRunsNoNativeConstructor()
	{
		// This object is made without any constructor, so before the wrap no logged call can name
		// this pointer.
		IntPtr pointer = NewNative(Image, Namespace, "CriAtomSourceInstaller");

		CriAtomSourceInstaller installer = new(pointer);

		Assert.Equal(pointer, installer.Pointer);
		// Any call on this pointer would mean the wrapping constructor invoked native code.
		Assert.DoesNotContain(NativeRuntime.Calls, call => call.Object == pointer);
	}

	[Fact]
	public void InstallBindingsRunsTheNativeMethodOnTheObject()
	{
		foreach (MonoInstaller installer in CreateAll())
		{
			installer.InstallBindings();

			Assert.Contains(new NativeCall(installer.GetType().Name + "::InstallBindings", installer.Pointer), NativeRuntime.Calls);
		}
	}

	[Fact]
	public void EachFieldIsWrittenToItsNativeFieldAndReadBackAsANewWrapper()
	{
		CombatMusicInstaller combat = new();
		CriAtomSourceInstaller source = new();
		CriWareProjectInstaller project = new();
		PlayerDefaultSoundInstaller player = new();
		CriAtomSource atomSource = new(NewNative("CriWare.dll", "CriWare", "CriAtomSource"));
		CriAtom atom = new(NewNative("CriWare.dll", "CriWare", "CriAtom"));
		CriWareInitializer initializer = new(NewNative("CriWare.dll", "CriWare", "CriWareInitializer"));
		Transform foot = new(NewNative("UnityEngine.CoreModule.dll", "UnityEngine", "Transform"));

		combat._criAtomSource = atomSource;
		source.criAtomSource = atomSource;
		project.criAtom = atom;
		project.criWareInitializer = initializer;
		project.criAtomSource = atomSource;
		player._playerFootTransform = foot;

		// Reading raw memory shows that the setter stored the pointer itself at the field's
		// offset.
		Assert.Equal(atomSource.Pointer, *(IntPtr*)FieldAddress(combat, "_criAtomSource"));
		Assert.Equal(atomSource.Pointer, *(IntPtr*)FieldAddress(source, "criAtomSource"));
		Assert.Equal(atom.Pointer, *(IntPtr*)FieldAddress(project, "criAtom"));
		Assert.Equal(initializer.Pointer, *(IntPtr*)FieldAddress(project, "criWareInitializer"));
		Assert.Equal(atomSource.Pointer, *(IntPtr*)FieldAddress(project, "criAtomSource"));
		Assert.Equal(foot.Pointer, *(IntPtr*)FieldAddress(player, "_playerFootTransform"));
		// The getter builds a new wrapper from the stored pointer instead of returning the one
		// assigned.
		Assert.NotSame(atomSource, combat._criAtomSource);
		Assert.Equal(atomSource.Pointer, combat._criAtomSource.Pointer);
		Assert.Equal(atomSource.Pointer, source.criAtomSource.Pointer);
		Assert.Equal(atom.Pointer, project.criAtom.Pointer);
		Assert.Equal(initializer.Pointer, project.criWareInitializer.Pointer);
		Assert.Equal(atomSource.Pointer, project.criAtomSource.Pointer);
		Assert.Equal(foot.Pointer, player._playerFootTransform.Pointer);
	}

	[Fact]
	public void AZeroFieldReadsNullAndWritingNullClearsIt()
	{
		// A zero-filled new object makes the unset field read as null.
		PlayerDefaultSoundInstaller player = new();
		Assert.Null(player._playerFootTransform);

		player._playerFootTransform = new Transform(NewNative("UnityEngine.CoreModule.dll", "UnityEngine", "Transform"));
		// Writing null has to store zero rather than leave the earlier pointer in place.
		player._playerFootTransform = null;

		Assert.Equal(IntPtr.Zero, *(IntPtr*)FieldAddress(player, "_playerFootTransform"));
		Assert.Null(player._playerFootTransform);
	}

	[Fact]
	public void WritingOneOfTheProjectInstallersFieldsLeavesTheOthers()
	{
		CriWareProjectInstaller project = new();
		CriAtom atom = new(NewNative("CriWare.dll", "CriWare", "CriAtom"));

		// Each field has its own pointer-sized slot, so writing criAtom leaves the other two slots
		// zero.
		project.criAtom = atom;
		Assert.Null(project.criWareInitializer);
		Assert.Null(project.criAtomSource);

		project.criAtomSource = new CriAtomSource(NewNative("CriWare.dll", "CriWare", "CriAtomSource"));
		project.criWareInitializer = null;
		Assert.Equal(atom.Pointer, project.criAtom.Pointer);
		Assert.NotNull(project.criAtomSource);
	}

	[Fact]
	public void ANativeSubclassOverrideRunsInsteadAndItsFailureIsThrownAsIl2CppException()
	{
		// FindOverride walks from the object's class up to its parents and matches by name, so
		// this subclass's InstallBindings is found before CombatMusicInstaller's. The token
		// matters only to lookups by token on this class.
		IntPtr subclass = NativeRuntime.DefineClass("Tests.dll", "Tests", "FailingCombatMusicInstaller", NativeClass(Image, Namespace, "CombatMusicInstaller"), new string[0],
			("InstallBindings", 1, obj => throw new InvalidOperationException("no audio device")));
		// The native class is the subclass, while the managed type is the parent's.
		CombatMusicInstaller installer = new(IL2CPP.il2cpp_object_new(subclass));

		// Invoke catches the body's exception and hands back a native exception object whose
		// _message holds the text. Il2CppException then takes that text as its Message.
		Il2CppException failure = Assert.Throws<Il2CppException>(installer.InstallBindings);

		Assert.Equal("no audio device", failure.Message);
		Assert.Contains(new NativeCall("FailingCombatMusicInstaller::InstallBindings", installer.Pointer), NativeRuntime.Calls);
		Assert.DoesNotContain(new NativeCall("CombatMusicInstaller::InstallBindings", installer.Pointer), NativeRuntime.Calls);
	}
}
