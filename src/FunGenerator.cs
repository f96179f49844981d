/*
 * Rolls a random fun value in Awake, so it is set before other scripts read it in Start.
 */
using UnityEngine;

public class FunGenerator : MonoBehaviour
{
    public float fun;
    void Awake()
    {
      fun = Random.Range(0f, 3f);
      Debug.Log(fun);
    }
}
