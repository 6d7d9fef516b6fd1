// Stand-in for the game's CriWare wrappers, which belong to the host: only what src/ uses.
using System;
using Il2CppInterop.Runtime.InteropTypes;

namespace CriWare;

public class CriAtom : Il2CppObjectBase
{
	public CriAtom(IntPtr pointer) : base(pointer)
	{
	}
}

public class CriAtomSource : Il2CppObjectBase
{
	public CriAtomSource(IntPtr pointer) : base(pointer)
	{
	}
}

public class CriWareInitializer : Il2CppObjectBase
{
	public CriWareInitializer(IntPtr pointer) : base(pointer)
	{
	}
}
