/*
 * Moves a Rigidbody from the Horizontal and Vertical axes and turns it smoothly toward the
 * direction of travel.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class PlayerControle : MonoBehaviour
{
    Rigidbody rb;

    [SerializeField]
    float velocidade;

    float rotacaoAtual;
    float velocidadeAtual;

    [SerializeField]
    float velocidadeRotacao;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        float movimetoHorizontal = Input.GetAxis("Horizontal")*velocidade;
        float movimetoVertical = Input.GetAxis("Vertical")*velocidade;

        // Keeping rb.linearVelocity.y leaves gravity in charge of vertical motion. x and z are
        // overwritten, so horizontal momentum never carries over.
        Vector3 direcao = new Vector3(movimetoHorizontal, rb.linearVelocity.y, movimetoVertical);
        rb.linearVelocity = direcao;

        Vector2 direcaoDoInput = new Vector2(movimetoHorizontal, movimetoVertical);

        // The threshold is checked after scaling, so with velocidade 5 an axis value of 0.06
        // already turns the body; below it the last heading holds.
        if(direcaoDoInput.magnitude >= 0.3f)
        {
            // Atan2(x, z) gives yaw from +Z toward +X, so input (1, 0) yields 90 degrees.
            float rotacaoAlvo = Mathf.Atan2(movimetoHorizontal, movimetoVertical)*Mathf.Rad2Deg;
            rotacaoAtual = Mathf.SmoothDampAngle(rotacaoAtual, rotacaoAlvo, ref velocidadeAtual, velocidadeRotacao);
            transform.rotation = Quaternion.Euler(0, rotacaoAtual, 0);
        }
    }

    
}
