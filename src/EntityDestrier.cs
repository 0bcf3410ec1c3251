/*
 * Declares the destrier entity type, adding nothing to the engine's agent entity.
 */
using Vintagestory.API.Common;
using Vintagestory.API.Server;
using Vintagestory.API.Client;

namespace EquusDestrier
{
    public class EntityDestrier : EntityAgent
    {
    }
}
