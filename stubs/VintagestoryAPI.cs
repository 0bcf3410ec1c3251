// Stand-in for the Vintage Story game's API: only what src/ uses, so the mod builds and runs without the game.
using System;
using System.Collections.Generic;

namespace Vintagestory.API.Common
{
    public interface ILogger
    {
    }

    public class ModInfo
    {
        public string ModID { get; set; }
    }

    public class Mod
    {
        public ModInfo Info { get; set; }
        public ILogger Logger { get; set; }
    }

    public abstract class ModSystem
    {
        public Mod Mod { get; set; }
        public virtual void StartPre(ICoreAPI api)
        {
        }

        public virtual void Start(ICoreAPI api)
        {
        }

        public virtual void StartServerSide(Server.ICoreServerAPI api)
        {
        }

        public virtual void StartClientSide(Client.ICoreClientAPI api)
        {
        }
    }

    public interface ICoreAPI
    {
        void RegisterEntity(string className, Type entity);
    }

    /// <summary>
    /// This stub only keeps int values in memory and sends nothing anywhere, unlike the game's
    /// SyncedTreeAttribute, which marks changed values so they are synced to clients; a key never
    /// set reads as 0 in both.
    /// </summary>
    public class SyncedTreeAttribute
    {
        private readonly Dictionary<string, int> ints = new();
        public void SetInt(string key, int value) => ints[key] = value;
        public int GetInt(string key) => ints.GetValueOrDefault(key);
    }

    public class Entity
    {
        public SyncedTreeAttribute WatchedAttributes { get; } = new();
    }

    public class EntityAgent : Entity
    {
    }

    public abstract class EntityBehavior
    {
        public Entity entity;
        public EntityBehavior(Entity entity) => this.entity = entity;
    }
}

namespace Vintagestory.API.Server
{
    public interface ICoreServerAPI : Common.ICoreAPI
    {
    }

    // The game's side of the API: keeps the entity classes registered by name and creates entities from them.
    public class ServerCoreAPI : ICoreServerAPI
    {
        private readonly Dictionary<string, Type> entityClasses = new();
        public void RegisterEntity(string className, Type entity) => entityClasses[className] = entity;
        public Common.Entity CreateEntity(string className) => (Common.Entity)Activator.CreateInstance(entityClasses[className]);
    }
}

namespace Vintagestory.API.Client
{
    public interface ICoreClientAPI : Common.ICoreAPI
    {
    }
}
