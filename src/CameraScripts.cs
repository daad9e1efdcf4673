/*
 * Zooms a Cinemachine follow-zoom camera with the mouse wheel every frame, moving its minimum and
 * maximum field of view together, then pinning both to cineMinFov or cineMaxFov once the minimum
 * leaves that range.
 */
using Cinemachine;
using UnityEngine;

public class CameraScripts : MonoBehaviour
{
    public CinemachineFollowZoom CinemachineFollowZoom;
    public float mouseScroll;
    public float speed;
    public float cineMaxFov;
    public float cineMinFov;

    void Start()
    {
        
    }

    void Update()
    {
        // The axis is negated, so a positive wheel value lowers the FOV; each frame's step is
        // mouseScroll × speed × Time.deltaTime.
        mouseScroll = -1 * Input.GetAxis("Mouse ScrollWheel");

        if (CinemachineFollowZoom.m_MinFOV >= cineMinFov && CinemachineFollowZoom.m_MinFOV <= cineMaxFov)
        {
            CinemachineFollowZoom.m_MinFOV += mouseScroll * speed * Time.deltaTime;
            CinemachineFollowZoom.m_MaxFOV += mouseScroll * speed * Time.deltaTime;
        }

        if (CinemachineFollowZoom.m_MinFOV <= cineMinFov)
        {
            CinemachineFollowZoom.m_MinFOV = cineMinFov;
            CinemachineFollowZoom.m_MaxFOV = cineMinFov;
        }

        if (CinemachineFollowZoom.m_MinFOV >= cineMaxFov)
        {
            CinemachineFollowZoom.m_MinFOV = cineMaxFov;
            CinemachineFollowZoom.m_MaxFOV = cineMaxFov;
        }
    }
}
