/*
 * When another collider enters this trigger, moves that object and its direct children, but not
 * deeper descendants, onto this object's layer.
 */
using UnityEngine;

public class MudarLayer : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void OnTriggerEnter(Collider other)
    {
        other.gameObject.layer = this.gameObject.layer;
        foreach (Transform filho in other.transform)
        {
            filho.gameObject.layer = this.gameObject.layer;
        }
    }
}
