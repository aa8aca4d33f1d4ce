// Plays the game's part: loads the mod, places a chair and sends it frames.
using System;
using Person;
using TheGuysYouDespise;
using UnityEngine;

BesiegeModLoader mod = new BesiegeModLoader();
Console.WriteLine(mod.DisplayName + " " + mod.Version + " by " + mod.Author);
mod.OnLoad();
GameObject peasant = new GameObject("Peasant");
// The figure gets the name Peasant and the same two components the tests use, so the chair can
// seat a rider from it.
peasant.AddComponent(typeof(EnemyAISimple));
peasant.AddComponent(typeof(Rigidbody));
// Block 117 exists only after OnLoad has filled BlockLoader.blocks.
GameObject chair = (GameObject)GameObject.Instantiate(BlockLoader.blocks[117], Vector3.zero, new Quaternion());
AddPiece.isSimulating = true;
chair.SendMessage("Update");
Transform rider = chair.transform.FindChild("Rider");
Console.WriteLine("Rider at " + rider.position);
chair.GetComponent<PersonMod>().burnedOut = true;
chair.SendMessage("Update");
Console.WriteLine("Rider dead: " + rider.GetComponent<EnemyAISimple>().isDead);
AddPiece.isSimulating = false;
chair.SendMessage("Update");
// The cast uses Object's implicit bool, which is false when FindChild returns null.
Console.WriteLine("Rider left: " + (bool)chair.transform.FindChild("Rider"));
if (mod.CanBeUnloaded)
{
    mod.OnUnload();
}
