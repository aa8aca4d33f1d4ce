// Stand-in for the game's own classes (Assembly-CSharp.dll).
using UnityEngine;

public class AddPiece
{
    public static bool isSimulating;
}

public class EnemyAISimple : MonoBehaviour
{
    public bool isDead;

    public void Die() { isDead = true; }
}
