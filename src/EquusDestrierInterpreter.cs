using Genelib;

namespace EquusDestrier
{
    public class EquusDestrierInterpreter : GeneInterpreter
    {
        public string Name => "EquusDestrier";

        void GeneInterpreter.Interpret(EntityBehaviorGenetics genetics)
        {
            var entity = genetics.entity;
            var genome = genetics.Genome;

            // Watched attributes sync to clients, which pick the coat texture from this index.
            entity.WatchedAttributes.SetInt("textureIndex", getTextureIndex(genome));
        }

        /// <summary>
        /// Checks run in order and the first match returns, so each homozygous rule wins over every
        /// later rule.
        /// </summary>
        private static int getTextureIndex(Genome genome)
        {
            // With no modifying allele the base stays 0, so a red-homozygous horse gets 0 + 2 = 2.
            int textureIndex = 0;

            int bay_buckskin = 3;
            int cremello_palomino = 6;
            int dun_cream = 9;
            int perlino_smoky_cream = 10;
            int silver_dapple = 13;
            int black_silver_dapple = 14;
            int creme_perle = 15;

            //Cream
            if (genome.IsHomozygous("cream", "cream"))
            {
                return black_silver_dapple;
            }

            //Grey
            if (genome.IsHomozygous("grey", "grey"))
            {
                return dun_cream;
            }

            //Silvering cream
            if (genome.HasAllele("cream", "cream") && genome.HasAllele("silver", "silver"))
            {
                return silver_dapple;
            }

            //Wildtype bay
            if (genome.IsHomozygous("agouti", "wildtype") && genome.IsHomozygous("extension", "wildtype"))
            {
                return creme_perle;
            }

            //Base colors
            if (genome.HasAllele("grey", "grey")) { textureIndex = cremello_palomino; }
            // Later assignments overwrite earlier ones, so silver outranks cream, and cream
            // outranks grey.
            if (genome.HasAllele("cream", "cream")) { textureIndex = bay_buckskin; }

            if (genome.HasAllele("silver", "silver")) { textureIndex = perlino_smoky_cream; }

            // Red is checked before black, so a horse homozygous for both gets +2; a silver
            // carrier that is red gets 10 + 2 = 12.
            if (genome.IsHomozygous("extension", "red")) { return textureIndex + 2; }
            if (genome.IsHomozygous("agouti", "black")) { return textureIndex + 1; }

            return textureIndex;
        }

    }
}
