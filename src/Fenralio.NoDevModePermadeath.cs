/*
 * Keeps developer mode off in permadeath games: on startup Harmony patches two getters so that,
 * while the loaded game reports permadeath, the dev-mode-disabled flag reads true and the dev-mode
 * preference reads false.
 */
using Verse;
using RimWorld;
using HarmonyLib;

namespace NoDevModePermadeath
{
    [StaticConstructorOnStartup]
    public static class NoDevModePermadeath
    {
        static NoDevModePermadeath()
        {
            Harmony harmony = new Harmony("Fenralio.NoDevModePermadeath");
            harmony.PatchAll();
        }

        public static bool permadeathMode
        {
            get
            {
                // With no game or info loaded, this yields false, so both patched getters keep
                // their own values.
                return Current.Game?.Info?.permadeathMode ?? false;
            }
        }
    }

    [HarmonyPatch(typeof(DevModePermanentlyDisabledUtility), "Disabled", MethodType.Getter)]
    class DevModePermanentlyDisabledUtility_Disabled_Getter_Patch
    {
        public static void Postfix(ref bool __result)
        {
            // Only turns false into true; an already-true result is never reset.
            if (!__result)
            {
                __result = NoDevModePermadeath.permadeathMode;
            }
        }
    }


    [HarmonyPatch(typeof(Prefs), "DevMode", MethodType.Getter)]
    class Prefs_DevMode_Getter_Patch
    {
        public static void Postfix(ref bool __result)
        {
            if (__result)
            {
                __result = ! NoDevModePermadeath.permadeathMode;
            }
        }
    }

}
