/*
 * Removes its own game object as soon as Start runs.
 */
using UnityEngine;

public class MacStore : MonoBehaviour
{
    void Start()
    {
        Destroy(gameObject);
    }
}
