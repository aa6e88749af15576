// Stand-in for the Unity engine: namespaces that the project's files only name in a using line.
namespace UnityEngine.Serialization
{
	class Named { }
}

namespace UnityEngine.Rendering
{
	class Named { }
}

namespace UnityScript.Lang
{
	class Named { }
}
