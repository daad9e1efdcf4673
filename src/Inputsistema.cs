/*
 * Enables the cameraMove, cameraRotacao and cameraZoom input actions at Start so they report
 * values, while Update stays empty.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class Inputsistema : MonoBehaviour
{
    public InputAction cameraMove;
    public InputAction cameraRotacao;
    public InputAction cameraZoom;

    void Start()
    {
        cameraMove.Enable();
        cameraRotacao.Enable();
        cameraZoom.Enable();
    }

    void Update()
    {
        
    }
}
