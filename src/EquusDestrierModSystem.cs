/*
 * Runs mod startup in two stages. StartPre creates a Harmony instance keyed by the mod id and
 * applies its patches. Start then publishes the static instance, registers the genetics
 * interpreter with GenomeType and binds the class name EntityDestrier to the entity type.
 */
using Genelib;
using HarmonyLib;
using Vintagestory.API.Client;
using Vintagestory.API.Common;
using Vintagestory.API.Server;

namespace EquusDestrier
{
    public class EquusDestrierModSystem : ModSystem
    {
        public string ModId => Mod.Info.ModID;
        public ILogger Logger => Mod.Logger;
        public ICoreAPI Api { get; private set; }
        public static EquusDestrierModSystem Instance { get; private set; }
        public static Harmony HarmonyInstance { get; private set; }

        public override void StartPre(ICoreAPI api)
        {
            base.StartPre(api);

            Api = api;

            HarmonyInstance = new Harmony(ModId);
            HarmonyInstance.PatchAll();
        }

        public override void Start(ICoreAPI api)
        {
            // Instance stays null until Start runs, so code reached during StartPre must not read
            // it.
            Instance = this;
            Api = api;

            GenomeType.RegisterInterpreter(new EquusDestrierInterpreter());

            api.RegisterEntity("EntityDestrier", typeof(EntityDestrier));
        }

        public override void StartServerSide(ICoreServerAPI api)
        {
        }

        public override void StartClientSide(ICoreClientAPI api)
        {
        }
    }
}
