// Stand-in for Cinemachine: the virtual camera's lens and the follow-zoom extension's field of
// view range, as plain values, written for this project. Nothing is rendered.
using UnityEngine;

namespace Cinemachine
{
    public struct LensSettings
    {
        public float FieldOfView;
        public float OrthographicSize;
        public override string ToString() => $"FieldOfView {FieldOfView}, OrthographicSize {OrthographicSize}";
    }

    public class CinemachineVirtualCamera : MonoBehaviour
    {
        public LensSettings m_Lens;
    }

    public class CinemachineFollowZoom : MonoBehaviour
    {
        public float m_MinFOV;
        public float m_MaxFOV;
    }
}
