using UnityEngine;

public class Rotacao : MonoBehaviour
{
    public GameObject sol;
    public GameObject terra;
    public GameObject nuvem;

    public float rotacaoSol;
    public float rotacaoTerra;
    public float rotacaoNuvem;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Degrees per second: scaling by deltaTime keeps the spin speed independent of frame rate
        // and stops it while timeScale is 0.
        sol.transform.Rotate(Vector3.forward,rotacaoSol*Time.deltaTime);
        terra.transform.Rotate(Vector3.down, rotacaoTerra * Time.deltaTime);
        nuvem.transform.Rotate(Vector3.down, rotacaoNuvem * Time.deltaTime);
    }
}
