using UnityEngine;

/// <summary>
/// Moves the fog back and forth across world x from 200 to 1100 at speed units per second.
/// </summary>
public class FogMovement : MonoBehaviour
{
    public bool activa;
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        if (activa)
        {
            transform.Translate(Vector2.right * speed * Time.deltaTime);
        }else
        {
            transform.Translate(Vector2.left * speed * Time.deltaTime);
        }

        // The bounds are checked after the move, so the fog can go past a bound by up to one
        // frame's step before it turns around.
        if(transform.position.x >= 1100)
        {
            activa = false;
        }
        if (transform.position.x <= 200)
        {
            activa = true;
        }
    }
}
