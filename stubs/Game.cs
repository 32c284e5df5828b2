// Stand-in for the game: only what the mod uses, and the game's start of a mod.
// Usage: Game.exe MOD.dll [devmode] [permadeath]
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Verse
{
    public class StaticConstructorOnStartup : Attribute { }

    public class GameInfo
    {
        public bool permadeathMode;
    }

    public class Game
    {
        public GameInfo Info = new GameInfo();

        static void Main(string[] args)
        {
            foreach (Type type in Assembly.LoadFrom(args[0]).GetTypes().Where(t => t.IsDefined(typeof(StaticConstructorOnStartup))))
            {
                RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            }
            Prefs.DevMode = args.Contains("devmode");
            Console.WriteLine("Main menu: dev mode " + Prefs.DevMode);
            Current.Game = new Game();
            Current.Game.Info.permadeathMode = args.Contains("permadeath");
            Console.WriteLine("In game: dev mode " + Prefs.DevMode + ", disabled " + RimWorld.DevModePermanentlyDisabledUtility.Disabled);
        }
    }

    public static class Current
    {
        public static Game Game;
    }

    public static class Prefs
    {
        public static bool DevMode { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }
    }
}

namespace RimWorld
{
    public static class DevModePermanentlyDisabledUtility
    {
        /// <summary>
        /// This stub always reports false, whereas in the game the property can become true once
        /// dev mode has been permanently disabled.
        /// </summary>
        public static bool Disabled { [MethodImpl(MethodImplOptions.NoInlining)] get { return false; } }
    }
}
