using UnityEngine;

public class FunDeterminer : MonoBehaviour
{
    private float funValue;
    public float DeterminerMin;
    public float DeterminerMax;
    // Start is called before the first frame update
    void Start()
    {
        // FunGenerator sets fun in Awake, which runs before this Start, so the value is ready
        // here.
        funValue = GameObject.Find("Player").GetComponent<FunGenerator>().fun;
    }

    // Update is called once per frame
    void Update()
    {
        // Both bounds are exclusive, so a value equal to either one hides the object.
        if (funValue < DeterminerMax && funValue > DeterminerMin) 
        {
            gameObject.SetActive(true);
        }
        else 
        {
            gameObject.SetActive(false);
        }
    }
}
