/*
 * Registers one custom block, the Peasant Chair, with the mod loader: the metadata properties
 * describe the mod, and OnLoad builds the block's icon, colliders, properties and script list and
 * passes them to BlockLoader.AddModBlock under id 117, so that each placed block runs PersonMod.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using spaar.ModLoader;
using TheGuysYouDespise;

namespace Person
{
    public class BesiegeModLoader : Mod
    {

        public GameObject temp;
        public override string Name
        {
            get
            {
                return "PersonMod";
            }
        }
        public override string DisplayName
        {
            get
            {
                return "Person Mod";
            }
        }
        public override string BesiegeVersion
        {
            get
            {
                return "v0.11";
            }
        }
        public override string Author
        {
            get
            {
                return "SampleAuthor";
            }
        }
        public override Version Version
        {
            get
            {
                return new Version(100, 100);
            }
        }
        public override bool CanBeUnloaded
        {
            get
            {
                return true;
            }
        }
        public override void OnLoad()
        {
            VisualOffset vof = new VisualOffset(Vector3.zero, Vector3.zero, Vector3.zero);
            Icon ico = new Icon(1f, new Vector3(-0.1f, -0.1f, 0f), Vector3.zero);
            List<ColliderComposite> col = new List<ColliderComposite>()
            {
           new ColliderComposite(new Vector3(1f, 1f, 0.1f), new Vector3(0f, 0f, 0.1f), Vector3.zero),
            new ColliderComposite(new Vector3(1f, 0.1f, 1f), new Vector3(0f, 0.5f, 0.8f), Vector3.zero)
            };
            // The calls are chained, so each one is applied to the same properties object that
            // ends up in bp.
            BlockProperties bp = new BlockProperties()
                   .Burnable(2f)
                   .CanBeDamaged(1f);
            // An empty list registers the block with no needed resources.
            List<NeededResource> res = new List<NeededResource>();
            // These script types are attached to the block when it is placed; PersonMod supplies
            // the seated rider.
            Type[] scr = { typeof(PersonMod)};
            // Registration happens once per load; the .obj and .png names pick the mesh and
            // texture files, and 117 is the block's id.
            BlockLoader.AddModBlock(117, "ChairBlock.obj", "ChairBlock.png", "Peasant Chair", ico, bp, col, res, 0.5f, vof , scr, false);
        }
        public override void OnUnload()
        {
         
        }
    }
}
