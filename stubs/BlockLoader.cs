// Stand-in for TGYD's BlockLoader: reads a block's files from Blocks/ and keeps it by id as a prototype.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace TheGuysYouDespise
{
    public static class BlockLoader
    {
        public static Dictionary<int, GameObject> blocks = new Dictionary<int, GameObject>();

        public static void AddModBlock(int id, string obj, string texture, string name, Icon icon, BlockProperties properties, List<ColliderComposite> colliders, List<NeededResource> resources, float mass, VisualOffset offset, Type[] scripts, bool option)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory + "Blocks/";
            // The bytes are read and then dropped, so a missing file still throws but the block
            // gets no mesh or texture, unlike the real loader, which builds them from these files.
            File.ReadAllBytes(folder + "Obj/" + obj);
            File.ReadAllBytes(folder + "Textures/" + texture);
            GameObject block = new GameObject(name);
            foreach (Type script in scripts)
            {
                block.AddComponent(script);
            }
            blocks.Add(id, block);
        }
    }

    public class BlockScript : MonoBehaviour
    {
        public bool burnedOut;
        public bool destroyed;

        public bool HasBurnedOut() { return burnedOut; }

        public bool Destroyed() { return destroyed; }
    }

    public class BlockProperties
    {
        public BlockProperties Burnable(float time) { return this; }

        public BlockProperties CanBeDamaged(float health) { return this; }
    }

    public class Icon
    {
        public Icon(float scale, Vector3 position, Vector3 rotation) { }
    }

    public class VisualOffset
    {
        public VisualOffset(Vector3 scale, Vector3 position, Vector3 rotation) { }
    }

    public class ColliderComposite
    {
        public ColliderComposite(Vector3 scale, Vector3 position, Vector3 rotation) { }
    }

    public class NeededResource
    {
    }
}
