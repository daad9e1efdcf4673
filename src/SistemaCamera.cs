/*
 * Moves a camera rig from input. Inputsistema actions pan and yaw it, dragging with the left mouse
 * button pans it, and the scroll wheel changes the orthographic size of a Cinemachine virtual
 * camera. Update runs zoom, mouse pan, keyboard pan and rotation each frame. Keyboard pan,
 * rotation and zoom easing scale with Time.deltaTime, so they halt while TempoControle holds
 * Time.timeScale at 0; the mouse drag keeps working.
 */
using UnityEngine;
using Cinemachine;

public class SistemaCamera : MonoBehaviour
{
    public bool podeMover;

    public LayerMask layerIgnore;

    [Header("Camera")]
    [SerializeField]
    CinemachineVirtualCamera cinemachineVirtualCamera;

    [SerializeField]
    Inputsistema inputsistema;
    [Header("CameraMoviTeclado")]
    [SerializeField]
    float cameraMoveVelociade = 10f;
    [SerializeField]
    float cameraRotacaoVelociade = 100f;

    [SerializeField]
    float cameraZoomVelociade = 10f;

    // World units per pixel dragged.
    [SerializeField]
    float cameraMoveVelociadeMouse = 0.08f;

    [Header("CameraMoviMouse")]
    [SerializeField]
    bool mouseMovi = false;
    [SerializeField]
    Vector2 utimoPosicaoMouse;

    [Header("CameraZoomPerspective")]
    [SerializeField]
    public float zoomDaCamra = 60f;
    [SerializeField]
    float zoomMax = 80f;
    [SerializeField]
    float zoomMin = 30f;
    [Header("CameraZoomOrthographic")]
    [SerializeField]
    public float zoomSize = 15f;
    [SerializeField]
    float zoomMaxSize = 20f;
    [SerializeField]
    float zoomMinSize = 5f;
    [SerializeField]
    float zoomVelocidade =10f;

    public Vector3 max;
    public Vector3 min;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        ZoomDaCameraOrthographic();
        MovimetoDaCameraMouse();
        MovimetoDaCamera();
        RotacaoDaCamera();
    }

    public void MovimetoDaCamera()
    {
        // Only x and z of the input are used: x moves along the rig's right and z along its
        // forward, at cameraMoveVelociade units per second.
        Vector3 movimetoInput = inputsistema.cameraMove.ReadValue<Vector3>();
        Vector3 movimeto = transform.forward * movimetoInput.z + transform.right * movimetoInput.x;
        transform.position += movimeto * cameraMoveVelociade * Time.deltaTime;
    }

    public void MovimetoDaCameraMouse()
    {
        Vector3 movimetoInput = Vector3.zero;
        // The press frame records the start position, so the first drag delta is zero and the view
        // does not jump.
        if(Input.GetMouseButtonDown(0))
        {
            mouseMovi = true;
            utimoPosicaoMouse = Input.mousePosition;
            Cursor.visible = false;
        }

        if(Input.GetMouseButtonUp(0))
        {
            mouseMovi = false;
            Cursor.visible = true;
        }

        if (mouseMovi)
        {
           
            Vector2 deltaMouse = (Vector2)Input.mousePosition - utimoPosicaoMouse;
            // The deltas are negated so the scene follows the cursor. Moving the mouse 10 pixels
            // right moves the rig 10 × 0.08 = 0.8 units to its left.
            movimetoInput.x = -deltaMouse.x;
            movimetoInput.y = -deltaMouse.y;
            // The delta is the pixels moved since the last frame, so the pan follows the mouse
            // whatever the frame rate or time scale, scaled by cameraMoveVelociadeMouse.
            utimoPosicaoMouse = Input.mousePosition;
        }
            
        // A vertical drag on screen maps to the rig's forward axis, not its up axis.
        Vector3 movimeto = transform.forward * movimetoInput.y + transform.right * movimetoInput.x;
        
        transform.position += movimeto * cameraMoveVelociadeMouse;
    }

    public void RotacaoDaCamera()
    {
        // This changes yaw only; an input of 1 turns the rig 100 degrees per second at the default
        // speed.
        float rotacaoInput = inputsistema.cameraRotacao.ReadValue<float>();
        transform.eulerAngles += new Vector3(0, rotacaoInput * cameraRotacaoVelociade * Time.deltaTime, 0);
    }

    public void ZoomDaCamera()
    {
        if(Input.mouseScrollDelta.y > 0)
        {
            zoomDaCamra -= 5f; 
        }
        if (Input.mouseScrollDelta.y < 0)
        {
            zoomDaCamra += 5f; 
        }

        zoomDaCamra = Mathf.Clamp(zoomDaCamra, zoomMin, zoomMax);

        cinemachineVirtualCamera.m_Lens.FieldOfView = Mathf.Lerp(cinemachineVirtualCamera.m_Lens.FieldOfView, zoomDaCamra, Time.deltaTime* cameraZoomVelociade);
    }

    public void ZoomDaCameraOrthographic()
    {
        // Each frame with any scroll input steps the target by 5, whatever the wheel amount.
        // Scrolling up lowers the size, which zooms in.
        if (Input.mouseScrollDelta.y > 0)
        {
            zoomSize -= 5f;
        }
        if (Input.mouseScrollDelta.y < 0)
        {
            zoomSize += 5f;
        }

        // With the defaults, two scrolls up from 15 reach the minimum of 5, and a third is held
        // there.
        zoomSize = Mathf.Clamp(zoomSize, zoomMinSize, zoomMaxSize);

        // This eases toward the target. At 60 fps with zoomVelocidade 10, the factor is about
        // 0.17, so each frame closes about 17% of the remaining gap; Lerp clamps the factor at 1
        // on long frames.
        cinemachineVirtualCamera.m_Lens.OrthographicSize = Mathf.Lerp(cinemachineVirtualCamera.m_Lens.OrthographicSize, zoomSize, Time.deltaTime * zoomVelocidade);
    }
}
