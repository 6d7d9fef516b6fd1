// Stand-in for the game's Zenject wrappers, which belong to the host: only what src/ uses.
using System;
using Il2CppInterop.Runtime.InteropTypes;

namespace Zenject;

public abstract class MonoInstaller : Il2CppObjectBase
{
	protected MonoInstaller(IntPtr pointer) : base(pointer)
	{
	}

	public abstract void InstallBindings();
}

public abstract class MonoInstaller<TDerived> : MonoInstaller where TDerived : MonoInstaller<TDerived>
{
	protected MonoInstaller(IntPtr pointer) : base(pointer)
	{
	}
}
