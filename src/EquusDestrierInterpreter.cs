/*
 * Picks a texture index from a creature's genome and stores it in the watched attribute
 * textureIndex. Interpret is reached through the GeneInterpreter interface, and getTextureIndex
 * checks four special cases in a fixed order, then adds a shift from extension or agouti to a base
 * color offset.
 */
using Genelib;

namespace EquusDestrier
{
    public class EquusDestrierInterpreter : GeneInterpreter
    {
        public string Name => "EquusDestrier";

        void GeneInterpreter.Interpret(EntityBehaviorGenetics genetics)
        {
            genetics.entity.WatchedAttributes.SetInt("textureIndex", getTextureIndex(genetics.Genome));
        }

        private static int getTextureIndex(Genome genome)
        {
            int textureIndex = 0;

            // The early returns are ordered, so homozygous cream wins over homozygous grey, and
            // both win over cream carried with silver.
            int cream_base = 3;
            int grey_base = 6;
            int grey_homozygous = 9;
            int silver_base = 10;
            int silvering_cream = 13;
            int cream_homozygous = 14;
            int wildtype_bay = 15;

            //Cream
            if (genome.IsHomozygous("cream", "cream"))
            {
                return cream_homozygous;
            }

            //Grey
            if (genome.IsHomozygous("grey", "grey"))
            {
                return grey_homozygous;
            }

            //Silvering cream
            if (genome.HasAllele("cream", "cream") && genome.HasAllele("silver", "silver"))
            {
                return silvering_cream;
            }

            //Wildtype bay
            if (genome.IsHomozygous("agouti", "wildtype") && genome.IsHomozygous("extension", "wildtype"))
            {
                return wildtype_bay;
            }

            //Base colors
            if (genome.HasAllele("grey", "grey")) { textureIndex = grey_base; }
            // Later matches overwrite earlier ones, so silver outranks cream and cream outranks
            // grey.
            if (genome.HasAllele("cream", "cream")) { textureIndex = cream_base; }

            if (genome.HasAllele("silver", "silver")) { textureIndex = silver_base; }

            // Red extension is checked before black agouti and adds 2, so a grey carrier that is
            // homozygous red gives 6 + 2 = 8.
            if (genome.IsHomozygous("extension", "red")) { return textureIndex + 2; }
            if (genome.IsHomozygous("agouti", "black")) { return textureIndex + 1; }

            return textureIndex;
        }

    }
}
