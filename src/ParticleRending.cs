using UnityEngine;

public class ParticleRending : MonoBehaviour
{
    public int SortLayerOrder;
    // Start is called before the first frame update
    void Start()
    {
        // Applied once at Start; later changes to SortLayerOrder are not picked up.
        GetComponent<Renderer>().sortingOrder = SortLayerOrder;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
