// Working replacement for the Genelib mod, written from its callers in src/.
using System.Collections.Generic;
using Vintagestory.API.Common;

namespace Genelib
{
    public interface GeneInterpreter
    {
        string Name { get; }
        void Interpret(EntityBehaviorGenetics genetics);
    }

    public class EntityBehaviorGenetics : EntityBehavior
    {
        public Genome Genome { get; set; }
        public EntityBehaviorGenetics(Entity entity) : base(entity)
        {
        }
    }

    public class Genome
    {
        public Dictionary<string, (string, string)> Genes { get; } = new();
        public bool HasAllele(string gene, string allele) => Genes.TryGetValue(gene, out var a) && (a.Item1 == allele || a.Item2 == allele);
        public bool IsHomozygous(string gene, string allele) => Genes.TryGetValue(gene, out var a) && a.Item1 == allele && a.Item2 == allele;
    }

    public static class GenomeType
    {
        public static Dictionary<string, GeneInterpreter> Interpreters { get; } = new();
        public static void RegisterInterpreter(GeneInterpreter interpreter) => Interpreters[interpreter.Name] = interpreter;
    }
}
