// Stand-ins for namespaces that GUIManager only names in `using`: the engine's scene manager and
// the localization asset. Nothing of them is called.
namespace UnityEngine.SceneManagement { }
namespace SmartLocalization { }
