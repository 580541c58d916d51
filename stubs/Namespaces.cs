// A stand-in of the Unity engine, linked into src: the namespaces the scripts only name in `using`
// and never call (the engine's root, the ad service, a store asset's anti-cheat types).
namespace Unity { }
namespace UnityEngine.Advertisements { }
namespace CodeStage.AntiCheat.ObscuredTypes { }
namespace CodeStage.AntiCheat.Storage { }
