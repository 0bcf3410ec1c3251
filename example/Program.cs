// Does the game's part: loads the mod as the game would, then prints the coat textureIndex of a destrier
// whose genes are given as arguments, each written gene=allele/allele.
using System;
using System.IO;
using System.Text.Json;
using EquusDestrier;
using Genelib;
using Vintagestory.API.Common;
using Vintagestory.API.Server;

var modId = JsonDocument.Parse(File.ReadAllText("src/modinfo.json")).RootElement.GetProperty("modid").GetString();
var api = new ServerCoreAPI();
var modSystem = new EquusDestrierModSystem { Mod = new Mod { Info = new ModInfo { ModID = modId } } };
modSystem.StartPre(api);
modSystem.Start(api);
modSystem.StartServerSide(api);

var entity = api.CreateEntity("EntityDestrier");
var genome = new Genome();
foreach (var arg in args)
{
    var parts = arg.Split('=', '/');
    genome.Genes[parts[0]] = (parts[1], parts[2]);
}
GenomeType.Interpreters["EquusDestrier"].Interpret(new EntityBehaviorGenetics(entity) { Genome = genome });
Console.WriteLine($"{entity.GetType().Name} textureIndex {entity.WatchedAttributes.GetInt("textureIndex")}");
