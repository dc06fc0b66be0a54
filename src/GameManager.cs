using UnityEngine;

public class GameManager : MonoBehaviour
{
    public void Reset()
    {
    }

    public bool ShowBlock()
    {
        return false;
    }
}
