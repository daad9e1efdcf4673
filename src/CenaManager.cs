using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds only empty Start and Update; the scene-management import is not used here.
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
