// Stand-in for the game's UnityEngine wrappers, which belong to the host: only what src/ uses.
using System;
using Il2CppInterop.Runtime.InteropTypes;

namespace UnityEngine
{
	public class Transform : Il2CppObjectBase
	{
		public Transform(IntPtr pointer) : base(pointer)
		{
		}
	}
}

// Imported by src/ and otherwise unused.
namespace UnityEngine.Internal { }
namespace UnityEngine.Scripting { }
