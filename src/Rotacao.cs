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
        sol.transform.Rotate(new Vector3(0,0,1),rotacaoSol*Time.deltaTime);
        terra.transform.Rotate(new Vector3(0, -1, 0), rotacaoTerra * Time.deltaTime);
        nuvem.transform.Rotate(new Vector3(0, -1, 0), rotacaoNuvem * Time.deltaTime);
    }
}
