// Does a mod's part with the installers, with the stand-in runtime of stubs/ as the host.
using System;
using CriWare;
using Il2CppInterop.Runtime;
using Il2CppNative;
using MELRERO.Sounds.Installer;
using UnityEngine;
using Zenject;

// Allocates a zeroed native object of the named class with the class pointer in its first word,
// and runs no constructor. An unknown name yields a zero class pointer, which NewObject cannot
// resolve.
static IntPtr NewNative(string image, string namespaceName, string name) => IL2CPP.il2cpp_object_new(IL2CPP.GetIl2CppClass(image, namespaceName, name));

// These wrappers only hold pointers, which the installers' fields take below.
CriAtom atom = new(NewNative("CriWare.dll", "CriWare", "CriAtom"));
CriAtomSource atomSource = new(NewNative("CriWare.dll", "CriWare", "CriAtomSource"));
CriWareInitializer initializer = new(NewNative("CriWare.dll", "CriWare", "CriWareInitializer"));
Transform foot = new(NewNative("UnityEngine.CoreModule.dll", "UnityEngine", "Transform"));
Console.WriteLine($"native CriAtom 0x{atom.Pointer:x}, CriAtomSource 0x{atomSource.Pointer:x}, CriWareInitializer 0x{initializer.Pointer:x}, Transform 0x{foot.Pointer:x}");

CombatMusicInstaller combat = new();
CriAtomSourceInstaller source = new();
CriWareProjectInstaller project = new();
PlayerDefaultSoundInstaller player = new();
MonoInstaller[] installers = { combat, source, project, player };
foreach (MonoInstaller installer in installers)
	Console.WriteLine($"created {installer.GetType().Name} at 0x{installer.Pointer:x}");

// A new native object is zero-filled, so the field reads as null until it is set, hence the
// null-conditional.
Console.WriteLine($"PlayerDefaultSoundInstaller._playerFootTransform before it is set: {player._playerFootTransform?.Pointer.ToString("x") ?? "null"}");
// The same CriAtomSource pointer goes into three fields across two installers.
combat._criAtomSource = atomSource;
source.criAtomSource = atomSource;
project.criAtom = atom;
project.criWareInitializer = initializer;
project.criAtomSource = atomSource;
player._playerFootTransform = foot;
// Each read wraps the stored pointer anew, so the output shows pointers rather than the assigned
// wrappers.
Console.WriteLine($"CombatMusicInstaller._criAtomSource 0x{combat._criAtomSource.Pointer:x}");
Console.WriteLine($"CriAtomSourceInstaller.criAtomSource 0x{source.criAtomSource.Pointer:x}");
Console.WriteLine($"CriWareProjectInstaller.criAtom 0x{project.criAtom.Pointer:x}, criWareInitializer 0x{project.criWareInitializer.Pointer:x}, criAtomSource 0x{project.criAtomSource.Pointer:x}");
Console.WriteLine($"PlayerDefaultSoundInstaller._playerFootTransform 0x{player._playerFootTransform.Pointer:x}");

// Each call is logged in NativeRuntime.Calls with the installer's own pointer.
foreach (MonoInstaller installer in installers)
	installer.InstallBindings();

// The field is read back from the same native memory that the setter wrote through player.
PlayerDefaultSoundInstaller wrapped = new(player.Pointer);
Console.WriteLine($"wrapped 0x{wrapped.Pointer:x} again: _playerFootTransform 0x{wrapped._playerFootTransform.Pointer:x}");

Console.WriteLine("native calls:");
// Each call prints oldest first, as Class::Method and the object's address.
foreach (NativeCall call in NativeRuntime.Calls)
	Console.WriteLine($"  {call.Method} on 0x{call.Object:x}");
