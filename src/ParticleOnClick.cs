/*
 * On each left-button press, moves this object to the pointer's world x and y with z set to zero,
 * then plays its ParticleSystem.
 */
using UnityEngine;

public class ParticleOnClick : MonoBehaviour
{
    private void OnMouseDown()
    {
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            gameObject.transform.position = mousePos;
            gameObject.GetComponent<ParticleSystem>().Play();
        }
    }
}
