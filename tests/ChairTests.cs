/*
 * Checks the chair block that loading the mod registers as id 117. The static constructor loads
 * the mod once, before any test runs. Seat starts simulation, places a chair at (1, 2, 3) next to
 * a figure with the given name, sends two frames and then destroys the figure. Chairs from earlier
 * Seat calls stay in the shared world, and so does AddPiece.isSimulating.
 */
using Person;
using TheGuysYouDespise;
using UnityEngine;
using Xunit;

public class ChairTests
{
    static ChairTests()
    {
        new BesiegeModLoader().OnLoad();
    }

    static GameObject Seat(string figureName)
    {
        AddPiece.isSimulating = true;
        GameObject chair = (GameObject)GameObject.Instantiate(BlockLoader.blocks[117], new Vector3(1f, 2f, 3f), new Quaternion());
        GameObject figure = new GameObject(figureName);
        figure.AddComponent(typeof(EnemyAISimple));
        figure.AddComponent(typeof(Rigidbody));
        // The figure is destroyed only after both frames, so any rider the tests find is a
        // separate object that outlives it.
        chair.SendMessage("Update");
        chair.SendMessage("Update");
        GameObject.Destroy(figure);
        return chair;
    }

    [Fact]
    public void SeatsOneRiderCopiedFromThePeasant()
    {
        // A Guard figure gives no rider, so only the name Peasant is picked up.
        Assert.Null(Seat("Guard").transform.FindChild("Rider"));
        GameObject chair = Seat("Peasant");
        // The search covers the whole world but keeps only children of this chair, so riders of
        // other chairs don't count. It fails if this chair has more than one rider.
        GameObject rider = Assert.Single(Resources.FindObjectsOfTypeAll<GameObject>(), go => go.transform.parent == chair.transform && go.name == "Rider");
        // The peasant had a Rigidbody, and the rider must not.
        Assert.Null(rider.GetComponent<Rigidbody>());
        // The chair sits at z 3, so 4.3 puts the rider 1.3 further along z, checked to 4 decimal
        // places.
        Assert.Equal(4.3f, rider.transform.position.z, 4);
    }

    [Fact]
    public void RemovesTheRiderWhenTheSimulationStops()
    {
        GameObject chair = Seat("Peasant");
        AddPiece.isSimulating = false;
        chair.SendMessage("Update");
        Assert.Null(chair.transform.FindChild("Rider"));
    }

    [Fact]
    public void RiderDiesWhenTheChairBurnsOutOrIsDestroyed()
    {
        // A chair without a rider that burns out must get through its frame without throwing.
        GameObject empty = Seat("Guard");
        empty.GetComponent<PersonMod>().burnedOut = true;
        empty.SendMessage("Update");
        foreach (bool burnedOut in new bool[] { true, false })
        {
            GameObject chair = Seat("Peasant");
            BlockScript block = chair.GetComponent<PersonMod>();
            block.burnedOut = burnedOut;
            block.destroyed = !burnedOut;
            chair.SendMessage("Update");
            // FindChild would return null and throw here if the rider were gone, so the rider must
            // remain after it dies.
            Assert.True(chair.transform.FindChild("Rider").GetComponent<EnemyAISimple>().isDead);
        }
    }
}
