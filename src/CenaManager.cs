using UnityEngine;

/// <summary>
/// Holds only empty Start and Update.
/// </summary>
public class CenaManager : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
