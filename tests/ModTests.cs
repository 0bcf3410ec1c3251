/*
 * Tests the mod as the game loads it: the Load helper runs StartPre and Start, but not
 * StartServerSide, on a fresh ServerCoreAPI, and each test then reads the outcome through the
 * API's entity registry and the static GenomeType.Interpreters table. Because that table and
 * EquusDestrierModSystem.HarmonyInstance are static, they are shared across tests, and every Load
 * registers the interpreter again under the same name, overwriting the earlier one.
 */
using System.IO;
using System.Text.Json;
using Genelib;
using Vintagestory.API.Common;
using Vintagestory.API.Server;
using Xunit;

namespace EquusDestrier.Tests
{
    public class ModTests
    {
        // Loads the mod through StartPre and Start as the game does, with the id from src/modinfo.json.
        private static ServerCoreAPI Load()
        {
            // The path is resolved from the test run's working directory, four folders up, so it
            // breaks if the build output folder depth changes.
            var modId = JsonDocument.Parse(File.ReadAllText("../../../../src/modinfo.json")).RootElement.GetProperty("modid").GetString();
            var api = new ServerCoreAPI();
            var modSystem = new EquusDestrierModSystem { Mod = new Mod { Info = new ModInfo { ModID = modId } } };
            modSystem.StartPre(api);
            modSystem.Start(api);
            return api;
        }

        [Fact]
        public void LoadingRegistersEntityClassInterpreterAndHarmonyId()
        {
            var api = Load();
            // A class that was never registered makes CreateEntity throw KeyNotFoundException from
            // the dictionary indexer rather than fail the assertion.
            Assert.IsType<EntityDestrier>(api.CreateEntity("EntityDestrier"));
            Assert.IsType<EquusDestrierInterpreter>(GenomeType.Interpreters["EquusDestrier"]);
            Assert.Equal("equusdestrier", EquusDestrierModSystem.HarmonyInstance.Id);
        }

        /// <summary>
        /// Each case gives the expected index and space-separated genes written gene=allele/allele;
        /// a gene left out is absent from the genome, so HasAllele and IsHomozygous both return
        /// false for it.
        /// </summary>
        [Theory]
        [InlineData(14, "cream=cream/cream grey=grey/grey")]
        [InlineData(9, "grey=grey/grey cream=cream/wildtype")]
        [InlineData(13, "cream=cream/wildtype silver=silver/wildtype")]
        [InlineData(15, "agouti=wildtype/wildtype extension=wildtype/wildtype grey=grey/wildtype")]
        [InlineData(6, "grey=grey/wildtype")]
        [InlineData(3, "grey=grey/wildtype cream=cream/wildtype")]
        [InlineData(12, "silver=silver/wildtype grey=grey/wildtype extension=red/red agouti=black/black")]
        [InlineData(1, "agouti=black/black extension=red/wildtype")]
        [InlineData(0, "agouti=black/wildtype extension=wildtype/red")]
        public void TextureIndexFollowsCoatRules(int expected, string genes)
        {
            var entity = Load().CreateEntity("EntityDestrier");
            var genome = new Genome();
            foreach (var gene in genes.Split(' '))
            {
                // Splitting on both separators gives three parts, e.g. "cream=cream/wildtype"
                // becomes cream, cream, wildtype; a gene named twice keeps its last pair.
                var parts = gene.Split('=', '/');
                genome.Genes[parts[0]] = (parts[1], parts[2]);
            }
            GenomeType.Interpreters["EquusDestrier"].Interpret(new EntityBehaviorGenetics(entity) { Genome = genome });
            // GetInt returns 0 for a key never written, so the case expecting 0 also passes if the
            // interpreter sets nothing.
            Assert.Equal(expected, entity.WatchedAttributes.GetInt("textureIndex"));
        }
    }
}
