// Namespaces that `using` lines of the game's files name but that hold nothing the build uses.
namespace AppDto { }
namespace Battle { }
namespace CLRWraper { }
namespace CustomFlat { }
namespace DataModel { }
namespace DevelopTools { }
namespace Engine.Utility { }
namespace EngineCore { }
namespace Foundation { }
namespace GameClient { }
namespace Net { }
namespace ResData { }
namespace Unity3D { }
namespace x3d { }
namespace xc { }
