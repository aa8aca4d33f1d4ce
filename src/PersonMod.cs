/*
 * Gives each chair a seated peasant during simulation: every frame, if no child named "Rider"
 * exists, it clones a "Peasant" that has EnemyAISimple, parents the clone to the chair and freezes
 * it in place. When the chair burns out or is destroyed, the rider is told to Die, and when
 * simulation stops the rider is removed.
 */
using UnityEngine;
using spaar.ModLoader;
using TheGuysYouDespise;

namespace Person
{
    public class PersonMod : BlockScript
    {
        void Start()
        {
        }

        void Update() {
            // FindChild only looks up the direct child by name, which is why the clone is renamed
            // "Rider".
            if ((HasBurnedOut() || Destroyed()) && transform.FindChild("Rider")) {
                transform.FindChild("Rider").GetComponent<EnemyAISimple>().Die();
            }
            if (AddPiece.isSimulating) {
                if (!transform.FindChild("Rider"))
                {
                    // FindObjectsOfTypeAll also returns inactive objects, and this scan repeats
                    // every frame until a Peasant is found.
                    GameObject[] all = Resources.FindObjectsOfTypeAll<GameObject>();
                    foreach (GameObject go in all)
                    {
                        if (go.GetComponent<EnemyAISimple>())
                        {
                            if (go.name == "Peasant")
                            {
                                GameObject instance = (GameObject)Instantiate(go, transform.position, transform.rotation);
                                instance.name = "Rider";
                                instance.transform.parent = transform;
                                // Removing the Rigidbody and switching off the AI leaves a static
                                // figure that moves with the chair instead of falling or walking off;
                                // the AI stays so that the Rider can still Die().
                                Destroy(instance.GetComponent<Rigidbody>());
                                instance.GetComponent<EnemyAISimple>().enabled = false;
                                // The clone moves 1.3 units along the chair's own z axis, then is
                                // tipped 90 degrees about x and turned 45 about y.
                                instance.transform.Translate(new Vector3(0, 0, 1.3f), transform);
                                instance.transform.Rotate(new Vector3(90, 0, 0));
                                instance.transform.Rotate(new Vector3(0, 45, 0));
                                // Stops after the first match so that only one rider is cloned.
                                break;
                            }
                        }
                    }
                }
            }
            else if (transform.FindChild("Rider"))
            {
                // Leaving simulation removes the clone, so the next run spawns a fresh one.
                Destroy(transform.FindChild("Rider").gameObject);
            }
        }
    }
}
