// Namespaces that files import but whose classes are reached from the global namespace:
// MidasAnimationController and MidasTouchController import GameSys.Window and
// Games.Configs.LocalConfigData, MaskPanel imports GameConst. (GameSys.Sound is declared in
// AudioManager.cs, Glogger in GLogger.cs.)
namespace GameSys.Window
{
}

namespace Games.Configs.LocalConfigData
{
}

namespace GameConst
{
}
